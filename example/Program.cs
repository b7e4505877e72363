// Stands in for the Unity player: loads the scene, starts a level, hands on the player's input and
// prints the level's net.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Builds the scene as the engine's loader would, sets the fields that the scene sets and starts
    /// Game on level passId.
    /// </summary>
    public static Game StartScene(int passId)
    {
        SinglePlane prefab = new GameObject("SinglePlane").AddComponent<SinglePlane>();
        CubeMaps cubeMaps = new GameObject("CubeMaps").AddComponent<CubeMaps>();
        CubeMapOpen cubeMapOpen = new GameObject("CubeMapOpen").AddComponent<CubeMapOpen>();
        Game game = new GameObject("Game").AddComponent<Game>();

        typeof(CubeMaps).GetField("singlePlanePrefab", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cubeMaps, prefab);
        cubeMaps.cubeMapOpen = cubeMapOpen;
        cubeMaps.gameControl = game;
        cubeMapOpen.gameControl = game;
        game.cubeMaps = cubeMaps;
        game.cubeMapOpen = cubeMapOpen;
        game.passId = passId;

        game.gameObject.SendMessage("Start");
        return game;
    }

    /// <summary>
    /// Arguments: the level (1 by default), then a pinch distance, then a drag x y.
    /// </summary>
    static void Main(string[] args)
    {
        int passId = args.Length > 0 ? int.Parse(args[0]) : 1;
        Game game = StartScene(passId);
        CubeMapOpen net = game.cubeMapOpen;
        if (args.Length > 1)
        {
            net.ScaleEvent(float.Parse(args[1], CultureInfo.InvariantCulture));
        }
        if (args.Length > 3)
        {
            net.MoveEvent(new Vector2(float.Parse(args[2], CultureInfo.InvariantCulture), float.Parse(args[3], CultureInfo.InvariantCulture)));
        }

        Console.WriteLine($"level {passId}, net style {net.OpenMapType}");
        Console.WriteLine($"cube tilt {game.cubeMaps.transform.localEulerAngles}");
        for (int i = 0; i < net.transform.childCount; i++)
        {
            Transform face = net.transform.GetChild(i);
            Console.WriteLine($"face {face.GetComponent<SinglePlane>().PlaneIndex} at {face.localPosition} turned {face.localEulerAngles}");
        }
        Console.WriteLine($"net scale {net.transform.localScale} at {net.transform.localPosition}");
        Console.WriteLine($"finished: {net.CheckIsFinish()}");
    }
}
