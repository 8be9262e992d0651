using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds the scene as the start does and plays it with piped keys, one line a frame.
/// DEFINE and BIGDATA are static, so the tests share one class and never run in parallel.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        NewGame();
    }

    static void NewGame()
    {
        // Only DEFINE is reset here; BuildScene then calls Application.Load, which clears the held
        // keys, the started scripts, the frame number and the quit flag.
        DEFINE.AREA = 1;
        DEFINE.TITLE_COUNTER = 0;
        DEFINE.GAME_COUNTER = 0;
        DEFINE.GAMEOVER_COUNTER = 0;
        DEFINE.TITLE_GO = false;
        DEFINE.HIT = false;
        DEFINE.PLAY = false;
        Program.BuildScene();
    }

    static string[] Play(params string[] keys)
    {
        StringWriter screen = new StringWriter();
        // The extra newline keeps a trailing empty key line: Play("", "") joins to "\n", and only
        // the added newline makes the reader return two lines, so two frames play instead of one.
        Application.Run(new StringReader(string.Join("\n", keys) + "\n"), screen);
        return screen.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    static string[] Frames(int count, string keys = "")
    {
        return Enumerable.Repeat(keys, count).ToArray();
    }

    static void StartPlay()
    {
        Play("", "", "", "", "", "", "Return");
    }

    static float CharaY(string frame)
    {
        // Takes the second number of Chara(x,y,angle), so "Chara(-200,-39.2,0)" gives -39.2.
        return float.Parse(Regex.Match(frame, @"Chara\(-?[\d.]+,(-?[\d.]+),").Groups[1].Value);
    }

    static void Spawn(int prefab, float x, float y)
    {
        // The copy joins the running scene now, so its scripts first start and update in the next
        // played frame.
        GameObject block = UnityEngine.Object.Instantiate(GameObject.Find("GameDirector").GetComponent<GameDirector>().BlockPrefab[prefab]);
        block.transform.position = new Vector3(x, y, 0.0f);
    }

    /// <summary>
    /// A block where the character stands: the hit frame, then the game-over frame.
    /// </summary>
    static string[] Hit()
    {
        // Uses the live position, so the block lands on the character even mid-jump.
        Vector3 chara = GameObject.Find("Chara").transform.position;
        Spawn(0, chara.x, chara.y);
        return Play("", "");
    }

    [Fact]
    public void TitleMenuMovesItsCursorAndStartsPlayAfterSixFrames()
    {
        // The icons turn 5 degrees a frame (5 at frames[0], 20 at frames[3]). DownArrow drops
        // Icon3 from -16 to -40, and UpArrow returns it. The Return in frames[1] leaves the title
        // up.
        string[] frames = Play("", "Return", "", "DownArrow", "UpArrow", "", "Return");

        Assert.Contains("\"Jump and Glide\" \"Start\" \"Quit\" Icon3(-60,-16,5) Icon4(60,-16,5)", frames[0]);
        Assert.Contains("\"Start\" \"Quit\" Icon3(-60,-16,10)", frames[1]);
        Assert.Contains("Icon3(-60,-40,20)", frames[3]);
        Assert.Contains("Icon3(-60,-16,25)", frames[4]);
        Assert.DoesNotContain("\"スコア", frames[5]);
        Assert.Contains("Chara(-200,-50,0) \"スコア：0\" \"エリア：1\" \"|", frames[6]);
        Assert.DoesNotContain("Icon3", frames[6]);
    }

    [Fact]
    public void ReturnOnQuitOrHeldEscapeEndsTheRun()
    {
        // DownArrow selects Quit and Return ends the run after that frame, so only two of the four
        // key lines are drawn.
        Assert.Equal(2, Play("DownArrow", "Return", "", "").Length);

        NewGame();
        StartPlay();
        Assert.Equal(2, Play("", "Escape", "", "").Length);
    }

    [Fact]
    public void CharacterJumpsGlidesAndTransforms()
    {
        StartPlay();
        SpriteRenderer sprite = GameObject.Find("Chara").GetComponent<SpriteRenderer>();
        Sprite[] sprites = GameObject.Find("Chara").GetComponent<CharaMove>().CharaSprite;

        // While Space is held, the rise shrinks by 1.2 a frame, from 10.8 to 1.2, up to a peak of
        // 4. After that, the character sinks 2 a frame, and twelve released frames bring it back
        // to -50.
        float[] held = Play(Frames(13, "Space")).Select(CharaY).ToArray();
        Assert.Equal(new float[] { -39.2f, -29.6f, -21.2f, -14.0f, -8.0f, -3.2f, 0.4f, 2.8f, 4.0f, 2.0f, 0.0f, -2.0f, -4.0f }, held);
        Assert.Equal(-50.0f, Play(Frames(12)).Select(CharaY).Last());

        // The first DownArrow shows sprites[5] and the second shows sprites[0] again. After the
        // third, one Space climbs to at least 61 and lands again within 29 frames.
        Play("DownArrow", "", "", "", "", "");
        Assert.Same(sprites[5], sprite.sprite);
        Play("DownArrow", "", "", "", "", "");
        Assert.Same(sprites[0], sprite.sprite);
        Play("DownArrow", "", "", "", "", "");
        float[] big = Play(new[] { "Space" }.Concat(Frames(28)).ToArray()).Select(CharaY).ToArray();
        Assert.True(big.Max() >= 61.0f);
        Assert.Equal(-50.0f, big.Last());
        Assert.Same(sprites[0], sprite.sprite);
    }

    [Fact]
    public void BlocksCrossTheScreenAndTheAreaFollowsTheCounter()
    {
        StartPlay();
        string[] frames = Play(Frames(32));
        // The block moves 8 a frame, from 350 to 342.
        Assert.Contains("Block1(350,", frames[30]);
        Assert.Contains("Block1(342,", frames[31]);
        GameObject.Find("Block1").transform.position = new Vector3(-340.0f, 0.0f, 0.0f);
        // From -340 one more step gives -348 and the block is still drawn; by the next frame it is
        // gone.
        Assert.Contains("Block1(-348,0,0)", Play("")[0]);
        Assert.DoesNotContain("Block1", Play("")[0]);

        int[] starts = { 500, 1100, 1800, 2600, 3500, 4500 };
        for (int i = 0; i < starts.Length; i++)
        {
            // The counter gains 1 a frame, so starting two below a threshold shows the old area
            // for one frame and the new one after. For example, at 500 the score is 500/4 = 125
            // and the area is 2.
            DEFINE.GAME_COUNTER = starts[i] - 2;
            Assert.Contains("\"エリア：" + (i + 1) + "\"", Play("")[0]);
            Assert.Contains("\"スコア：" + starts[i] / 4 + "\" \"エリア：" + (i + 2) + "\"", Play("")[0]);
        }
    }

    [Fact]
    public void ABlockNearTheCharacterEndsTheRunAndRecordsIt()
    {
        StartPlay();
        DEFINE.GAME_COUNTER = 1200;
        // The block at (100,0) is far away. The one at -184 steps to -192, 8 from the character,
        // which sets off the hit in the next frame. The counter is then 1202, so the score is 300
        // and the area is 3.
        Spawn(0, 100.0f, 0.0f);
        Spawn(0, -184.0f, -50.0f);
        string[] frames = Play("", "", "");

        Assert.Contains("Block1(-192,-50,0)", frames[0]);
        Assert.DoesNotContain("Block", frames[2]);
        Assert.DoesNotContain("Chara", frames[2]);
        Assert.Contains("\"Game Over\" \"Retry\" \"Title\" Icon1(-60,-26,", frames[2]);
        Assert.Equal(1202 / 4, BIGDATA.SCORE[0]);
        Assert.Equal(3, BIGDATA.AREA[0]);
    }

    [Fact]
    public void GameOverMenuRetriesOrGoesBackToTheTitle()
    {
        StartPlay();
        Play("Space", "Space", "Space");
        Hit();
        Assert.Contains("Icon1(-60,-58,", Play("DownArrow")[0]);
        Assert.Contains("Icon1(-60,-26,", Play("UpArrow")[0]);
        Play("Return");
        string frame = Play("")[0];
        Assert.Contains("Chara(-200,-50,0) \"スコア：0\" \"エリア：1\"", frame);
        Assert.DoesNotContain("Game Over", frame);

        Hit();
        Play("DownArrow");
        string[] frames = Play("Return", "", "Return", "");
        // The second Return, two frames after the title returns, does not start play, so frames[3]
        // still shows the title.
        Assert.Contains("Chara(-200,-50,0) \"Jump and Glide\" \"Start\" \"Quit\" Icon3(-60,-16,", frames[3]);
        Assert.DoesNotContain("Game Over", frames[3]);
        Assert.False(DEFINE.PLAY);
    }

    [Fact]
    public void StatusBarShowsTheBestScoreOfTheSession()
    {
        StartPlay();
        // The hit frame raises 399 to 400, so the score is 100. The second run scores 50, but the
        // bar keeps the best, 100.
        DEFINE.GAME_COUNTER = 399;
        Hit();
        Play("Return");
        DEFINE.GAME_COUNTER = 199;
        Assert.Contains("ハイスコア：100  ||  FPS：30\"", Hit()[1]);
        Assert.Equal(50, BIGDATA.SCORE[1]);
    }

    [Fact]
    public void NumberKeysJumpToEachAreaAndKeypadPlusAddsTen()
    {
        StartPlay();
        int[] starts = { 0, 500, 1100, 1800, 2600, 3500, 4500 };
        for (int i = 0; i < starts.Length; i++)
        {
            Assert.Contains("\"スコア：" + starts[i] / 4 + "\"", Play("Alpha" + (i + 1))[0]);
        }
        Play("KeypadPlus", "KeypadPlus");
        // Alpha7 sets 4500; then two frames each add 10 for KeypadPlus and 1 for the frame, giving
        // 4522.
        Assert.Equal(4522, DEFINE.GAME_COUNTER);
    }

    [Fact]
    public void FramesComeNoFasterThanThirtyASecond()
    {
        Stopwatch clock = Stopwatch.StartNew();
        string[] frames = Play(Frames(62));
        // At 30 frames a second, 62 frames take at least about 2.07 seconds.
        Assert.True(clock.Elapsed.TotalSeconds >= 62 / 30.0);
        Assert.InRange(int.Parse(Regex.Match(frames[61], @"FPS：(\d+)").Groups[1].Value), 1, 30);
    }

    [Fact]
    public void TheFiftyFirstGameOverTakesTheFirstSlotAndRetryStillStarts()
    {
        StartPlay();
        for (int run = 1; run <= 51; run++)
        {
            // Run n scores exactly n. The 51st game over overwrites slot 0 with 51, while slot 1
            // keeps 2.
            DEFINE.GAME_COUNTER = run * 4 - 1;
            Hit();
            Play("Return");
        }
        Assert.Equal(51, BIGDATA.SCORE[0]);
        Assert.Equal(2, BIGDATA.SCORE[1]);
        Assert.Contains("Chara(-200,-50,0) \"スコア：0\"", Play("")[0]);
    }
}
