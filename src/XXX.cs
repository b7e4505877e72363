/// <summary>
/// One face's place in a net: the face number, 1 to 6, and the angles added to its rotation on the
/// cube to lay it flat in the net.
/// </summary>
public struct XXX
{
    public int planeIndex;
    public float xAngle;
    public float yAngle;
    public float zAngle;
    public XXX(int _p1, float _x, float _y, float _z)
    {
        planeIndex = _p1;
        xAngle = _x;
        yAngle = _y;
        zAngle = _z;
    }
}
