/// <summary>
/// Four water movement kinds; directional is 0, so it is the default.
/// </summary>
public enum WaterMovementType
{
    directional = 0,
    island,
    flowmap,
    still
}
