/*
 * Each test builds a board from digit strings through Scene, runs OnRun.ActiveRunMode, then checks
 * which LED copies have their Light enabled; digits 1, 4 and 5 place the Battery, wireVGND and LED
 * prefabs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Builds the scene as the start does and runs both jobs.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The cell must hold an LED, since only that prefab gets a Light; an empty cell or any other
    /// piece throws.
    /// </summary>
    private static bool Lit(GameObject board, int i, int j)
    {
        return board.GetComponent<ControlInputs>().componentMap[i, j].GetComponent<Light>().enabled;
    }

    private static GameObject Run(params string[] rows)
    {
        // Fresh prefabs for each board, so no test sees another's pieces.
        GameObject board = Scene.MakeBoard(Scene.MakePrefabs(), rows);
        board.GetComponent<OnRun>().ActiveRunMode();
        return board;
    }

    [Fact]
    public void PaletteMakesOneColouredPiecePerPrefabInOrder()
    {
        GameObject[] prefabs = Scene.MakePrefabs();
        // The prefabs are passed in out of index order, and that same order must come back as
        // children 0 to 2.
        GameObject palette = Scene.MakePalette(new GameObject[] { prefabs[5], prefabs[1], prefabs[4] });

        Assert.Equal(3, palette.transform.childCount);
        MyComponents[] expected = { MyComponents.LED, MyComponents.Battery, MyComponents.wireVGND };
        for (int i = 0; i < 3; i++)
        {
            GameObject piece = palette.transform.GetChild(i).gameObject;
            Assert.Equal(expected[i], piece.GetComponent<IDIntoComponent>().identifier);
            Assert.Equal(1f, piece.GetComponent<Image>().color.a);
        }
    }

    [Fact]
    public void RunLightsEachBatterysLedAndSwitchesTheSceneLightOff()
    {
        GameObject board = Run("1450", "0000", "1500", "0005");

        Assert.False(board.GetComponent<OnRun>().light.GetComponent<Light>().enabled);
        Assert.True(Lit(board, 0, 2));
        Assert.True(Lit(board, 2, 1));
        Assert.False(Lit(board, 3, 3));
    }

    [Fact]
    public void WireVgndCellsTurnThePathDown()
    {
        Assert.True(Lit(Run("10", "40", "50"), 2, 0));
        Assert.True(Lit(Run("14", "04", "05"), 2, 1));
    }

    [Fact]
    public void BatteryInTheFarCornerProbesPastTheEdges()
    {
        Assert.True(Lit(Run("00", "51"), 1, 0));
    }
}
