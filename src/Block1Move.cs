using UnityEngine;

public class Block1Move : MonoBehaviour
{

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (DEFINE.HIT == false)
        {
            // Moves a fixed 8 units left per frame, so speed follows frame rate; movement stops
            // while a hit is set.
            transform.Translate(-8.0f, 0.0f, 0.0f);
        }
        if (transform.position.x < -350.0f)
        {
            Destroy(gameObject);
        }
    }
}
