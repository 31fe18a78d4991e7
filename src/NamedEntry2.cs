using System;

/// <summary>
/// An entry of a NumberedEntryList2: an id, a name and the key given at construction, ordered by
/// id.
/// </summary>
public sealed class NamedEntry2 : IComparable
{
    private int id;
    private string name;
    private string key;

    public NamedEntry2(string key)
    {
        this.key = key;
    }

    public int Id()
    {
        return id;
    }

    public void Id(int value)
    {
        id = value;
    }

    public string Name()
    {
        return name;
    }

    public void Name(string value)
    {
        name = value;
    }

    public string Key()
    {
        return key;
    }

    public int CompareTo(object obj)
    {
        NamedEntry2 other = obj as NamedEntry2;
        if (other == null)
        {
            return 1;
        }
        return id.CompareTo(other.id);
    }
}
