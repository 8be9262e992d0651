using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part of loading the scene, then hands it to the frame loop, which reads
/// the held keys from standard input and draws each frame on standard output.
/// </summary>
public class Program
{
    static List<GameObject> scene;

    public static void Main()
    {
        BuildScene();
        Application.Run(Console.In, Console.Out);
    }

    /// <summary>
    /// Creates the game's objects with their scripts, fills the fields that the scripts read, and
    /// makes them the running scene. The block prefabs stay out of it; the sprites are blank.
    /// </summary>
    public static void BuildScene()
    {
        scene = new List<GameObject>();

        GameObject chara = Place("Chara", -200.0f, -50.0f);
        SpriteRenderer charaSprite = chara.AddComponent<SpriteRenderer>();
        CharaMove charaMove = chara.AddComponent<CharaMove>();
        for (int i = 0; i < 6; i++)
        {
            charaMove.CharaSprite[i] = new Sprite();
        }
        charaSprite.sprite = charaMove.CharaSprite[0];

        GameDirector gameDirector = Place("GameDirector", 0.0f, 0.0f).AddComponent<GameDirector>();
        gameDirector.BlockPrefab[0] = Block<Block1Move>("Block1");
        gameDirector.BlockPrefab[1] = Block<Block2Move>("Block2");
        gameDirector.BlockPrefab[2] = Block<Block3Move>("Block3");

        TitleDirector titleDirector = Place("TitleDirector", 0.0f, 0.0f).AddComponent<TitleDirector>();
        titleDirector.distance = Label("Distance", "");
        titleDirector.distance.AddComponent<UIDistance>();
        titleDirector.area = Label("Area", "");
        titleDirector.area.AddComponent<UIArea>();
        titleDirector.Title = Label("Title", "Jump and Glide");
        titleDirector.start = Label("Start", "Start");
        titleDirector.Ranking = Label("Ranking", "Quit");
        titleDirector.Icon3 = Icon("Icon3", -60.0f, -16.0f);
        titleDirector.Icon4 = Icon("Icon4", 60.0f, -16.0f);
        titleDirector.func = Place("Func", 0.0f, 0.0f);
        titleDirector.func.AddComponent<FUNCTION>();
        titleDirector.func.AddComponent<Transsion>();
        titleDirector.func.AddComponent<Fps>();

        GameOverDirector gameOverDirector = Place("GameOverDirector", 0.0f, 0.0f).AddComponent<GameOverDirector>();
        gameOverDirector.chara = chara;
        gameOverDirector.GameOver = Label("GameOver", "Game Over");
        gameOverDirector.Return = Label("Return", "Retry");
        gameOverDirector.ToTitle = Label("ToTitle", "Title");
        gameOverDirector.Icon1 = Icon("Icon1", -60.0f, -26.0f);
        gameOverDirector.Icon2 = Icon("Icon2", 60.0f, -26.0f);

        // The status bar shows the records' best score, so it is the Rank of the game-over menu too.
        BIGDATA bigData = Place("BIGDATA", 0.0f, 0.0f).AddComponent<BIGDATA>();
        bigData.rank = Label("Rank", "");
        gameOverDirector.Rank = bigData.rank;

        Application.Load(scene);
    }

    static GameObject Place(string name, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0.0f);
        scene.Add(go);
        return go;
    }

    static GameObject Label(string name, string text)
    {
        GameObject go = Place(name, 0.0f, 0.0f);
        go.AddComponent<Text>().text = text;
        return go;
    }

    static GameObject Icon(string name, float x, float y)
    {
        GameObject go = Place(name, x, y);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<IconMove>();
        return go;
    }

    static GameObject Block<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject prefab = new GameObject(name);
        prefab.AddComponent<SpriteRenderer>();
        prefab.AddComponent<BlockHit>();
        prefab.AddComponent<T>();
        return prefab;
    }
}
