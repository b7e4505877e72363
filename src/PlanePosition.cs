/// <summary>
/// One face's place in a net: the face number, 1 to 6, and the angles added to its rotation on the
/// cube to lay it flat in the net.
/// </summary>
public struct PlanePosition
{
    public int planeIndex;
    public float xAngle;
    public float yAngle;
    public float zAngle;
    public PlanePosition(int planeIndex, float xAngle, float yAngle, float zAngle)
    {
        this.planeIndex = planeIndex;
        this.xAngle = xAngle;
        this.yAngle = yAngle;
        this.zAngle = zAngle;
    }
}
