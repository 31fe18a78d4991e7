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
    /// Adding is allowed only while the count is below the capacity given to the constructor; a
    /// capacity of zero or less never allows an add.
    /// </summary>
    public bool CanAdd() {
        if (InnerList != null)
            if (InnerList.Count < maxCount)
                return true;

        return false;
    }

    /// <summary>
    /// Keeps the item's own number unless it is taken; then the lowest free number from 0 up is
    /// used. If all of 0..maxCount-1 are taken, i ends at maxCount. Any exception, such as a null
    /// item, makes this return false.
    /// </summary>
    public bool TryAdd(NumberedItem item) {
        try {
            if (CanAdd()) {
                int i = item.GetNumber();
                if (ContainsNumber(i)) {
                    i = 0;
                    // The loop stops at maxCount, so it ends even when every lower number is
                    // taken.
                    while (i < maxCount && ContainsNumber(i))
                        i = i + 1;
                }
                item.SetNumber(i);
                // The label is one above the number, so number 0 with format "00" becomes "01".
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
        foreach (NumberedItem temp in InnerList) {
        }
        return false;
    }

    public bool ContainsNumber(int number) {
        foreach (NumberedItem temp in InnerList)
            if (temp.GetNumber().Equals(number))
                return true;
        return false;
    }

    /// <summary>
    /// Returns the first entry whose label matches exactly, or null when none does.
    /// </summary>
    public NumberedItem FindByName(string name) {
        NumberedItem temp = null;
        foreach (NumberedItem a1 in InnerList)
            if (a1.GetName().Equals(name)) {
                temp = a1;
                break;
            }
        return temp;
    }

    public NumberedItem FindByNumber(int number) {
        NumberedItem by = null;
        foreach (NumberedItem by1 in InnerList)
            if (by1.GetNumber().Equals(number)) {
                by= by1;
                break;
            };
        return by;
    }

    public List<NumberedItem> ToList() {
        List<NumberedItem> temp = new List<NumberedItem>();
        foreach (NumberedItem temp1 in InnerList)
            temp.Add(temp1);
        return temp;
    }

    /// <summary>
    /// The two optional entries, 255 and 254, come first, before the stored entries in list order.
    /// </summary>
    public List<KeyValuePair<int, string>> BuildOptions(bool addFirstOption, bool addSecondOption) {
        List<KeyValuePair<int, string>> temp = new System.Collections.Generic.List<KeyValuePair<int, string>>();
        if (addFirstOption)
            temp.Add(new System.Collections.Generic.KeyValuePair<int, string>(255, Strings.GetText(1824)));
        if (addSecondOption)
            temp.Add(new System.Collections.Generic.KeyValuePair<int, string>(254, Strings.GetText(6502)));


        foreach (NumberedItem temp1 in InnerList)
            temp.Add(new System.Collections.Generic.KeyValuePair<int, string>(temp1.GetNumber(), temp1.GetName()));
        return temp;

    }
    public bool HasNumber(int number) {
        NumberedItem temp = null;
        foreach (NumberedItem a1 in InnerList)
            if (a1.GetNumber() == number) {
                temp = a1;
                break;
            }
        return temp != null;
    }

    /// <summary>
    /// Sorting relies on each NumberedItem's own comparison.
    /// </summary>
    public void SortItems() {
        if (Count > 1)
            InnerList.Sort();
    }

    public void RemoveItem(NumberedItem item) {
        InnerList.Remove(item);
    }

}
