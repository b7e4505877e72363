/*
 * Lays out six cube-face planes flat as an unfolded net, then lets the player zoom and pan it.
 * AddPlanes must run first to fill the dictionary keyed by plane index. Setting OpenMapType then
 * takes a 3x5 pattern and per-face placements from CubeNets. It moves and rotates each plane and
 * records the net's size and a rest position, oldPos. ScaleEvent and MoveEvent then change the
 * root's scale and position, snapping back to oldPos whenever the scale sits at 1.
 */
using System.Collections.Generic;
using UnityEngine;

public class CubeMapOpen : MonoBehaviour {
    private const int size = 6;
    public Game gameControl;

    private int openmaptype;

    private Vector3 oldPos;

    private Dictionary<int, SinglePlane> planeDict = new Dictionary<int, SinglePlane>();

    //在屏幕上方的时候比较好。避免了往下滑动会挡住太多东西
    private float startY0 = 1;

    private float curMapWidth = 1f;
    private float curMapHeight = 1f;

    public int OpenMapType {
        get {
            return openmaptype;
        }

        set {
            openmaptype = value;
            UpdatePlanePos();
        }
    }

    public void AddPlanes(SinglePlane[] planes) {
        for (int i = 0; i < size; ++i) {
            SinglePlane plane = planes[i];
            // Dictionary.Add throws on a repeated PlaneIndex, so a second AddPlanes call or
            // duplicate indices in the array fail; the array needs at least six entries.
            planeDict.Add(plane.PlaneIndex, plane);
        }
    }

    public void CopyPlanesCellsInfo(SinglePlane[] planes) {
        for (int i = 0; i < size; ++i) {
            SinglePlane plane = planes[i];
            // Throws KeyNotFoundException if AddPlanes never registered this index.
            SinglePlane target = planeDict[plane.PlaneIndex];
            target.CopyCellMapCellTypeInfo(plane);
        }
    }

    private void UpdatePlanePos() {
        //重置旋转
        foreach (SinglePlane item in planeDict.Values) {
            // Placed planes get their rotation overwritten below anyway, so this reset matters for
            // any plane the pattern leaves unplaced.
            item.transform.localEulerAngles = item.oldLocalEulerAngles;
        }

        // xAngle, yAngle, zAngle
        PlanePosition[] positions;
        int[,] pano = CubeNets.GetPanorama(openmaptype, out positions);

        float planeSize = 1.0f;
        float right = planeSize * 0.5f;
        float left = -planeSize * 0.5f;

        int current = 0;

        int maxUsedGridX = 0;
        int maxUsedGridY = 0;

        //纵向
        for (int j = 0; j < 3; ++j) {
            //横向
            for (int i = 0; i < 5; ++i) {
                // The current < size guard stops the loop from reading past the six layout entries
                // if the pattern marks more than six cells.
                if (pano[j, i] == 1 && current < size) {
                    PlanePosition pos = positions[current];
                    SinglePlane target = planeDict[pos.planeIndex];

                    // Cells are one unit wide, x growing right and y growing down per row; column
                    // 2, row 1 lands at (2.5, -1.5).
                    float cellX = right + i * planeSize;
                    float cellY = left - j * planeSize;

                    target.transform.localPosition = new Vector3(cellX, cellY, 0);
                    float oldX = target.oldLocalEulerAngles.x;
                    float oldY = target.oldLocalEulerAngles.y;
                    float oldZ = target.oldLocalEulerAngles.z;

                    // The pattern angle is added to the plane's own starting angles, so a face
                    // keeps its base orientation plus the net's fold.
                    target.transform.localRotation = Quaternion.Euler(pos.xAngle + oldX, pos.yAngle + oldY, pos.zAngle + oldZ);

                    current++;

                    // The furthest used column and row give the net's bounding size below.
                    maxUsedGridX = Mathf.Max(maxUsedGridX, i);
                    maxUsedGridY = Mathf.Max(maxUsedGridY, j);
                }
            }
        }

        {
            //计算实际的宽高
            float singleWidth, singleHeight;
            // Used columns 0..3 and rows 0..2 give a 4 by 3 map.
            curMapWidth = singleWidth = (maxUsedGridX + 1) * planeSize;
            curMapHeight = singleHeight = (maxUsedGridY + 1) * planeSize;

            Vector3 result = Vector3.zero;
            result.y = startY0;
            // With width 4 and height 3, x becomes -2 and y becomes 1 - (1.5 - 1) = 0.5.
            result.x = result.x - singleWidth * 0.5f;
            result.y = result.y - (singleHeight * 0.5f - 1);
            result.z = 0;
            oldPos = result;

            transform.localScale = Vector3.one;
            transform.localPosition = result;
        }
    }

    /// <summary>
    /// 重置显示
    /// </summary>
    public void ResetShow() {
        foreach (SinglePlane item in planeDict.Values) {
            item.ResetShow();
        }
    }

    /// <summary>
    /// 检查是否完成了所有的。
    /// 只要有面没有完成，就返回false
    /// </summary>
    /// <returns></returns>
    public bool CheckIsFinish() {
        foreach (var item in planeDict.Values) {
            if (!item.IsFinishPlane()) {
                return false;
            }
        }

        return true;
    }

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    public void ScaleEvent(float dis) {
        //调整的步骤。
        float step = dis * 0.01f;
        float result = transform.localScale.x;
        result += step;

        float minScaleV = 1;
        float maxScaleV = 1.6f;
        result = Mathf.Clamp(result, minScaleV, maxScaleV);

        transform.localScale = new Vector3(result, result, 1);

        // Back at minimum scale, any earlier panning is undone by returning to the rest position.
        if (System.Math.Abs(result - minScaleV) < Mathf.Epsilon) {
            transform.localPosition = oldPos;
        }
    }

    public void MoveEvent(Vector2 dis) {
        //当放大尺寸没有超出界面，就不允许移动。
        if (System.Math.Abs(transform.localScale.x - 1f) < Mathf.Epsilon) {
            transform.localPosition = oldPos;
            return;
        }

        //尺寸。
        Vector2 scrSize = new Vector2(Screen.width, Screen.height) * 0.01f;

        //横向，纵向的尺寸。
        float scalex = transform.localScale.x;

        float scaledWidth = curMapWidth * scalex;

        float offsetX = 0.8f;

        //位移
        //x: 向左到右。[-scaledWidth, xend];
        float minmove = -scaledWidth * offsetX;
        // Width 4 at scale 1.5 gives minmove -4.8; a 1920-pixel screen gives 9.6 - 4.8 = 4.8,
        // which the clamp cuts to 0.
        float maxmove = scrSize.x * 0.5f + minmove;
        maxmove = Mathf.Clamp(maxmove, minmove, 0);

        //垂直，向下到上。[ystart, yend]
        float ymin = startY0 - 1;
        // The vertical range stays one unit either side of startY0, whatever the scale.
        float ymax = startY0 + 1;

        Vector3 result = transform.localPosition;
        float dragScale = 0.01f;
        result.x = Mathf.Clamp(result.x + dis.x * dragScale, minmove, maxmove);
        result.y = Mathf.Clamp(result.y + dis.y * dragScale, ymin, ymax);
        transform.localPosition = result;
    }
}
