/*
 * Keeps the score and area of past runs in shared static arrays, which GameOverDirector fills, and
 * each frame shows the best recorded score and a sampled frame rate on the rank text.
 */
using UnityEngine;
using UnityEngine.UI;

public class BIGDATA : MonoBehaviour {

	public static int[] SCORE = new int[50];
    public static int[] AREA = new int[50];
    public static Text[] NAME = new Text[50];
    public GameObject rank;
    int time;
    private int fps = 30;


    // Use this for initialization
    void Start () {
		for(int i = 0 ; i < SCORE.Length ; i++)
        {
            SCORE[i] = 0;
            AREA[i] = 1;
        }
	}
	
	// Update is called once per frame
	void Update () {
        time += 1;

        if (time > 60)
        {
            // Sampled every 61 frames from that one frame's deltaTime and truncated, e.g. 0.034 s
            // gives 29.
            fps = (int)(1.0f / Time.deltaTime);
            time = 0;
        }

        rank.GetComponent<Text>().text = "| Enterキー or Spaceキー ：決定, ジャンプ  ||  ハイスコア：" + SCORE[MaxScoreCode()] + "  ||  FPS：" + fps;
	}


    //現時点で最もスコアが高い記録のコードを出力
    int MaxScoreCode()
    {
        int maxScore = SCORE[0];
        int code = 0;

        for (int i=0; i  < SCORE.Length; i++)
        {
            // Strict less-than keeps the first index on ties, so all-zero records give 0.
            if (maxScore < SCORE[i])
            {
                maxScore = SCORE[i];
                code = i;
            }
        }

        return code;
    }

}
