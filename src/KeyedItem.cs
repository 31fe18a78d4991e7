using System;

/// <summary>
/// An item of a keyed list: an index and its label, ordered by index.
/// </summary>
public sealed class KeyedItem : IComparable
{
    private int index;
    private string indexString;

    public int GetIndex()
    {
        return index;
    }

    public void SetIndex(int value)
    {
        index = value;
    }

    public string GetIndexString()
    {
        return indexString;
    }

    public void SetIndexString(string value)
    {
        indexString = value;
    }

    public int CompareTo(object obj)
    {
        KeyedItem other = obj as KeyedItem;
        if (other == null)
        {
            return 1;
        }
        return index.CompareTo(other.index);
    }
}
