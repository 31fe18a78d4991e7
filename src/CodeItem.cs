/*
 * Holds one entry of an ItemList as plain get/set state: a slot, a name, a code, an enabled flag
 * that starts true and the owning list. Sorting an ItemList compares slots only, so items come out
 * in ascending slot order whatever their names or codes.
 */
using System;

/// <summary>
/// An item of an ItemList: a slot, a name, a code and whether it is enabled, ordered by slot.
/// </summary>
public sealed class CodeItem : IComparable
{
    private int slot;
    private string name;
    private string code;
    private bool enabled = true;
    private ItemList owner;

    public static int GetMaxSlot()
    {
        // A fixed bound; no setter in this class checks a slot against it.
        return 255;
    }

    public int GetSlot()
    {
        return slot;
    }

    public void SetSlot(int value)
    {
        slot = value;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public string GetCode()
    {
        return code;
    }

    public void SetCode(string value)
    {
        code = value;
    }

    public void SetOwner(ItemList value)
    {
        owner = value;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public int CompareTo(object obj)
    {
        // A null or non-CodeItem argument sorts before this item, because 1 is returned; equal
        // slots compare as 0.
        CodeItem other = obj as CodeItem;
        if (other == null)
        {
            return 1;
        }
        return slot.CompareTo(other.slot);
    }
}
