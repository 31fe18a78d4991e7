/*
 * Holds NumberedItem entries up to a fixed capacity, giving each entry added through TryAdd a
 * number not yet in use and a name built from that number. TryAdd checks HasCapacity, uses
 * ContainsNumber to pick the number, then writes the number and name onto the item before storing
 * it. The lookup, listing and choice methods all walk the inner list in its current order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Bounded list of NumberedItem entries; each entry added through TryAdd gets a number below the
/// capacity when one is free, and a name formed from that number.
/// </summary>
public sealed class BoundedEntryList : CollectionBase
{
    private string numberFormat;
    private int capacity;

    public BoundedEntryList(string format, int maxCount)
    {
        numberFormat = format;
        capacity = maxCount;
        InnerList.Clear();
    }

    /// <summary>
    /// Returns false once the count reaches capacity, so a capacity of zero or less blocks every
    /// TryAdd.
    /// </summary>
    public bool HasCapacity()
    {
        if (InnerList == null)
            return false;
        return InnerList.Count < capacity;
    }

    public bool TryAdd(NumberedItem item)
    {
        try
        {
            if (HasCapacity())
            {
                // Keeps the item's own number if no entry holds it; otherwise counts up from 0 to
                // the first unused number, stopping at capacity. Example: with capacity 4 and
                // numbers 0 and 1 taken, an item asking for 1 gets 2.
                int num = item.GetNumber();
                if (ContainsNumber(num))
                {
                    num = 0;
                    while (ContainsNumber(num))
                    {
                        num++;
                        if (num >= capacity)
                            break;
                    }
                }
                item.SetNumber(num);
                // The name is one above the number, so number 2 with format "00" becomes "03".
                item.SetName((num + 1).ToString(numberFormat));
                InnerList.Add(item);
                return true;
            }
        }
        catch { }
        // Reached when the list is full or any step above throws; the item is then not added.
        return false;
    }

    public bool ScanAll(string name)
    {
        foreach (NumberedItem item in InnerList)
        {
        }
        return false;
    }

    public bool ContainsNumber(int number)
    {
        foreach (NumberedItem item in InnerList)
            if (item.GetNumber().Equals(number))
                return true;
        return false;
    }

    public NumberedItem FindByName(string name)
    {
        foreach (NumberedItem item in InnerList)
        {
            if (item.GetName().Equals(name))
            {
                return item;
            }
        }
        // Null when no entry's name matches.
        return default(NumberedItem);
    }

    public NumberedItem FindByNumber(int number)
    {
        foreach (NumberedItem item in InnerList)
        {
            if (item.GetNumber().Equals(number))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// The new list holds the same item references, so adding to or removing from it leaves this
    /// collection unchanged.
    /// </summary>
    public List<NumberedItem> ToList()
    {
        List<NumberedItem> list = new List<NumberedItem>();
        foreach (NumberedItem item in InnerList)
            list.Add(item);
        return list;
    }

    public List<KeyValuePair<int, string>> BuildChoices(bool addFirstSpecial, bool addSecondSpecial)
    {
        List<KeyValuePair<int, string>> choices = new List<KeyValuePair<int, string>>();
        // The optional special choices come first, ahead of one number and name pair per entry.
        if (addFirstSpecial) choices.Add(new KeyValuePair<int, string>(255, Strings.GetText(1824)));
        if (addSecondSpecial) choices.Add(new KeyValuePair<int, string>(254, Strings.GetText(6502)));
        foreach (NumberedItem item in InnerList)
            choices.Add(new KeyValuePair<int, string>(item.GetNumber(), item.GetName()));
        return choices;
    }

    public bool HasNumber(int number)
    {
        foreach (NumberedItem item in InnerList)
            if (item.GetNumber() == number)
                return true;
        return false;
    }

    public void SortItems()
    {
        // ArrayList.Sort uses each item's IComparable, so every NumberedItem must support comparison.
        if (1 < Count) InnerList.Sort();
    }

    public void RemoveItem(NumberedItem item)
    {
        InnerList.Remove(item);
    }
}
