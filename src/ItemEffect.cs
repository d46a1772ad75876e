/// <summary>
/// Three item effect choices; Pulsing is 0, so default(ItemEffect) is Pulsing.
/// </summary>
public enum ItemEffect
{
    Pulsing = 0,
    Fade,
    None
}
