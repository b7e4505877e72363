/*
 * Builds scenes through Program.StartScene and checks what players see: six faces on the cube and
 * in the net, zoom and pan limits, finishing a level by opening its cells, repeatable generated
 * levels, and that every net style folds back into the cube. NetFace finds a net face by number,
 * and AssertTouch checks two faces on the grid against the neighbours table from both sides. Tests
 * that start scenes reseed or draw from the one static Random, so they run one at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's Random is one generator for the whole game, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CubeMapsTests
{
    // Each face's neighbours on the cube on its own up, right, down and left side, by PlaneIndex.
    private static readonly int[][] neighbours =
    {
        null, new[] { 5, 2, 6, 4 }, new[] { 5, 3, 6, 1 }, new[] { 5, 4, 6, 2 },
        new[] { 5, 1, 6, 3 }, new[] { 3, 2, 1, 4 }, new[] { 1, 2, 3, 4 },
    };

    /// <summary>
    /// Returns the first child of the net whose PlaneIndex matches, or null when none does;
    /// chaining SetMapCellInfo on null would throw.
    /// </summary>
    private static SinglePlane NetFace(Game game, int planeIndex)
    {
        Transform net = game.cubeMapOpen.transform;
        for (int i = 0; i < net.childCount; i++)
        {
            SinglePlane face = net.GetChild(i).GetComponent<SinglePlane>();
            if (face.PlaneIndex == planeIndex)
            {
                return face;
            }
        }
        return null;
    }

    [Fact]
    public void StartBuildsSixFacesOnTheCubeAndSixInTheNet()
    {
        Game game = Program.StartScene(1);

        Assert.Equal(6, game.cubeMaps.transform.childCount);
        Assert.Equal(6, game.cubeMapOpen.transform.childCount);
    }

    [Fact]
    public void ZoomStaysWithinItsRangeAndReturnsToRest()
    {
        CubeMapOpen net = Program.StartScene(1).cubeMapOpen;
        Vector3 rest = net.transform.localPosition;

        // The test treats 1.6 as the largest scale and 1 as the smallest; at scale 1 the net must
        // also be back at its rest position.
        net.ScaleEvent(100);
        Assert.Equal(1.6f, net.transform.localScale.x);
        net.MoveEvent(new Vector2(-50, 20));
        Assert.NotEqual(rest.ToString(), net.transform.localPosition.ToString());

        net.ScaleEvent(-100);
        Assert.Equal(1f, net.transform.localScale.x);
        Assert.Equal(rest.ToString(), net.transform.localPosition.ToString());
    }

    [Fact]
    public void PanMovesOnlyAZoomedNetAndKeepsItInBounds()
    {
        CubeMapOpen net = Program.StartScene(1).cubeMapOpen;
        Vector3 rest = net.transform.localPosition;
        // An unzoomed net ignores drags.
        net.MoveEvent(new Vector2(-50, 20));
        Assert.Equal(rest.ToString(), net.transform.localPosition.ToString());

        net.ScaleEvent(30);
        net.MoveEvent(new Vector2(-50, 20));
        // At this zoom a drag of (-50, 20) moves the net by (-0.5, 0.2), a hundredth of the drag.
        Assert.Equal(rest.x - 0.5f, net.transform.localPosition.x, 4);
        Assert.Equal(rest.y + 0.2f, net.transform.localPosition.y, 4);

        net.MoveEvent(new Vector2(-100000, 100000));
        // Huge drags stop at the bounds: x at -0.8 × 4 × 1.3 = -4.16 and y at 2, and the other way
        // at 0 on both axes.
        Assert.Equal(-0.8f * 4 * 1.3f, net.transform.localPosition.x, 4);
        Assert.Equal(2f, net.transform.localPosition.y);
        net.MoveEvent(new Vector2(100000, -100000));
        Assert.Equal(0f, net.transform.localPosition.x);
        Assert.Equal(0f, net.transform.localPosition.y);

        // A zoomed net wider than half the screen stops short of 0 on the right.
        net.OpenMapType = 11;
        net.ScaleEvent(100);
        net.MoveEvent(new Vector2(100000, 0));
        // Style 11 spans five columns, so at scale 1.6 the right bound is 5.4 - 6.4 = -1.
        Assert.Equal(10.8f * 0.5f - 0.8f * 5 * 1.6f, net.transform.localPosition.x, 4);
    }

    [Fact]
    public void OpeningLevelOnesCellsFinishesTheNet()
    {
        Game game = Program.StartScene(1);
        Assert.False(game.cubeMapOpen.CheckIsFinish());

        // SetMapCellInfo also writes the type, so each call repeats the type that level 1 hid
        // there; four of the five cells open still leave the net unfinished.
        NetFace(game, 1).SetMapCellInfo(2, CellType.Type_6, true);
        NetFace(game, 1).SetMapCellInfo(3, CellType.Type_6, true);
        NetFace(game, 1).SetMapCellInfo(5, CellType.Type_2, true);
        NetFace(game, 2).SetMapCellInfo(2, CellType.Type_6, true);
        Assert.False(game.cubeMapOpen.CheckIsFinish());

        NetFace(game, 2).SetMapCellInfo(5, CellType.Type_2, true);
        Assert.True(game.cubeMapOpen.CheckIsFinish());
    }

    [Fact]
    public void ANewLevelClearsTheLastOne()
    {
        Game game = Program.StartScene(1);
        // Only level 2's cells are opened, so finishing shows that nothing hidden from level 1 is
        // left.
        game.cubeMaps.RandomData(2);

        NetFace(game, 1).SetMapCellInfo(2, CellType.Type_6, true);
        NetFace(game, 1).SetMapCellInfo(3, CellType.Type_6, true);
        NetFace(game, 1).SetMapCellInfo(5, CellType.Type_2, true);
        NetFace(game, 1).SetMapCellInfo(9, CellType.Type_2, true);
        NetFace(game, 5).SetMapCellInfo(1, CellType.Type_6, true);
        NetFace(game, 5).SetMapCellInfo(7, CellType.Type_2, true);
        Assert.True(game.cubeMapOpen.CheckIsFinish());
    }

    [Fact]
    public void AGeneratedLevelRepeatsItselfAndStaysUntilted()
    {
        // The same level twice must give the same net style.
        Game first = Program.StartScene(40);
        Game second = Program.StartScene(40);

        Assert.Equal(first.cubeMapOpen.OpenMapType, second.cubeMapOpen.OpenMapType);
        Assert.Equal(Vector3.zero.ToString(), first.cubeMaps.transform.localEulerAngles.ToString());
        Assert.False(first.cubeMapOpen.CheckIsFinish());
        Assert.NotEqual(Vector3.zero.ToString(), Program.StartScene(5).cubeMaps.transform.localEulerAngles.ToString());
    }

    [Fact]
    public void EveryNetFoldsBackIntoTheCube()
    {
        Game game = Program.StartScene(1);
        for (int style = 1; style <= 11; style++)
        {
            game.cubeMapOpen.OpenMapType = style;
            // Grid cell (row, column) -> the face there and its quarter turns counter-clockwise.
            Dictionary<(int, int), (int face, int turns)> grid = new Dictionary<(int, int), (int, int)>();
            for (int planeIndex = 1; planeIndex <= 6; planeIndex++)
            {
                Transform face = NetFace(game, planeIndex).transform;
                Assert.Equal(0, face.localEulerAngles.x % 360);
                Assert.Equal(0, face.localEulerAngles.y % 360);
                // Adding 4 before the second modulo keeps negative turns in 0 to 3: z = -90 gives
                // -1, then 3.
                int turns = ((int)Math.Round(face.localEulerAngles.z / 90) % 4 + 4) % 4;
                // Row is round(-0.5 - y) and column round(x - 0.5), so x = 1.5, y = -1.5 gives row
                // 1, column 1; Add throws if two faces share a cell.
                grid.Add(((int)Math.Round(-0.5f - face.localPosition.y), (int)Math.Round(face.localPosition.x - 0.5f)), (planeIndex, turns));
            }

            // Screen sides, in the same order as the neighbours: up, right, down, left.
            foreach (var cell in grid)
            {
                (int row, int column) = cell.Key;
                // Only right and down are checked, so each pair is tested once; an empty cell
                // comes back as (0, 0), which AssertTouch skips.
                AssertTouch(cell.Value, 1, grid.GetValueOrDefault((row, column + 1)), style);
                AssertTouch(cell.Value, 2, grid.GetValueOrDefault((row + 1, column)), style);
            }
        }
    }

    // a and b touch on the screen side of a named by side; b's opposite side must touch a.
    private static void AssertTouch((int face, int turns) a, int side, (int face, int turns) b, int style)
    {
        if (b.face == 0)
        {
            return;
        }
        // Sides run 0 up, 1 right, 2 down, 3 left; a face turned counter-clockwise by turns shows
        // its own side (side + turns) % 4 on screen side side, so with one turn its right side
        // points up.
        Assert.True(neighbours[a.face][(side + a.turns) % 4] == b.face, $"style {style}: face {a.face} to {b.face}");
        // b meets a on the opposite screen side, two steps round.
        Assert.True(neighbours[b.face][(side + 2 + b.turns) % 4] == a.face, $"style {style}: face {b.face} to {a.face}");
    }

    [Fact]
    public void TheNetRestsCentredOnItsSize()
    {
        CubeMapOpen net = Program.StartScene(1).cubeMapOpen;

        // Changing OpenMapType alone moves the net to its rest position for that style.
        net.OpenMapType = 11;
        Assert.Equal("(-2.5, 1, 0)", net.transform.localPosition.ToString());
        net.OpenMapType = 1;
        Assert.Equal("(-2, 0.5, 0)", net.transform.localPosition.ToString());
    }
}
