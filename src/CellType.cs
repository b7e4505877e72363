/// <summary>
/// What a cell holds.
/// </summary>
public enum CellType
{
    /// <summary>
    /// 空
    /// </summary>
    None,
    /// <summary>
    /// 白色块
    /// </summary>
    Type_2,
    /// <summary>
    /// 黑色块
    /// </summary>
    Type_6,
}
