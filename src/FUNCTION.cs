/*
 * Quits the application; the title menu and the Escape handler call GameEnd.
 */
using UnityEngine;

public class FUNCTION : MonoBehaviour
{

    public void GameEnd()
    {
        Application.Quit();
    }
}
