using System;
using UnityEngine;

/// <summary>
/// One face of the cube: 16 cells in a 4 × 4 grid, numbered 1 to 16.
/// </summary>
public class SinglePlane : MonoBehaviour
{
    private const int cellCount = 16;

    public Game gameControl;

    /// <summary>
    /// 1 front, 2 right, 3 back, 4 left, 5 top, 6 bottom.
    /// </summary>
    public int PlaneIndex { get; set; }

    /// <summary>
    /// The face's rotation on the cube, to which the net's layout adds its own angles.
    /// </summary>
    public Vector3 oldLocalEulerAngles;

    /// <summary>
    /// Each cell's type and whether it is shown, by cell number - 1.
    /// </summary>
    [SerializeField]
    private CellType[] cellTypes;

    [SerializeField]
    private bool[] cellShows;

    /// <summary>
    /// Makes the face's cells, empty and hidden.
    /// </summary>
    public void addMapCell()
    {
        cellTypes = new CellType[cellCount];
        cellShows = new bool[cellCount];
    }

    public void SetMapCellInfo(int cellIndex, CellType type, bool isShow)
    {
        cellTypes[cellIndex - 1] = type;
        cellShows[cellIndex - 1] = isShow;
    }

    /// <summary>
    /// Takes each cell's type from plane and hides it, for the player to open.
    /// </summary>
    public void CopyCellMapCellTypeInfo(SinglePlane plane)
    {
        Array.Copy(plane.cellTypes, cellTypes, cellCount);
        Array.Clear(cellShows, 0, cellCount);
    }

    public void ResetShow()
    {
        Array.Clear(cellTypes, 0, cellCount);
        Array.Clear(cellShows, 0, cellCount);
    }

    /// <summary>
    /// True when no cell that holds a type is still hidden.
    /// </summary>
    public bool IsFinishPlane()
    {
        for (int i = 0; i < cellCount; i++)
        {
            if (cellTypes[i] != CellType.None && !cellShows[i])
            {
                return false;
            }
        }
        return true;
    }
}
