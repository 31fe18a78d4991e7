/// <summary>
/// Answers every check with true, and IsValid asks IsExempt first, which already returns true.
/// </summary>
public sealed class ValidationRules2
{
    public bool IsAllowed()
    {
        return true;
    }

    public bool IsValid()
    {
        if (IsExempt()) return true;
        return IsComplete();
    }

    public bool IsExempt()
    {
        return true;
    }

    public bool IsComplete()
    {
        return true;
    }
}
