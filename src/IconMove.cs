using UnityEngine;

public class IconMove : MonoBehaviour
{

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Spins 5 degrees per frame, about 150 degrees per second at 30 frames per second.
        transform.Rotate(0.0f,0.0f,5.0f);
	}
}
