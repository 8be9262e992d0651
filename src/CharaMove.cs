/*
 * Drives the player while DEFINE.PLAY is set: Space or Return jumps and Down switches between two
 * sprite forms. The flags form a small state machine. t_ok and s_ok gate input in each form, and
 * s_jump and b_jump select the jump. fly_ok lets a held key sink slowly, and t_s and s_t run
 * six-frame sprite sequences. Jump applies the motion and, on reaching the ground at y -50, resets
 * the flags to the first form.
 */
using UnityEngine;

public class CharaMove : MonoBehaviour
{
    public Sprite[] CharaSprite = new Sprite[6];
    private int time;

    private bool t_ok = true;
    private bool s_jump;
    private bool b_jump;
    private bool s_ok;
    private bool fly_ok;
    private bool t_s;
    private bool s_t;

    SpriteRenderer MainSpriteRenderer;

    private int change_countT;
    private int change_countS;

    // Use this for initialization
    void Start()
    {
        MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

        if (DEFINE.PLAY == true)
        {
            if (t_ok == true)
            {
                s_ok = false;
                // Only possible on the ground: t_ok becomes true only on landing, in Initialize,
                // or when the sequence back ends at y -50.
                if ((Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return)) && s_jump == false)
                {
                    s_jump = true;
                    t_ok = false;
                }
                else if (Input.GetKeyDown(KeyCode.DownArrow))
                {
                    t_ok = false;
                    t_s = true;
                }
            }
            else if (s_ok == true)
            {
                t_ok = false;
                // From the second form a jump is always the higher b_jump. It also starts the
                // sequence back to the first form, which plays during the jump.
                if ((Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return)) && b_jump == false)
                {
                    b_jump = true;
                    s_ok = false;
                    s_t = true;
                }
                else if (Input.GetKeyDown(KeyCode.DownArrow))
                {
                    s_ok = false;
                    s_t = true;
                }
            }

            if (s_jump == true)
            {
                if (fly_ok == false)
                {
                    Jump(12.0f, false);
                }
                else
                {
                    // Holding the key calls Jump with Fixed, a steady 2-unit fall per frame that
                    // leaves time unchanged, so releasing resumes the arc where it stopped.
                    if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.Return))
                    {
                        Jump(0.0f, true);
                    }
                    else
                    {
                        Jump(12.0f, false);
                    }
                }

                // From y -50 the arc is at 2.8 after 8 frames and 4.0 after 9, so hovering unlocks
                // near the top.
                if (transform.position.y >= 3.0f)
                {
                    fly_ok = true;
                }
            }
            else if (b_jump == true)
            {
                if (fly_ok == false)
                {
                    Jump(17.0f, false);
                }
                else
                {
                    if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.Return))
                    {
                        Jump(0.0f, true);
                    }
                    else
                    {
                        Jump(17.0f, false);
                    }
                }

                // The 17 arc passes 61 on its 13th frame (about 61.8).
                if (transform.position.y >= 61.0f)
                {
                    fly_ok = true;
                }
            }

            if (t_s == true)
            {
                t_ok = false;
                s_ok = false;
                change_countT += 1;
                // change_countT 1 to 5 shows sprites 1 to 5; at 6 nothing is set, so sprite 5
                // stays and input moves to the s_ok branch.
                for (int i = 0; i < 6; i++)
                {
                    if (i == change_countT)
                    {
                        MainSpriteRenderer.sprite = CharaSprite[i];
                    }

                }
                if (change_countT == 6)
                {
                    change_countT = 0;
                    s_ok = true;
                    t_s = false;
                }
            }

            if (s_t == true)
            {
                s_ok = false;
                t_ok = false;
                change_countS += 1;
                for (int i = 0; i < 6; i++)
                {
                    if (i == change_countS)
                    {
                        // Counts 1 to 5 show sprites 4 down to 0, reversing the t_s sequence.
                        MainSpriteRenderer.sprite = CharaSprite[5 - i];
                    }
                }

                if (change_countS == 6)
                {
                    change_countS = 0;

                    // If the sequence ends in the air after a b_jump, t_ok stays false until
                    // landing in Jump sets it.
                    if (transform.position.y <= -50.0f)
                    {
                        t_ok = true;
                    }

                    s_t = false;
                }
            }

        }

        Debug.Log(transform.position.y);
    }

    void Jump(float velocity, bool Fixed)
    {

        if (Fixed == true)
        {
            transform.Translate(0.0f, -2.0f, 0.0f);
        }
        else
        {
            if (s_jump == true || b_jump == true)
            {
                time += 1;

                // Rise per frame is velocity minus 1.2 times the frame count. For 12 that gives
                // 10.8, 9.6 and so on, reaching 0 at frame 10 and then falling faster.
                transform.Translate(0.0f, -time * 1.2f + velocity, 0.0f);
            }
        }

        if (transform.position.y <= -50.0f)
        {
            transform.Translate(0.0f, -50.0f - transform.position.y, 0.0f);
            t_ok = true;
            fly_ok = false;
            s_jump = false;
            b_jump = false;
            t_s = false;
            s_t = false;
            time = 0;
        }
    }

    /// <summary>
    /// Resets state for a new run without moving the character; GameOverDirector moves it to y -50
    /// after calling this. It uses MainSpriteRenderer, so Start must have run.
    /// </summary>
    public void Initialize()
    {
        time = 0;
        s_jump = false;
        b_jump = false;
        t_ok = true;
        s_ok = false;
        fly_ok = false;
        t_s = false;
        s_t = false;

        MainSpriteRenderer.sprite = CharaSprite[0];
        change_countT = 0;
        change_countS = 0;
    }
}
