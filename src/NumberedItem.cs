using System;

/// <summary>
/// An item of a numbered list: a number and its name, ordered by number.
/// </summary>
public sealed class NumberedItem : IComparable
{
    private int number;
    private string name;

    public int GetNumber()
    {
        return number;
    }

    public void SetNumber(int value)
    {
        number = value;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public int CompareTo(object obj)
    {
        NumberedItem other = obj as NumberedItem;
        if (other == null)
        {
            return 1;
        }
        return number.CompareTo(other.number);
    }
}
