using UnityEngine;

public class Block3Move : MonoBehaviour
{
    private int time;
    private int rand;
    // Use this for initialization
    void Start()
    {
        // Random.Range with ints excludes the max, so rand is -1, 0 or 1: drift down, straight, or
        // up.
        rand = Random.Range(-1, 2);
    }

    // Update is called once per frame
    void Update()
    {

        time += 1;
        if (DEFINE.HIT == false)
        {
            // Vertical step grows with time; integer division means it stays 0 until time*rand
            // reaches 40 in size.
            transform.Translate(-8.0f, (time * rand) / 40, 0.0f);
        }
        if (transform.position.x < -350.0f)
        {
            Destroy(gameObject);
        }
    }
}
