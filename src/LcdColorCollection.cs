/*
 * Provides a second capacity-limited KeyedItem collection that moves each added item to a free
 * index and names it from that index, together with a command definition. Its key/value listing
 * always begins with an extra entry keyed 255. CodeDefinition fills in the command's name, numeric
 * code, one-character code string, option flags and formatted description when it is constructed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BFDX.IO;

public sealed class CodedItemList : CollectionBase
{
    private string _indexStringFormat;
    /// <summary>
    /// Capacity limit checked by CanAdd and the bound of the free-index scan.
    /// </summary>
    private int _indexCount;

    public CodedItemList(string indexStringFormat, int indexCount)
    {
        this._indexStringFormat = indexStringFormat;
        this._indexCount = indexCount;
        InnerList.Clear();
    }

    public bool CanAdd()
    {
        return InnerList != null && InnerList.Count < this._indexCount;
    }

    public bool TryAdd(KeyedItem codedItem)
    {
        try
        {
            if (CanAdd())
            {
                int index = codedItem.GetIndex();

                // A clashing index is replaced by the lowest index from 0 to _indexCount-1 not yet
                // used; if every one is used, the loop ends with index equal to _indexCount.
                if (this.ContainsId(index))
                {
                    for (index = 0; index < this._indexCount; index++)
                    {
                        if (this.ContainsId(index)) continue;
                        else break;
                    }
                }

                codedItem.SetIndex(index);
                // Names are rebuilt from the final index, e.g. index 0 with format "00" becomes
                // "01".
                codedItem.SetIndexString((index + 1).ToString(this._indexStringFormat));

                InnerList.Add(codedItem);

                return true;
            }
        }
        catch
        {
        }

        // A full list or any exception during the add both yield false.
        return false;
    }

    public bool EnumerateItems(string indexString)
    {
        foreach (KeyedItem codedItem in InnerList)
        {
        }

        return false;
    }

    public bool ContainsId(int index)
    {
        foreach (KeyedItem codedItem in InnerList)
        {
            if (codedItem.GetIndex().Equals(index)) return true;
        }

        return false;
    }

    public KeyedItem FindByName(string indexString)
    {
        foreach (KeyedItem codedItem in InnerList)
        {
            if (codedItem.GetIndexString().Equals(indexString))
            {
                return codedItem;
            }
        }

        return null;
    }

    public KeyedItem FindById(int index)
    {
        foreach (KeyedItem codedItem in InnerList)
        {
            if (codedItem.GetIndex().Equals(index))
            {
                return codedItem;
            }
        }

        return null;
    }

    public List<KeyedItem> GetItems()
    {
        List<KeyedItem> codedItemList = new List<KeyedItem>();

        foreach (KeyedItem codedItem in InnerList)
        {
            codedItemList.Add(codedItem);
        }

        return codedItemList;
    }

    public List<KeyValuePair<int, string>> GetKeyValues()
    {
        List<KeyValuePair<int, string>> source = new List<KeyValuePair<int, string>>();

        // The 255-keyed entry with localized text always comes first, before the stored items.
        source.Add(new KeyValuePair<int, string>(255, Strings.GetText(1824)));

        foreach (KeyedItem codedItem in InnerList)
        {
            source.Add(new KeyValuePair<int, string>(codedItem.GetIndex(), codedItem.GetIndexString()));
        }

        return source;
    }

    public void SortItems()
    {
        // Needs items that implement IComparable for ArrayList's default sort; skipped for fewer
        // than two items.
        if (this.Count > 1)
            InnerList.Sort();
    }

    public void RemoveItem(KeyedItem codedItem)
    {
        InnerList.Remove(codedItem);
    }
}

public sealed class CodeDefinition : CommandBase
{
    public CodeDefinition()
    {
        this.Name = StringTable.Get(-531577113);
        this.CodeNumber = 0x3e;
        // The code string is the one ASCII character whose byte value equals CodeNumber, so the
        // two stay in step.
        this.Code = System.Text.Encoding.ASCII.GetString(new Byte[] { (Byte)this.CodeNumber });
        this.RecordFunction = true;
        this.UpendFunction = true;
        this.WorkAloneFunction = true;
        // The description template is filled with the command name and a localized string.
        this.Description = String.Format(StringTable.Get(-531578796), this.Name, Strings.GetText(4619));
    }
}
