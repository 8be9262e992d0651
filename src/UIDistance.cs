using UnityEngine;
using UnityEngine.UI;

public class UIDistance : MonoBehaviour
{

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Score is the frame count divided by 4, using integer division, so it is 1 point per 4
        // frames.
        GetComponent<Text>().text = "スコア：" + DEFINE.GAME_COUNTER/4;
	}
}
