/*
 * Static fields shared by every script as global game state: play and hit flags, the run counter,
 * the area and title signals.
 */
using UnityEngine;

public class DEFINE : MonoBehaviour {

    public static int AREA = 1;
    public static int TITLE_COUNTER = 0;
    public static int GAME_COUNTER = 0;
    public static int GAMEOVER_COUNTER = 0;
    public static bool TITLE_GO = false;
    public static bool HIT = false;
    public static bool PLAY = false;

}
