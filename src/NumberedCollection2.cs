/*
 * A collection capped at a fixed capacity that holds NumberedItem objects, gives each added item a
 * number not already in use plus a name built from that number, and finds items by number or name.
 * TryAdd checks room with CanAdd and resolves number clashes with ContainsNumber before storing.
 * The lookups, the list copy and the option builder all walk InnerList in its current order, which
 * SortItems can change.
 */
using System;
using System.Collections.Generic;

public sealed class NumberedCollection2 : System.Collections.CollectionBase {
    private string format;
    private int maxCount;

    public NumberedCollection2(string numberFormat,int capacity) {
        format = numberFormat;
        maxCount = capacity;
        InnerList.Clear();
    }

    /// <summary>
    /// Returns true only while the item count is below the capacity given to the constructor, so a
    /// capacity of zero or less never admits an item.
    /// </summary>
    public bool CanAdd() {
        if (InnerList != null)
            if (InnerList.Count < maxCount)
                return true;

        return false;
    }

    /// <summary>
    /// A full collection returns false, and so does any exception, such as one from a null item,
    /// because it is swallowed.
    /// </summary>
    public bool TryAdd(NumberedItem item) {
        try {
            if (CanAdd()) {
                int i = item.GetNumber();
                // If another stored item already has this number, the lowest free number counting
                // up from 0 is used instead, so stored numbers of 0, 1 and 3 give the new item 2.
                if (ContainsNumber(i)) {
                    i = 0;
                    while (i < maxCount && ContainsNumber(i))
                        i = i + 1;
                }
                item.SetNumber(i);
                // The name is the number plus one, formatted with the format string, so number 2
                // with format "00" becomes "03".
                item.SetName((i + 1).ToString(format));
                InnerList.Add(item);
                return true;
            }
        }
        catch {
        }
        return false;
    }

    public bool Scan(string name) {
        foreach (NumberedItem item in InnerList) {
        }
        return false;
    }

    public bool ContainsNumber(int number) {
        foreach (NumberedItem item in InnerList)
            if (item.GetNumber().Equals(number))
                return true;
        return false;
    }

    public NumberedItem FindByName(string name) {
        NumberedItem result = null;
        foreach (NumberedItem item in InnerList)
            if (item.GetName().Equals(name)) {
                result = item;
                break;
            }
        return result;
    }

    public NumberedItem FindByNumber(int number) {
        NumberedItem result = null;
        foreach (NumberedItem item in InnerList)
            if (item.GetNumber().Equals(number)) {
                result= item;
                break;
            };
        return result;
    }

    public List<NumberedItem> ToList() {
        List<NumberedItem> list = new List<NumberedItem>();
        foreach (NumberedItem item in InnerList)
            list.Add(item);
        return list;
    }

    /// <summary>
    /// The optional fixed entries come first, followed by one number and name pair for each item in
    /// list order.
    /// </summary>
    public List<KeyValuePair<int, string>> BuildOptions(bool addFirstOption, bool addSecondOption) {
        List<KeyValuePair<int, string>> options = new System.Collections.Generic.List<KeyValuePair<int, string>>();
        if (addFirstOption)
            options.Add(new System.Collections.Generic.KeyValuePair<int, string>(255, Strings.GetText(1824)));
        if (addSecondOption)
            options.Add(new System.Collections.Generic.KeyValuePair<int, string>(254, Strings.GetText(6502)));


        foreach (NumberedItem item in InnerList)
            options.Add(new System.Collections.Generic.KeyValuePair<int, string>(item.GetNumber(), item.GetName()));
        return options;

    }
    public bool HasNumber(int number) {
        NumberedItem found = null;
        foreach (NumberedItem item in InnerList)
            if (item.GetNumber() == number) {
                found = item;
                break;
            }
        return found != null;
    }

    /// <summary>
    /// ArrayList.Sort orders items through their IComparable implementation, and the sort is
    /// skipped when there are fewer than two items.
    /// </summary>
    public void SortItems() {
        if (Count > 1)
            InnerList.Sort();
    }

    public void RemoveItem(NumberedItem item) {
        InnerList.Remove(item);
    }

}
