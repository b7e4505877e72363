using UnityEngine;

/// <summary>
/// Starts a level: builds the cube's faces, copies them into the net and writes the level's cells.
/// </summary>
public class Game : MonoBehaviour
{
    public CubeMaps cubeMaps;

    public CubeMapOpen cubeMapOpen;

    /// <summary>
    /// The level to start.
    /// </summary>
    public int passId = 1;

    void Start()
    {
        cubeMaps.InitInfo();
        cubeMapOpen.AddPlanes(cubeMaps.CopyPlaneInfo(cubeMapOpen.transform));
        cubeMaps.RandomData(passId);
    }
}
