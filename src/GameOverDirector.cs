/*
 * Shows the game-over menu when DEFINE.HIT is set and handles its two choices. On the first hit
 * frame it hides and stops the character, shows the menu and writes the score (GAME_COUNTER / 4)
 * and DEFINE.AREA into the next BIGDATA slot; start latches so this runs once per hit. The cursor
 * icons step 32 units between y -26 and -58. Confirming resets the shared state, either for a new
 * run or for the title.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameOverDirector : MonoBehaviour
{

    public GameObject chara;
    public GameObject GameOver;
    public GameObject Return;
    public GameObject Rank;
    public GameObject ToTitle;
    public GameObject Icon1;
    public GameObject Icon2;

    private bool start;
    private int i;

    // Use this for initialization
    void Start () {
		
	}

    // Update is called once per frame
    void Update() {
        if (DEFINE.HIT == true && start == false)
        {
            // Disabling CharaMove stops its Update, so no jump input is read while the menu is
            // open.
            chara.GetComponent<CharaMove>().enabled = false;
            chara.GetComponent<SpriteRenderer>().enabled = false;
            GameOver.GetComponent<Text>().enabled = true;
            Return.GetComponent<Text>().enabled = true;
            ToTitle.GetComponent<Text>().enabled = true;
            Icon1.GetComponent<SpriteRenderer>().enabled = true;
            Icon2.GetComponent<SpriteRenderer>().enabled = true;
            // After the last of the 50 slots i goes back to the first, so the records hold the
            // last 50 runs.
            BIGDATA.SCORE[i] = DEFINE.GAME_COUNTER/4;
            BIGDATA.AREA[i] = DEFINE.AREA;
            i = (i + 1) % BIGDATA.SCORE.Length;
            start = true;
        }
        else if(DEFINE.HIT == false)
        {
            GameOver.GetComponent<Text>().enabled = false;
            Return.GetComponent<Text>().enabled = false;
            ToTitle.GetComponent<Text>().enabled = false;
            Icon1.GetComponent<SpriteRenderer>().enabled = false;
            Icon2.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (start == true)
        {
            DEFINE.GAMEOVER_COUNTER += 1;

            if (Input.GetKeyDown(KeyCode.DownArrow) && Icon1.transform.position.y != -58.0f)
            {
                Icon1.transform.Translate(0.0f, -32.0f, 0.0f);
                Icon2.transform.Translate(0.0f, -32.0f, 0.0f);
                // Returning skips the confirm check on the frame the cursor moves.
                return;
            }
            else if (Input.GetKeyDown(KeyCode.UpArrow) && Icon1.transform.position.y != -26.0f)
            {
                Icon1.transform.Translate(0.0f, 32.0f, 0.0f);
                Icon2.transform.Translate(0.0f, 32.0f, 0.0f);
                return;
            }

            if (Icon1.transform.position.y == -26.0f)
            {
                // Retry: PLAY stays set, so GameDirector resumes counting from 0 on the next
                // frame.
                if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return))
                {
                    DEFINE.HIT = false;
                    DEFINE.GAME_COUNTER = 0;
                    DEFINE.GAMEOVER_COUNTER = 0;
                    chara.GetComponent<CharaMove>().Initialize();
                    // Puts the character on the y -50 ground that CharaMove's landing test uses,
                    // since Initialize does not move it.
                    chara.transform.Translate(0.0f, -50.0f - chara.transform.position.y, 0.0f);
                    chara.GetComponent<CharaMove>().enabled = true;
                    chara.GetComponent<SpriteRenderer>().enabled = true;
                    // The cursor goes back to -26 so the next menu opens on the first choice.
                    Icon1.transform.Translate(0.0f, -26.0f - Icon1.transform.position.y, 0.0f);
                    Icon2.transform.Translate(0.0f, -26.0f - Icon2.transform.position.y, 0.0f);
                    start = false;
                }
            }
            else if (Icon1.transform.position.y == -58.0f)
            {
                if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return))
                {
                    DEFINE.HIT = false;
                    // Clearing PLAY stops the counter and player input; TITLE_GO makes
                    // TitleDirector show the title on its next Update.
                    DEFINE.PLAY = false;
                    DEFINE.TITLE_GO = true;
                    DEFINE.GAME_COUNTER = 0;
                    DEFINE.GAMEOVER_COUNTER = 0;
                    chara.GetComponent<CharaMove>().Initialize();
                    chara.transform.Translate(0.0f, -50.0f - chara.transform.position.y, 0.0f);
                    chara.GetComponent<CharaMove>().enabled = true;
                    chara.GetComponent<SpriteRenderer>().enabled = true;
                    Icon1.transform.Translate(0.0f, -26.0f - Icon1.transform.position.y, 0.0f);
                    Icon2.transform.Translate(0.0f, -26.0f - Icon2.transform.position.y, 0.0f);
                    start = false;
                }
            }
        }
    }
}
