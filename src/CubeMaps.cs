/*
 * Builds a six-faced cube from SinglePlane instances for the Grid levels, and works out each
 * level's cell pattern and open-area layout. InitInfo must run first: it creates the six faces,
 * numbers them 1 to 6 and places them on a unit cube. ResetShow, CopyPlaneInfo and RandomData all
 * read the planeArr it fills. RandomData clears the faces and picks a cube rotation. It then
 * applies a hand-written list of face/cell/type entries for passes 1 to 31, or lets RandomMap
 * paint any other pass from a seed based on the pass number. Last, it resets cubeMapOpen, gives it
 * the painted faces and sets its OpenMapType.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Grid系列关卡方块地图数据
/// </summary>
public class CubeMaps : MonoBehaviour
{
    /// <summary>
    /// 单个面的预设
    /// </summary>
    [SerializeField]
    private SinglePlane singlePlanePrefab;

    /// <summary>
    /// 方块开启样式区域
    /// </summary>
    public CubeMapOpen cubeMapOpen;
    

    /// <summary>
    /// Assigned to every face that InitInfo creates, before addMapCell runs on that face.
    /// </summary>
    public Game gameControl;
    /// <summary>
    /// 面数量
    /// </summary>
    private const int size = 6;

    /// <summary>
    /// Holds the six faces once InitInfo has run, and stays null before that. Slot i holds the face
    /// whose PlaneIndex is i + 1, so the 1-based face numbers used by ConfigInfo and RandomMap map
    /// to slot number minus one.
    /// </summary>
    private SinglePlane[] planeArr = new SinglePlane[size];

    private void Awake()
    {
    }

    /// <summary>
    /// 初始化img地图信息
    /// </summary>
    public void InitInfo()
    {
        // Each pass creates one face as a child of this object, so the faces turn along with the
        // cube when RandomData sets its rotation.
        for (int i = 0; i < size; i++)
        {
            SinglePlane plane = Instantiate(singlePlanePrefab, transform);
            plane.gameControl = gameControl;
            // Face numbers are 1-based (1 to 6). They are set together with gameControl before
            // addMapCell, so both are in place when that call runs.
            plane.PlaneIndex = i + 1;
            plane.addMapCell();
            planeArr[i] = plane;
        }
        // 前（根据面朝向变换）
        planeArr[0].transform.localPosition = new Vector3(0, 0, -0.5f);
        // The front face sits half a unit toward -z with no turn. Every face is offset half a unit
        // from the centre along one axis, so together they bound a unit cube.
        planeArr[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
        // 右
        planeArr[1].transform.localPosition = new Vector3(0.5f, 0, 0);
        // The right face is at x = +0.5, turned -90 degrees about y. Slot 1 is therefore face
        // number 2.
        planeArr[1].transform.localRotation = Quaternion.Euler(0, -90, 0);
        // 后
        planeArr[2].transform.localPosition = new Vector3(0, 0, 0.5f);
        // The back face is at z = +0.5 and turned half a circle, so it faces the other way from
        // the front face.
        planeArr[2].transform.localRotation = Quaternion.Euler(0, -180, 0);
        // 左
        planeArr[3].transform.localPosition = new Vector3(-0.5f, 0, 0);
        // The left face is at x = -0.5, turned -270 degrees about y. That is the same as +90, the
        // mirror of the right face.
        planeArr[3].transform.localRotation = Quaternion.Euler(0, -270, 0);
        // 上
        planeArr[4].transform.localPosition = new Vector3(0, 0.5f, 0);
        // The top face is at y = +0.5 and tipped 90 degrees about x. In the level data, face
        // number 5 is this top face.
        planeArr[4].transform.localRotation = Quaternion.Euler(90, 0, 0);
        // 下
        planeArr[5].transform.localPosition = new Vector3(0, -0.5f, 0);
        // The bottom face is at y = -0.5 and tipped -90 degrees about x. In the level data, face
        // number 6 is this bottom face.
        planeArr[5].transform.localRotation = Quaternion.Euler(-90, 0, 0);
    }

    /// <summary>
    /// Clones the current six faces, painted cells included, under the given parent and returns
    /// them in the same slot order. planeArr must already be filled by InitInfo, because a null
    /// slot cannot be instantiated.
    /// </summary>
    public SinglePlane[] CopyPlaneInfo(Transform parent)
    {
        // A new array is made on each call, so the caller owns these clones and the cube's own
        // faces are left unchanged.
        SinglePlane[] planes = new SinglePlane[size];
        // 复制元素
        for (int i = 0; i < size; i++)
        {
            planes[i] = Instantiate(planeArr[i], parent);
            // The clone gets the same 1-based face number as its source face.
            planes[i].PlaneIndex = planeArr[i].PlaneIndex;
            // Stores the source face's local rotation, as set in InitInfo, so the clone keeps the
            // face's place in the cube layout.
            planes[i].oldLocalEulerAngles = planeArr[i].transform.localEulerAngles;
        }

        return planes;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Resets every face in planeArr. RandomData calls this first so that cells from a previous
    /// pass don't carry over.
    /// </summary>
    public void ResetShow()
    {
        for (int i = 0; i < planeArr.Length; i++)
        {
            planeArr[i].ResetShow();
        }
    }

    /// <summary>
    /// 外形结构创建
    /// 需要按关卡生成不同的组合:
    ///     1黑块数量
    ///     2白块数量
    ///     3开启区单位数量: 四方体(2.5 ~ 10.5) | 三角(3~30) = (2 + 基准值)  * （A*A + A) / 2 + B    
    ///                    例: 最多可以为 A = 300, B = 0 （无不可见方块）
    ///                        1.五各面方块全部不可见 300++
    ///                        2.五个面方块3/4不可见 175
    ///                        3.五个面方块1/2不可见 100
    ///                        4.五个面方块1/4不可见 55
    ///                        5.五个面方块全部可见 30
    /// </summary>
    /// <param name="passId">输入关卡index</param>
    public void RandomData(int passId)
    {
        // 先重置状态
        ResetShow();
        // 播出不同的随机位置
        DateTime now = DateTime.Now;
        // Reseeds Unity's shared generator with the current second (0 to 59). This gives at most
        // 60 different rotation sequences, and later draws elsewhere continue from this seed.
        UnityEngine.Random.InitState(now.Second);
        // 距离以面为准开始， 是数字的倍数
        float deltaX = UnityEngine.Random.Range(20, 340);
        float deltaY = UnityEngine.Random.Range(20, 340);
        float deltaZ = UnityEngine.Random.Range(20, 340);
        // 角度范围
        if (!IsRandomRotate(passId))
        {
            // IsRandomRotate is false only for passId 32 and up, so those passes show the cube
            // unrotated.
            deltaX = 0f; deltaY = 0f; deltaZ = 0f;
        }
        // The rotation is set on this object, so all six child faces turn with it.
        transform.localRotation = Quaternion.Euler(deltaX, deltaY, deltaZ);

        #region 外形生成

        // Collects (face number, cell number, type) entries. They are applied only after the
        // switch ends, in the order they were added.
        List<ConfigInfo> list = new List<ConfigInfo>();
        // 黑色块
        var type_6 = CellType.Type_6;
        // 白色块
        var type_2 = CellType.Type_2;
        // 类型1
        int openType = -1;


        // Passes 1 to 31 use fixed entries and a fixed openType. Any other passId, including zero
        // and negative values, goes to the default branch.
        switch (passId)
        {
            // Worked case: pass 1 paints face 1 black at cells 2, 3 and 5, then white at cell 5 as
            // well. Because entries are applied in order, the white call on cell 5 comes last.
            // Face 2 gets black at cell 2 and white at cell 5, and the layout is openType 1.
            case 1: // 666222
                list.Add(new ConfigInfo(1, 2, type_6)); // 上 N
                list.Add(new ConfigInfo(1, 3, type_6));
                list.Add(new ConfigInfo(1, 5, type_6));
                list.Add(new ConfigInfo(1, 5, type_2));
                list.Add(new ConfigInfo(2, 2, type_6));
                list.Add(new ConfigInfo(2, 5, type_2));
                openType = 1;
                break;
            case 2: // 662262 
                list.Add(new ConfigInfo(1, 2, type_6)); // 上/黑 N
                list.Add(new ConfigInfo(1, 3, type_6));
                list.Add(new ConfigInfo(1, 5, type_2));
                list.Add(new ConfigInfo(1, 9, type_2));
                list.Add(new ConfigInfo(5, 1, type_6));
                list.Add(new ConfigInfo(5, 7, type_2));
                openType = 1;
                break;
            case 3: // 662262 
                list.Add(new ConfigInfo(1, 1, type_6)); // 上/黑 N
                list.Add(new ConfigInfo(1, 3, type_6));
                list.Add(new ConfigInfo(1, 7, type_2));
                list.Add(new ConfigInfo(1, 8, type_2));
                list.Add(new ConfigInfo(3, 4, type_2));
                list.Add(new ConfigInfo(3, 8, type_2));
                openType = 1;
                break;
            case 4: // 662262 
                list.Add(new ConfigInfo(1, 1, type_6)); // 上/黑 N
                list.Add(new ConfigInfo(1, 4, type_6));
                list.Add(new ConfigInfo(1, 5, type_6));
                list.Add(new ConfigInfo(1, 16, type_2));
                list.Add(new ConfigInfo(4, 1, type_2));
                list.Add(new ConfigInfo(4, 9, type_2));
                openType = 1;
                break;
            case 5: // 662262 
                list.Add(new ConfigInfo(1, 2, type_6)); // 上/黑 N
                list.Add(new ConfigInfo(1, 4, type_6));
                list.Add(new ConfigInfo(1, 6, type_6));
                list.Add(new ConfigInfo(1, 16, type_2));
                list.Add(new ConfigInfo(4, 1, type_2));
                list.Add(new ConfigInfo(4, 9, type_2));
                // Pass 5 is the first to use face 6 (the bottom face). The cell numbers in all the
                // fixed lists stay within 1 to 16, the same range RandomMap uses.
                list.Add(new ConfigInfo(6, 6, type_6));
                list.Add(new ConfigInfo(6, 9, type_2));
                openType = 1;
                break;
            case 6: // 632253
                list.Add(new ConfigInfo(1, 3, type_6)); // 上/黑
                list.Add(new ConfigInfo(1, 6, type_6));
                list.Add(new ConfigInfo(1, 9, type_6));
                list.Add(new ConfigInfo(1, 10, type_2));
                list.Add(new ConfigInfo(3, 2, type_2)); // 眉毛/白
                list.Add(new ConfigInfo(3, 5, type_2));
                list.Add(new ConfigInfo(5, 2, type_6)); // 嘴巴/黑
                list.Add(new ConfigInfo(5, 10, type_2));   // 白底
                openType = 2;
                break;
            case 7: // 612251
                list.Add(new ConfigInfo(1, 1, type_6)); // 上/黑
                list.Add(new ConfigInfo(1, 4, type_6));
                list.Add(new ConfigInfo(1, 15, type_6));
                list.Add(new ConfigInfo(1, 10, type_2)); // 白底
                list.Add(new ConfigInfo(1, 13, type_2));
                list.Add(new ConfigInfo(2, 2, type_2)); // 眉毛/白底
                list.Add(new ConfigInfo(4, 5, type_2));
                // From pass 6 on, openType grows with the pass number, up to 11 at pass 31. This
                // is the same 1 to 11 range that the random fallback draws from.
                list.Add(new ConfigInfo(5, 2, type_6)); 
                list.Add(new ConfigInfo(5, 12, type_2));
                openType = 2;
                break;
            case 8: // 613244
                list.Add(new ConfigInfo(1, 1, type_6)); // 上/黑
                list.Add(new ConfigInfo(1, 8, type_6));
                list.Add(new ConfigInfo(1, 9, type_6));
                list.Add(new ConfigInfo(1, 10, type_2));
                list.Add(new ConfigInfo(1, 13, type_2));
                list.Add(new ConfigInfo(1, 15, type_2));
                list.Add(new ConfigInfo(3, 2, type_2)); // 白底
                list.Add(new ConfigInfo(4, 5, type_2));
                   
                list.Add(new ConfigInfo(5, 2, type_6)); // 右/黑
                openType = 2;
                break;
            case 9: // 612241
                list.Add(new ConfigInfo(1, 1, type_6)); // 左眼/黑
                list.Add(new ConfigInfo(1, 9, type_6));
                list.Add(new ConfigInfo(1, 10, type_2)); // 白底
                list.Add(new ConfigInfo(1, 12, type_2));
                list.Add(new ConfigInfo(4, 2, type_2)); // 眉毛/白底
                list.Add(new ConfigInfo(4, 5, type_2));
                list.Add(new ConfigInfo(6, 2, type_6)); // 嘴巴/黑
                openType = 2;
                break;
            case 10: // 612241
                list.Add(new ConfigInfo(1, 2, type_6)); // 左眼/黑
                list.Add(new ConfigInfo(1, 9, type_6));
                list.Add(new ConfigInfo(1, 10, type_2)); // 白底
                list.Add(new ConfigInfo(1, 12, type_2));
                list.Add(new ConfigInfo(4, 2, type_2)); // 眉毛/白底
                list.Add(new ConfigInfo(4, 5, type_2));
                list.Add(new ConfigInfo(6, 2, type_6)); // 嘴巴/黑
                openType = 3;
                break;
            case 11: // 612241
                list.Add(new ConfigInfo(1, 1, type_6)); // 下/黑
                list.Add(new ConfigInfo(1, 9, type_6));
                list.Add(new ConfigInfo(1, 10, type_2)); // 白底
                list.Add(new ConfigInfo(1, 12, type_2));
                list.Add(new ConfigInfo(2, 2, type_2)); // 左白
                list.Add(new ConfigInfo(4, 4, type_2));
                list.Add(new ConfigInfo(6, 6, type_6)); // 上黑
                openType = 3;
                break;
            case 12: // 612241
                list.Add(new ConfigInfo(2, 1, type_6)); // 下/黑
                list.Add(new ConfigInfo(2, 9, type_6));
                list.Add(new ConfigInfo(1, 10, type_2)); // 白底
                list.Add(new ConfigInfo(1, 12, type_2));
                list.Add(new ConfigInfo(2, 2, type_2)); // 左白
                list.Add(new ConfigInfo(4, 4, type_2));
                list.Add(new ConfigInfo(6, 6, type_6)); // 上黑
                openType = 3;
                break;
            case 13: // 612241
                list.Add(new ConfigInfo(4, 1, type_6)); // 下/黑
                list.Add(new ConfigInfo(4, 4, type_6));
                list.Add(new ConfigInfo(4, 13, type_6));
                list.Add(new ConfigInfo(1, 16, type_2)); // 白底
                list.Add(new ConfigInfo(4, 2, type_2)); // 左/白
                list.Add(new ConfigInfo(5, 4, type_2)); // 右/白
                list.Add(new ConfigInfo(5, 6, type_6)); 
                list.Add(new ConfigInfo(5, 7, type_2)); // 白色

                openType = 1;
                break;
            case 14: // 612241
                list.Add(new ConfigInfo(5, 2, type_6)); // 下/黑
                list.Add(new ConfigInfo(5, 4, type_6));
                list.Add(new ConfigInfo(5, 10, type_2)); // 白底
                list.Add(new ConfigInfo(4, 2, type_2)); // 左/白
                list.Add(new ConfigInfo(3, 4, type_2));
                list.Add(new ConfigInfo(3, 6, type_6));
                list.Add(new ConfigInfo(2, 7, type_2)); // 白色

                openType = 2;
                break;
            case 15: // 612241
                list.Add(new ConfigInfo(1, 7, type_6)); // 下/黑
                list.Add(new ConfigInfo(1, 8, type_6));
                list.Add(new ConfigInfo(1, 9, type_2)); // 白底
                list.Add(new ConfigInfo(4, 2, type_2)); // 左/白
                list.Add(new ConfigInfo(3, 5, type_2));
                list.Add(new ConfigInfo(3, 6, type_6));
                list.Add(new ConfigInfo(2, 7, type_2)); // 白色

                openType = 5;
                break;
            case 16: // 612241
                list.Add(new ConfigInfo(6, 7, type_6)); // 下/黑
                list.Add(new ConfigInfo(6, 8, type_6));
                list.Add(new ConfigInfo(6, 9, type_2)); // 白底
                list.Add(new ConfigInfo(3, 2, type_2)); // 左/白
                list.Add(new ConfigInfo(3, 5, type_2));
                list.Add(new ConfigInfo(3, 6, type_6));
                list.Add(new ConfigInfo(2, 7, type_2)); // 白色

                openType = 4;
                break;
            case 17: // 612241
                list.Add(new ConfigInfo(1, 9, type_6)); // 下/黑
                list.Add(new ConfigInfo(1, 10, type_6));
                list.Add(new ConfigInfo(1, 15, type_2)); // 白底
                list.Add(new ConfigInfo(2, 2, type_2)); // 左/白
                list.Add(new ConfigInfo(2, 5, type_2));
                list.Add(new ConfigInfo(3, 6, type_6));
                list.Add(new ConfigInfo(2, 7, type_2)); // 白色

                openType = 4;
                break;
            case 18: // 612241
                list.Add(new ConfigInfo(3, 2, type_6)); // 三/黑
                list.Add(new ConfigInfo(3, 12, type_6));
                list.Add(new ConfigInfo(3, 13, type_2)); // 白底
                list.Add(new ConfigInfo(3, 14, type_2)); // 白色
                list.Add(new ConfigInfo(3, 16, type_2)); // 二/白
                list.Add(new ConfigInfo(1, 3, type_2)); 
                list.Add(new ConfigInfo(1, 7, type_2));
                list.Add(new ConfigInfo(1, 10, type_6)); 
                list.Add(new ConfigInfo(6, 2, type_2));
                openType = 4;
                break;
            case 19: // 612241
                list.Add(new ConfigInfo(5, 10, type_6)); // 上/黑
                list.Add(new ConfigInfo(5, 12, type_6));
                list.Add(new ConfigInfo(5, 13, type_2)); // 白色
                list.Add(new ConfigInfo(2, 3, type_6)); // 二/黑
                list.Add(new ConfigInfo(2, 8, type_6));
                list.Add(new ConfigInfo(2, 13, type_2)); // 白色
                list.Add(new ConfigInfo(3, 7, type_2)); 
                list.Add(new ConfigInfo(3, 10, type_6));
                list.Add(new ConfigInfo(6, 3, type_2));
                list.Add(new ConfigInfo(6, 12, type_2));
                openType = 4;
                break;
            case 20: // 612241
                list.Add(new ConfigInfo(4, 1, type_6)); // 四/黑
                list.Add(new ConfigInfo(4, 16, type_6));
                list.Add(new ConfigInfo(4, 13, type_2)); // 白色
                list.Add(new ConfigInfo(2, 3, type_6)); // 二/黑
                list.Add(new ConfigInfo(2, 8, type_6));
                list.Add(new ConfigInfo(3, 8, type_2)); 
                list.Add(new ConfigInfo(6, 7, type_2));
                list.Add(new ConfigInfo(6, 10, type_6));
                list.Add(new ConfigInfo(6, 3, type_2));
                list.Add(new ConfigInfo(6, 12, type_2));
                openType = 5;
                break;
            case 21: // 612241
                list.Add(new ConfigInfo(2, 1, type_6)); // 四/黑
                list.Add(new ConfigInfo(2, 16, type_6));
                list.Add(new ConfigInfo(2, 13, type_2)); // 白色
                list.Add(new ConfigInfo(4, 3, type_2)); // 二/白
                list.Add(new ConfigInfo(4, 8, type_6));
                list.Add(new ConfigInfo(3, 2, type_2));
                list.Add(new ConfigInfo(1, 7, type_2));
                list.Add(new ConfigInfo(5, 10, type_6));
                list.Add(new ConfigInfo(6, 3, type_2));
                list.Add(new ConfigInfo(6, 12, type_2));
                openType = 6;
                break;
            case 22: // 612241
                list.Add(new ConfigInfo(6, 2, type_6)); // 下/黑
                list.Add(new ConfigInfo(6, 14, type_6));
                list.Add(new ConfigInfo(6, 10, type_2)); // 白底
                list.Add(new ConfigInfo(6, 1, type_2)); // 左/白
                list.Add(new ConfigInfo(3, 3, type_2)); 
                list.Add(new ConfigInfo(3, 8, type_6));
                list.Add(new ConfigInfo(3, 2, type_2));
                list.Add(new ConfigInfo(2, 7, type_2));
                list.Add(new ConfigInfo(5, 10, type_6));
                list.Add(new ConfigInfo(4, 3, type_2));
                list.Add(new ConfigInfo(1, 12, type_2));
                openType = 7;
                break;
            case 23: // 612241
                list.Add(new ConfigInfo(3, 8, type_6)); // 左/黑
                list.Add(new ConfigInfo(3, 9, type_6));
                list.Add(new ConfigInfo(3, 10, type_6));
                list.Add(new ConfigInfo(3, 1, type_2)); // 白底
                list.Add(new ConfigInfo(1, 5, type_6)); // 左/白
                list.Add(new ConfigInfo(1, 8, type_6));
                list.Add(new ConfigInfo(1, 2, type_2));
                list.Add(new ConfigInfo(2, 7, type_2));
                list.Add(new ConfigInfo(5, 10, type_2));
                list.Add(new ConfigInfo(4, 12, type_2));
                list.Add(new ConfigInfo(4, 16, type_2));
                openType = 7;
                break;
            case 24: // 612241
                list.Add(new ConfigInfo(5, 8, type_6)); // 左/黑
                list.Add(new ConfigInfo(5, 9, type_6));
                list.Add(new ConfigInfo(5, 10, type_6));
                list.Add(new ConfigInfo(5, 1, type_2)); // 白底
                list.Add(new ConfigInfo(3, 5, type_6)); // 下/白
                list.Add(new ConfigInfo(3, 8, type_6));
                list.Add(new ConfigInfo(3, 2, type_2));
                list.Add(new ConfigInfo(2, 7, type_2));
                list.Add(new ConfigInfo(1, 10, type_2));
                list.Add(new ConfigInfo(4, 12, type_2));
                list.Add(new ConfigInfo(4, 16, type_2));
                openType = 7;
                break;
            case 25: // 612241
                // This list adds (5, 12, white) twice. The second call repeats the first on the
                // same cell.
                list.Add(new ConfigInfo(2, 8, type_6)); // 正都是 下/黑
                list.Add(new ConfigInfo(2, 9, type_2));
                list.Add(new ConfigInfo(2, 10, type_2));
                list.Add(new ConfigInfo(1, 1, type_2)); // 白底
                list.Add(new ConfigInfo(3, 5, type_6)); 
                list.Add(new ConfigInfo(4, 8, type_2));
                list.Add(new ConfigInfo(3, 2, type_2));
                list.Add(new ConfigInfo(6, 7, type_2));
                list.Add(new ConfigInfo(6, 16, type_2));
                list.Add(new ConfigInfo(5, 12, type_2));
                list.Add(new ConfigInfo(5, 12, type_2));
                openType = 7;
                break;
            case 26: // 612241
                list.Add(new ConfigInfo(6, 2, type_6)); // 正都是 下/黑
                list.Add(new ConfigInfo(6, 7, type_6));
                list.Add(new ConfigInfo(6, 12, type_2));
                list.Add(new ConfigInfo(5, 2, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(5, 12, type_2));
                list.Add(new ConfigInfo(3, 2, type_2));
                list.Add(new ConfigInfo(3, 7, type_2));
                list.Add(new ConfigInfo(4, 2, type_2));
                list.Add(new ConfigInfo(4, 9, type_2));
                openType = 7;
                break;
            case 27: // 612241
                list.Add(new ConfigInfo(2, 2, type_6)); // 正都是 下/黑
                list.Add(new ConfigInfo(2, 7, type_6));
                list.Add(new ConfigInfo(2, 16, type_2));
                list.Add(new ConfigInfo(4, 2, type_2));
                list.Add(new ConfigInfo(4, 9, type_2));
                list.Add(new ConfigInfo(4, 12, type_2));
                list.Add(new ConfigInfo(6, 2, type_2));
                list.Add(new ConfigInfo(6, 7, type_2));
                // Face 6 cell 2 is first set black and then white here. Since the list is applied
                // in order, the white call is the last one made on that cell.
                list.Add(new ConfigInfo(6, 2, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(1, 3, type_2));
                openType = 8;
                break;
            case 28: // 612241
                // Passes 28 and 29 build the same list with the same openType 9. Pass 30 has the
                // same list again and differs only in using openType 10.
                list.Add(new ConfigInfo(3, 6, type_6)); // 正都是 下/黑
                list.Add(new ConfigInfo(3, 12, type_6));
                list.Add(new ConfigInfo(3, 13, type_2));
                list.Add(new ConfigInfo(5, 2, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(5, 12, type_2));
                list.Add(new ConfigInfo(1, 2, type_2));
                list.Add(new ConfigInfo(1, 9, type_2));
                list.Add(new ConfigInfo(1, 3, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(4, 2, type_2));
                list.Add(new ConfigInfo(2, 6, type_2));
                openType = 9;
                break;
            case 29: // 612241
                list.Add(new ConfigInfo(3, 6, type_6)); // 正都是 下/黑
                list.Add(new ConfigInfo(3, 12, type_6));
                list.Add(new ConfigInfo(3, 13, type_2));
                list.Add(new ConfigInfo(5, 2, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(5, 12, type_2));
                list.Add(new ConfigInfo(1, 2, type_2));
                list.Add(new ConfigInfo(1, 9, type_2));
                list.Add(new ConfigInfo(1, 3, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(4, 2, type_2));
                list.Add(new ConfigInfo(2, 6, type_2));
                openType = 9;
                break;
            case 30: // 612241
                list.Add(new ConfigInfo(3, 6, type_6)); // 正都是 下/黑
                list.Add(new ConfigInfo(3, 12, type_6));
                list.Add(new ConfigInfo(3, 13, type_2));
                list.Add(new ConfigInfo(5, 2, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(5, 12, type_2));
                list.Add(new ConfigInfo(1, 2, type_2));
                list.Add(new ConfigInfo(1, 9, type_2));
                list.Add(new ConfigInfo(1, 3, type_2));
                list.Add(new ConfigInfo(5, 9, type_2));
                list.Add(new ConfigInfo(4, 2, type_2));
                list.Add(new ConfigInfo(2, 6, type_2));
                openType = 10;
                break;
            case 31: // 612241
                list.Add(new ConfigInfo(2, 1, type_6)); // 正都是 下/黑
                list.Add(new ConfigInfo(2, 12, type_6));
                list.Add(new ConfigInfo(2, 14, type_2));
                list.Add(new ConfigInfo(4, 1, type_2));
                list.Add(new ConfigInfo(4, 3, type_2));
                list.Add(new ConfigInfo(4, 16, type_2));
                list.Add(new ConfigInfo(1, 2, type_2));
                list.Add(new ConfigInfo(1, 9, type_2));
                list.Add(new ConfigInfo(1, 3, type_2));
                list.Add(new ConfigInfo(6, 12, type_2));
                list.Add(new ConfigInfo(4, 9, type_2));
                list.Add(new ConfigInfo(2, 6, type_2));
                openType = 11;
                break;
            // Clears anything in the list, so the apply loop below does nothing. RandomMap paints
            // the faces directly.
            default: // 随机生成，每个面的值为， 全黑
                list.Clear();
                RandomMap(passId);

                // This draw happens after RandomMap has reseeded the generator from passId, so a
                // given pass always gets the same layout from 1 to 11.
                openType = UnityEngine.Random.Range(1, 12);
                break;

        }


        // 赋值方块
        foreach (var item in list)
        {
            // Turns the 1-based face number into its planeArr slot. A face number outside 1 to 6
            // would index past the array.
            planeArr[item.planeIndex - 1].SetMapCellInfo(item.cellIndex, item.cellType, true);
        }

        #endregion

        #region 剪影生成
        // The open area is reset before copying, so it reflects only the cells painted for this
        // pass.
        cubeMapOpen.ResetShow();
        cubeMapOpen.CopyPlanesCellsInfo(planeArr);
        // A fallback that draws a layout from 1 to 11 if the switch left openType at its starting
        // value.
        if (openType == -1)
        {
            openType = UnityEngine.Random.Range(1, 12);
        }
        cubeMapOpen.OpenMapType = openType;
        #endregion

    }

    /// <summary>
    /// One painted cell in the fixed level data: a 1-based face number (1 front, 2 right, 3 back, 4
    /// left, 5 top, 6 bottom), a 1-based cell number, and the cell type to set.
    /// </summary>
    private struct ConfigInfo
    {
        public int planeIndex;
        public int cellIndex;
        public CellType cellType;
        public ConfigInfo(int planeIndex, int cellIndex, CellType cellType)
        {
            this.planeIndex = planeIndex;
            this.cellIndex = cellIndex;
            this.cellType = cellType;
        }
    }


    #region Random
    /// <summary>
    /// Paints every face with a few white cells, then paints one face with a shuffled set of black
    /// cells and one face with two more black cells. All draws come from a seed based only on
    /// passId, so the same pass always gives the same map.
    /// </summary>
    private void RandomMap(int passId)
    {
        // 黑白
        var type_6 = CellType.Type_6;
        var type_2 = CellType.Type_2;

        // Example: passId 32 gives 100 * 1024 + 32 + 10 = 102442. Above about 4634 the product
        // wraps in unchecked int arithmetic, and the result is still a valid seed.
        int passIdNum = 100 * passId * passId + passId + 10;

        // Reseeding here replaces the time-based seed used for the rotation, so everything drawn
        // after this point, including RandomData's openType, depends only on passId.
        UnityEngine.Random.InitState(passIdNum);
        // 复合
        for (int i = 0; i < size; i++)
        {
            SinglePlane plane = planeArr[i];
            // Each face gets 1 to 5 white placements, starting from a cell from 1 to 16.
            var size_2 = UnityEngine.Random.Range(1, 6);
            var index_2 = UnityEngine.Random.Range(1, 17);
            // The next cell is (index + step) % 16 + 1, with a step from 1 to 12. For example,
            // cell 10 with a step of 7 gives 17 % 16 + 1 = 2. Two consecutive placements are never
            // the same cell, but later ones can land on an earlier cell, so a face may get fewer
            // distinct whites than size_2.
            for (int j = 0; j < size_2; j ++)
            {
                // The starting cell and the wrap formula both already stay within 1 to 16, so this
                // clamp only guards that range.
                index_2 = UnityEngine.Mathf.Clamp(index_2, 1, 16);
                plane.SetMapCellInfo(index_2, type_2, true);
            
                // 下一个
                index_2 = (index_2 + UnityEngine.Random.Range(1, 13)) % 16 + 1;
            }
        }

        // 开启区都是白色
        {   
            // Picks the face, from 1 to 6, that will get the shuffled black cells.
            int planeIndex = UnityEngine.Random.Range(1, 7);
            planeIndex = UnityEngine.Mathf.Clamp(planeIndex, 1, 6);
            // Between 2 and 9 black cells go on that face.
            var count = UnityEngine.Random.Range(2, 10);

            // This yields 1..7, and the clamp folds 7 into 6. For example, face 3 with a draw of 4
            // gives 7 % 7 + 1 = 1. It may equal planeIndex, in which case that face gets both the
            // shuffled blacks and the two extra blacks.
            int planeIndex2 = (planeIndex + UnityEngine.Random.Range(0, 7)) % 7 + 1;
            // This folds the one out-of-range draw, 7, into face 6.
            planeIndex2 = UnityEngine.Mathf.Clamp(planeIndex2, 1, 6);

            // seq is from 1 to 9 and seq2 from 10 to 15, so the two extra black cells are always
            // different cells on the second face.
            var seq = UnityEngine.Random.Range(1, 10);
            var seq2 = UnityEngine.Random.Range(10, 16);
            bool[] arr = new bool[16];

            // Marks the first count slots as black. The shuffle below then scatters them over the
            // 16 cells.
            for (int i = 0; i < 16; i ++)
            {
                if (i < count)
                {
                    arr[i] = true;
                }
                else
                {
                    arr[i] = false;
                }
            }

            // Fisher-Yates shuffle: each slot i swaps with a random slot from i to 15. This puts
            // the count black marks in random positions while keeping their number unchanged.
            for (int i = 0; i < 16; i ++)
            {
                var index = UnityEngine.Random.Range(i, 16);
                SwapArr(i, index, arr);
            }
            for (int i = 0; i < size; i++)
            {
                SinglePlane plane = planeArr[i];
                var trueIndex = plane.PlaneIndex;
                // The face is matched by its PlaneIndex rather than its slot. These black calls
                // come after the white pass above, so on a shared cell the black call is the last
                // one made.
                if (trueIndex == planeIndex)
                {
                    for (int j = 0; j < 16; j ++)
                    {
                        if (arr[j])
                        {
                            // Slot j maps to cell j + 1, so the shuffled flags cover cells 1 to
                            // 16.
                            plane.SetMapCellInfo(j + 1, type_6, true);
                        }
                    }
                }
                // This is a separate check, not an else, so one face can get both the shuffled
                // blacks and the two extra blacks.
                if (trueIndex == planeIndex2)
                {
                    plane.SetMapCellInfo(seq, type_6, true);
                    plane.SetMapCellInfo(seq2, type_6, true);
                }
            }
        }

    }

    /// <summary>
    /// Swaps two entries through temporaries. When v1 equals v2, as the shuffle allows, the array
    /// is left unchanged.
    /// </summary>
    private void SwapArr(int v1, int v2, bool[] arr)
    {
        var temp1 = arr[v1];
        var temp2 = arr[v2];
        arr[v2] = temp1;
        arr[v1] = temp2;
    }

    /// <summary>
    /// True for every passId below 32, including zero and negative values. Only passId 32 and above
    /// keep the cube unrotated in RandomData.
    /// </summary>
    public bool IsRandomRotate(int passId)
    {
        if (passId < 32) return true;
        return false;
    }
    #endregion
}
