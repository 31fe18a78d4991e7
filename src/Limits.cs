/// <summary>
/// Holds one constant: the longest allowed name, sixteen characters.
/// </summary>
internal static class Limits
{
    public const int MaxNameLength = 16;
}
