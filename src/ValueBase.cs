/// <summary>
/// A value of one kind that can be read and written as an object, copied from another value, and
/// that carries a tag.
/// </summary>
internal abstract class ValueBase
{
    private object tag;

    public object GetTag()
    {
        return tag;
    }

    public void SetTag(object value)
    {
        tag = value;
    }

    public abstract object _DataValue { get; set; }

    public abstract ValueKind _Type { get; }

    public virtual ValueBase Clone()
    {
        return (ValueBase)MemberwiseClone();
    }

    /// <summary>
    /// The tag is copied first, then the source's value through this value's setter.
    /// </summary>
    public virtual ValueBase Assign(ValueBase source)
    {
        SetTag(source.GetTag());
        _DataValue = source._DataValue;
        return this;
    }
}
