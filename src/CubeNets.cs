/// <summary>
/// The eleven nets of the cube, one for each open map style from 1 to 11.
/// </summary>
public static class CubeNets
{
    /// <summary>
    /// Each net on a grid of 3 rows by 5 columns, rows from the top: '#' marks a face.
    /// </summary>
    private static readonly string[][] nets =
    {
        new[] { ".#...", "####.", ".#..." },
        new[] { "#....", "####.", "#...." },
        new[] { "#....", "####.", ".#..." },
        new[] { "#....", "####.", "..#.." },
        new[] { "#....", "####.", "...#." },
        new[] { ".#...", "####.", "..#.." },
        new[] { "##...", ".###.", ".#..." },
        new[] { "##...", ".###.", "..#.." },
        new[] { "##...", ".###.", "...#." },
        new[] { "##...", ".##..", "..##." },
        new[] { "###..", "..###" },
    };

    /// <summary>
    /// The faces of each net, row by row, left to right. The x and y angles undo a face's rotation
    /// on the cube, so it faces the camera as the front does; the z angle turns it counter-clockwise
    /// within the net, so that the net folds back into the cube. The front sits upright.
    /// </summary>
    private static readonly PlanePosition[][] faces =
    {
        new[] { new PlanePosition(5, -90, 0, 0), new PlanePosition(4, 0, -90, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 0) },
        new[] { new PlanePosition(5, -90, 0, 90), new PlanePosition(4, 0, -90, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, -90) },
        new[] { new PlanePosition(5, -90, 0, 90), new PlanePosition(4, 0, -90, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 0) },
        new[] { new PlanePosition(5, -90, 0, 90), new PlanePosition(4, 0, -90, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 90) },
        new[] { new PlanePosition(5, -90, 0, 90), new PlanePosition(4, 0, -90, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 180) },
        new[] { new PlanePosition(5, -90, 0, 0), new PlanePosition(4, 0, -90, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 90) },
        new[] { new PlanePosition(4, 0, -90, -90), new PlanePosition(5, -90, 0, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 0) },
        new[] { new PlanePosition(4, 0, -90, -90), new PlanePosition(5, -90, 0, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 90) },
        new[] { new PlanePosition(4, 0, -90, -90), new PlanePosition(5, -90, 0, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0), new PlanePosition(6, 90, 0, 180) },
        new[] { new PlanePosition(4, 0, -90, -90), new PlanePosition(5, -90, 0, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(6, 90, 0, 90), new PlanePosition(3, 0, 180, -90) },
        new[] { new PlanePosition(6, 90, 0, 180), new PlanePosition(4, 0, -90, -90), new PlanePosition(5, -90, 0, 0), new PlanePosition(1, 0, 0, 0), new PlanePosition(2, 0, 90, 0), new PlanePosition(3, 0, 180, 0) },
    };

    /// <summary>
    /// Returns the net of style type as pano[row, column], 1 at its six faces, and those faces in
    /// reading order.
    /// </summary>
    public static int[,] GetPanorama(int type, out PlanePosition[] positions)
    {
        string[] net = nets[type - 1];
        int[,] pano = new int[3, 5];
        for (int j = 0; j < net.Length; ++j)
        {
            for (int i = 0; i < 5; ++i)
            {
                pano[j, i] = net[j][i] == '#' ? 1 : 0;
            }
        }

        positions = faces[type - 1];
        return pano;
    }
}
