using UnityEngine;

public class Transsion : MonoBehaviour {

    private FUNCTION Func;

    // Use this for initialization
    void Start () {
        Func = this.gameObject.GetComponent<FUNCTION>();
        //Fps30
        Application.targetFrameRate = 30;
	}
	
	// Update is called once per frame
	void Update () {
        // Holding Escape quits at any time.
        if(Input.GetKey(KeyCode.Escape))
        {
            Func.GameEnd();
        }
	}
}
