/*
 * Runs the title menu. TITLE_GO is a one-shot request, set by Start and by the game-over menu. It
 * shows the title texts and icons, hides the score and area, and sets TITLE_COUNTER to 1 to enable
 * the menu. The cursor icons step 24 units between y -16 and -40. Confirming at -16 sets
 * DEFINE.PLAY and hides the title; confirming at -40 quits through FUNCTION.GameEnd.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleDirector : MonoBehaviour
{

    public GameObject distance;
    public GameObject area;

    public GameObject Icon3;
    public GameObject Icon4;
    public GameObject Title;
    public GameObject start;
    public GameObject Ranking;

    public GameObject func;

    /// <summary>
    /// Frames since the title opened; reset only when a game starts, so each return to the title
    /// counts from 0.
    /// </summary>
    private int time;

    // Use this for initialization
    void Start()
    {
        DEFINE.TITLE_GO = true;
    }

    // Update is called once per frame
    void Update()
    {

        if (DEFINE.TITLE_GO == true)
        {
            distance.GetComponent<Text>().enabled = false;
            area.GetComponent<Text>().enabled = false;
            Title.GetComponent<Text>().enabled = true;
            start.GetComponent<Text>().enabled = true;
            Ranking.GetComponent<Text>().enabled = true;
            Icon3.GetComponent<SpriteRenderer>().enabled = true;
            Icon4.GetComponent<SpriteRenderer>().enabled = true;
            DEFINE.TITLE_COUNTER = 1;
            DEFINE.TITLE_GO = false;
        }

        if (DEFINE.TITLE_COUNTER == 1)
        {
            time += 1;
            // Down is blocked at -40 and Up at -16, which keeps the cursor on one of the two
            // choices.
            if (Input.GetKeyDown(KeyCode.DownArrow) && Icon3.transform.position.y != -40.0f)
            {
                Icon3.transform.Translate(0.0f, -24.0f, 0.0f);
                Icon4.transform.Translate(0.0f, -24.0f, 0.0f);

            }
            else if (Input.GetKeyDown(KeyCode.UpArrow) && Icon3.transform.position.y != -16.0f)
            {
                Icon3.transform.Translate(0.0f, 24.0f, 0.0f);
                Icon4.transform.Translate(0.0f, 24.0f, 0.0f);
            }

            if (Icon3.transform.position.y == -16.0f)
            {
                if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return))
                {
                    // time must pass 6 frames, so the key press that chose Title on the game-over
                    // screen does not also start the next game.
                    if (time > 6)
                    {
                        // Clearing TITLE_COUNTER stops this menu; PLAY lets GameDirector count and
                        // CharaMove read input.
                        DEFINE.TITLE_COUNTER = 0;
                        DEFINE.PLAY = true;
                        distance.GetComponent<Text>().enabled = true;
                        area.GetComponent<Text>().enabled = true;
                        Icon3.GetComponent<SpriteRenderer>().enabled = false;
                        Icon4.GetComponent<SpriteRenderer>().enabled = false;
                        Title.GetComponent<Text>().enabled = false;
                        start.GetComponent<Text>().enabled = false;
                        Ranking.GetComponent<Text>().enabled = false;
                        time = 0;
                    }
                }
            }
            else if (Icon3.transform.position.y == -40.0f)
            {
                if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return))
                {
                    // func must carry a FUNCTION component.
                    func.GetComponent<FUNCTION>().GameEnd();
                }
            }
        }
    }
}
