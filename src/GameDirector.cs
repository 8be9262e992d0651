/*
 * Spawns obstacles for a run. While DEFINE.PLAY is set and DEFINE.HIT is clear, GAME_COUNTER rises
 * by one per frame, and its value picks one of seven stages at 500, 1100, 1800, 2600, 3500 and
 * 4500. Each stage sets DEFINE.AREA and spawns a block prefab at x 350 through two generators: one
 * at a random height on a fixed span, one at y -50 on a random span. The shown score is this
 * counter divided by 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameDirector : MonoBehaviour {

    private GameObject go;
    public GameObject[] BlockPrefab = new GameObject[3];
    /// <summary>
    /// timer[0], [2] and [3] pace the fixed-span generators; timer[1] paces the random-span one.
    /// </summary>
    private float[] timer = new float[4];

	// Use this for initialization
	void Start () {
        timer[0] = 0.0f;
        timer[1] = 0.0f;
        timer[2] = 0.0f;
        timer[3] = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {

        if (DEFINE.HIT == false && DEFINE.PLAY == true)
        {
            DEFINE.GAME_COUNTER += 1;
        }

        // Tests the counter, not PLAY, so after a hit the frozen count keeps spawning until
        // GameOverDirector resets it to 0.
        if(DEFINE.GAME_COUNTER > 0)
        {
            if (DEFINE.GAME_COUNTER < 500)
            {
                RandPosGenerate(60.0f,-50.0f,30.0f,BlockPrefab[0]);
                RandSpanGenerate(-50.0f,150.0f,300.0f,BlockPrefab[0]);
                DEFINE.AREA = 1;
            }
            else if(DEFINE.GAME_COUNTER < 1100)
            {
                RandPosGenerate(65.0f, -50.0f, 20.0f, BlockPrefab[0]);
                RandSpanGenerate(-50.0f, 150.0f, 300.0f, BlockPrefab[0]);
                DEFINE.AREA = 2;
            }
            else if (DEFINE.GAME_COUNTER < 1800)
            {
                RandPosGenerate(60.0f, -50.0f, 20.0f, BlockPrefab[1]);
                RandSpanGenerate(-50.0f, 150.0f, 300.0f, BlockPrefab[1]);
                DEFINE.AREA = 3;
            }
            else if (DEFINE.GAME_COUNTER < 2600)
            {
                RandPosGenerate(65.0f, -50.0f, 15.0f, BlockPrefab[1]);
                RandSpanGenerate(-50.0f, 150.0f, 250.0f, BlockPrefab[1]);
                DEFINE.AREA = 4;
            }
            else if (DEFINE.GAME_COUNTER < 3500)
            {
                RandPosGenerate(50.0f, -50.0f, 10.0f, BlockPrefab[2]);
                RandSpanGenerate(-50.0f, 150.0f, 300.0f, BlockPrefab[2]);
                DEFINE.AREA = 5;
            }
            else if (DEFINE.GAME_COUNTER < 4500)
            {
                RandPosGenerate(50.0f, -50.0f, 5.0f, BlockPrefab[2]);
                RandSpanGenerate(-50.0f, 150.0f, 300.0f, BlockPrefab[2]);
                DEFINE.AREA = 6;
            }
            else if (DEFINE.GAME_COUNTER >= 4500)
            {
                //変形は並列
                RandPosGenerate(60.0f, -50.0f,15.0f,BlockPrefab[0]);
                // All three RandSpanGenerate calls share timer[1], which therefore gains 3 per
                // frame here; the first call whose draw is exceeded spawns its prefab and resets
                // it.
                RandSpanGenerate(-50.0f, 200.0f , 300.0f , BlockPrefab[0]);

                RandPosGenerate2(60.0f, -50.0f , 20.0f , BlockPrefab[1]);
                RandSpanGenerate(-50.0f, 200.0f, 300.0f, BlockPrefab[1]);

                RandPosGenerate3(50.0f, -50.0f , 25.0f , BlockPrefab[2]);
                RandSpanGenerate(-50.0f, 200.0f, 300.0f, BlockPrefab[2]);
                DEFINE.AREA = 7;
            }
        }

        DebugCommand();
    }

    void RandPosGenerate(float uy, float dy,float span , GameObject prefab)
    {
        timer[0] += 1;
        // The frame count must exceed span, so span 30 spawns every 31 frames, at a height between
        // dy and uy.
        if (timer[0] > span)
        {
            go = Instantiate(prefab);
            go.transform.position = new Vector3(350.0f , Random.Range(dy,uy), 0.0f);
            timer[0] = 0.0f;
        }
    }

    void RandPosGenerate2(float uy, float dy, float span, GameObject prefab)
    {
        timer[2] += 1;
        if (timer[2] > span)
        {
            go = Instantiate(prefab);
            go.transform.position = new Vector3(350.0f, Random.Range(dy, uy), 0.0f);
            timer[2] = 0.0f;
        }
    }

    void RandPosGenerate3(float uy, float dy, float span, GameObject prefab)
    {
        timer[3] += 1;
        if (timer[3] > span)
        {
            go = Instantiate(prefab);
            go.transform.position = new Vector3(350.0f, Random.Range(dy, uy), 0.0f);
            timer[3] = 0.0f;
        }
    }


    void RandSpanGenerate(float y,float u_span,float d_span , GameObject prefab)
    {
        timer[1] += 1;
        float span;
        // Redrawn every frame, so the spawn comes on the first frame whose new draw is below the
        // count. With bounds 150 and 300 that is never before frame 151 after the last spawn and
        // always by frame 301.
        span = Random.Range(d_span, u_span);
        if (timer[1] > span)
        {
            go = Instantiate(prefab);
            go.transform.position = new Vector3(350.0f , y , 0.0f);
            timer[1] = 0.0f;
        }
    }

    void DebugCommand()
    {
        // Number keys 1 to 7 set the counter to each stage's start, and holding keypad plus adds
        // 10 per frame. These keys also work outside play.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            DEFINE.GAME_COUNTER = 0;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            DEFINE.GAME_COUNTER = 500;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            DEFINE.GAME_COUNTER = 1100;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            DEFINE.GAME_COUNTER = 1800;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            DEFINE.GAME_COUNTER = 2600;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            DEFINE.GAME_COUNTER = 3500;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            DEFINE.GAME_COUNTER = 4500;
        }
        else
        {
            if (Input.GetKey(KeyCode.KeypadPlus))
            {
                DEFINE.GAME_COUNTER += 10;
            }
        }
    }
}
