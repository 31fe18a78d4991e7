/// <summary>
/// A value with a caption that can be compared with another of its kind.
/// </summary>
internal abstract class DataValue : ValueBase
{
    private string caption;

    public string GetCaption()
    {
        return caption;
    }

    public void SetCaption(string value)
    {
        caption = value;
    }

    public abstract bool IsEqualTo(DataValue other);
}
