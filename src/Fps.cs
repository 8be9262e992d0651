using UnityEngine;

public class Fps : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Sets the same 30 frames per second every frame.
        Application.targetFrameRate = 30;
    }
}
