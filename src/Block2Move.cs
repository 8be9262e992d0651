/*
 * Moves a block left and speeds it up for 30 frames, then sends it right, slows it to a stop and
 * accelerates it left again; it freezes while DEFINE.HIT is set.
 */
using UnityEngine;

public class Block2Move : MonoBehaviour
{
    private int time1;
    private int time2;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        time1 += 1;
        if(time1 > 30.0f)
        {
            time2 += 1;
            if (DEFINE.HIT == false)
            {
                // Integer division: time2 1–4 gives +4, 20–24 gives 0, and from 25 on it is -1 and
                // growing.
                transform.Translate(4.0f-(time2/5), 0.0f, 0.0f);
            }
        }
        else
        {
            if (DEFINE.HIT == false)
            {
                transform.Translate(-4.0f-(time1/10), 0.0f, 0.0f);
            }
        }
        if (transform.position.x < -350.0f)
        {
            Destroy(gameObject);
            time1 = 0;
            time2 = 0;
        }
    }
}
