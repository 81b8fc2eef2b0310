// Plays the engine's and the editor's part: makes the objects, sets the fields an inspector
// would, calls Start, and presses Run.
using UnityEngine;
using UnityEngine.UI;

GameObject[] prefabs = Scene.MakePrefabs();
GameObject palette = Scene.MakePalette(prefabs);
for (int i = 0; i < palette.transform.childCount; i++)
{
    GameObject piece = palette.transform.GetChild(i).gameObject;
    Color color = piece.GetComponent<Image>().color;
    System.Console.WriteLine($"palette: {piece.GetComponent<IDIntoComponent>().identifier} colour {color.r:F2} {color.g:F2} {color.b:F2}");
}

GameObject board = Scene.MakeBoard(prefabs, args.Length > 0 ? args : new string[] { "1450", "0000", "1500", "0005" });
OnRun onRun = board.GetComponent<OnRun>();
onRun.ActiveRunMode();
System.Console.WriteLine("scene light: " + (onRun.light.GetComponent<Light>().enabled ? "on" : "off"));
GameObject[,] map = board.GetComponent<ControlInputs>().componentMap;
for (int i = 0; i < map.GetLength(0); i++)
{
    for (int j = 0; j < map.GetLength(1); j++)
    {
        if (map[i, j] != null && map[i, j].GetComponent<IDIntoComponent>().identifier == MyComponents.LED)
        {
            System.Console.WriteLine($"LED at {i},{j}: " + (map[i, j].GetComponent<Light>().enabled ? "lit" : "dark"));
        }
    }
}

/// <summary>
/// Makes the scene's objects and sets their fields, as the editor does.
/// </summary>
public static class Scene
{
    public static GameObject[] MakePrefabs()
    {
        GameObject[] prefabs = new GameObject[6];
        for (int i = 0; i < prefabs.Length; i++)
        {
            prefabs[i] = new GameObject();
            prefabs[i].AddComponent<IDIntoComponent>().identifier = (MyComponents)i;
            prefabs[i].AddComponent<Image>();
        }
        prefabs[(int)MyComponents.LED].AddComponent<Light>().enabled = false;
        return prefabs;
    }

    public static GameObject MakePalette(GameObject[] prefabs)
    {
        GameObject palette = new GameObject();
        palette.AddComponent<PopulationGrid>().prefab = prefabs;
        palette.SendMessage("Start");
        return palette;
    }

    /// <summary>
    /// Places a copy of a prefab in each cell, one digit a cell, each a MyComponents value and 0 an empty cell.
    /// </summary>
    public static GameObject MakeBoard(GameObject[] prefabs, string[] rows)
    {
        GameObject board = new GameObject();
        GameObject sceneLight = new GameObject();
        sceneLight.AddComponent<Light>();
        board.AddComponent<OnRun>().light = sceneLight;
        GameObject[,] map = new GameObject[rows.Length, rows[0].Length];
        for (int i = 0; i < rows.Length; i++)
        {
            for (int j = 0; j < rows[i].Length; j++)
            {
                if (rows[i][j] != '0')
                {
                    map[i, j] = Object.Instantiate(prefabs[rows[i][j] - '0'], board.transform);
                }
            }
        }
        board.AddComponent<ControlInputs>().componentMap = map;
        board.SendMessage("Start");
        return board;
    }
}
