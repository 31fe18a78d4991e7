/// <summary>
/// Abstract source of a DisplayMode; each subclass decides what Create returns.
/// </summary>
internal abstract class HandleFactory
{
    public abstract DisplayMode Create();
}

internal enum DisplayMode
{
    Buffer
}
