/// <summary>
/// Explicit values 0–7 for four horizontal and four vertical positions, then Undefined as 8.
/// </summary>
internal enum SidePosition
{
    Left = 0,
    LeftToCenter = 1,
    CenterToRight = 2,
    Right = 3,
    Top = 4,
    TopToCenter = 5,
    CenterToBottom = 6,
    Bottom = 7,
    Undefined = 8
}
