using UnityEngine;
using UnityEngine.UI;

public class UIArea : MonoBehaviour
{

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
        // Rewrites the label every frame from the shared area value.
        GetComponent<Text>().text = "エリア：" + DEFINE.AREA;
	}
}
