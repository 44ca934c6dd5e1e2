namespace PelbeLix.Enums
{
    /// <summary>
    /// The driver's display modes: extended (independent), mirror and video wall.
    /// </summary>
    public enum FunctionType
    {
        iDisplay,
        mDisplay,
        wDisplay
    }
}
