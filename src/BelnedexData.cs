/*
 * Holds a capacity-limited collection of KeyedItem objects and a DataValue that stands for one
 * cell of an array. The collection gives each added item an index that no stored item uses, then
 * rebuilds the item's display name from that index. Lookups by index or name and the key/value
 * listing therefore see the renumbered values. ArrayValue2 keeps an array reference plus an index
 * vector, and its value property reads or writes that one cell in place, so copies share the same
 * storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BFDX.IO;

public sealed class IdentifiedItemList : CollectionBase
{
    /// <summary>
    /// Numeric format string passed to int.ToString when building display names, e.g. "00" turns
    /// the number 5 into "05".
    /// </summary>
    private string _indexStringFormat;
    /// <summary>
    /// Capacity: the most items TryAdd accepts, and the upper bound of the scan for a free index.
    /// </summary>
    private int _indexCount;

    public IdentifiedItemList(string indexStringFormat, int indexCount)
    {
        this._indexStringFormat = indexStringFormat;
        this._indexCount = indexCount;

        InnerList.Clear();
    }

    /// <summary>
    /// Adding is allowed only while fewer than _indexCount items are stored; with a capacity of
    /// zero or less nothing can ever be added.
    /// </summary>
    public bool CanAdd()
    {
        return InnerList != null && InnerList.Count < this._indexCount;
    }

    public bool TryAdd(KeyedItem dataItem)
    {
        try
        {
            if (CanAdd())
            {
                int index = dataItem.GetIndex();
                string indexString = dataItem.GetIndexString();

                // When the item's own index is already taken, scan upward from 0 and keep the
                // first index no stored item uses; with items 0, 1 and 3 present, a new item
                // asking for 1 gets 2.
                if (this.ContainsId(index))
                {
                    for (index = 0; index < this._indexCount; index++)
                    {
                        if (this.ContainsId(index)) continue;
                        else break;
                    }
                }

                if (String.IsNullOrEmpty(indexString))
                {
                    indexString = (index + 1).ToString(this._indexStringFormat);
                }

                if (this.ContainsName(indexString))
                {
                    for (int i = 1; i <= this._indexCount; i++)
                    {
                        indexString = i.ToString(this._indexStringFormat);
                        if (this.ContainsName(indexString)) continue;
                        else break;
                    }
                }

                // The passed item itself is changed: its index becomes the chosen one and its name
                // is regenerated as index plus one in the list format, so index 2 with format "00"
                // is named "03".
                dataItem.SetIndex(index);
                dataItem.SetIndexString((index + 1).ToString(this._indexStringFormat));

                InnerList.Add(dataItem);
            
                return true;
            }
        }
        catch
        {
        }

        // Reached when the list is full or when any step above threw; the exception is swallowed,
        // so callers only see false.
        return false;
    }

    public bool ContainsName(string indexString)
    {
        foreach (KeyedItem dataItem in InnerList)
        {
            if (dataItem.GetIndexString().Equals(indexString)) return true;
        }

        return false;
    }

    public bool ContainsId(int index)
    {
        foreach (KeyedItem dataItem in InnerList)
        {
            if (dataItem.GetIndex().Equals(index)) return true;
        }

        return false;
    }

    public KeyedItem FindByName(string indexString)
    {
        foreach (KeyedItem dataItem in InnerList)
        {
            if (dataItem.GetIndexString().Equals(indexString))
            {
                return dataItem;
            }
        }

        return null;
    }

    public KeyedItem FindById(int index)
    {
        foreach (KeyedItem dataItem in InnerList)
        {
            if (dataItem.GetIndex().Equals(index))
            {
                return dataItem;
            }
        }

        return null;
    }

    public List<KeyedItem> GetItems()
    {
        List<KeyedItem> dataItemList = new List<KeyedItem>();

        foreach (KeyedItem dataItem in InnerList)
        {
            dataItemList.Add(dataItem);
        }

        return dataItemList;
    }

    public List<KeyValuePair<int, string>> GetKeyValues(bool isAllReturn)
    {
        List<KeyValuePair<int, string>> source = new List<KeyValuePair<int, string>>();

        if (isAllReturn)
        {
            // With isAllReturn the listing starts with an extra entry keyed 255 whose text comes
            // from the localized string table, ahead of the stored items.
            source.Add(new KeyValuePair<int, string>(255, Strings.GetText(1824)));
        }

        foreach (KeyedItem dataItem in InnerList)
        {
            source.Add(new KeyValuePair<int, string>(dataItem.GetIndex(), dataItem.GetIndexString()));
        }

        return source;
    }

    public bool HasId(int id)
    {
        foreach (KeyedItem dataItem in InnerList)
        {
            if (dataItem.GetIndex() != id) continue;
            else return true;
        }

        return false;
    }

    public void SortItems()
    {
        // ArrayList.Sort uses the default comparer, so stored items must implement IComparable;
        // the guard skips the call for zero or one item.
        if (this.Count > 1) 
            InnerList.Sort();
    }

    public void RemoveItem(KeyedItem dataItem)
    {
        InnerList.Remove(dataItem);
    }
}

internal sealed class ArrayValue2 : DataValue
{
    /// <summary>
    /// Shared, not copied: every clone or assigned copy holds the same array reference.
    /// </summary>
    private Array _array; 
    /// <summary>
    /// One subscript per array dimension; Array.GetValue and SetValue throw if its length does not
    /// match the array's rank.
    /// </summary>
    private int[] _indices;

    public Array GetElements()
    {
        return this._array;
    }

    public void SetElements(Array array)
    {
        this._array = array;
    }

    public int[] GetIndices()
    {
        return this._indices;
    }

    public void SetIndices(int[] indices)
    {
        this._indices = indices;
    }

    public override object _DataValue
    {
        get
        {
            // Reads the single cell addressed by the index vector, e.g. indices {1, 2} on a
            // two-dimensional array return element [1, 2].
            return this.GetElements().GetValue(GetIndices());
        }

        set
        {
            this.GetElements().SetValue(value, GetIndices());
        }
    }

    public override ValueBase Clone()
    {
        // Shallow copy: the new value points at the same array and the same index array, so
        // writing through either one changes the same cell.
        ArrayValue2 copy = new ArrayValue2();
        copy.SetElements(this.GetElements());
        copy.SetIndices(this.GetIndices());
        copy.SetCaption(this.GetCaption());
        copy.SetTag(this.GetTag());

        return copy;
    }

    public override ValueKind _Type
    {
        get { return ValueKind.ArrayElement; }
    }

    public override ValueBase Assign(ValueBase source)
    {
        // The tag is copied before the kind check, so a source of another kind still overwrites
        // the tag before the exception is thrown.
        this.SetTag(source.GetTag());
        if (source._Type == ValueKind.ArrayElement)
        {
            ArrayValue2 other = (ArrayValue2)source;

            this.SetElements(other.GetElements());
            this.SetIndices(other.GetIndices());
            this.SetCaption(other.GetCaption());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    public override bool IsEqualTo(DataValue rightItem)
    {
        // The cast throws InvalidCastException for any other DataValue kind; arrays compare by
        // reference, so values over distinct arrays with equal contents are not equal.
        ArrayValue2 right = (ArrayValue2)rightItem;

        return this.GetElements() == right.GetElements() &&
               ValueComparer.EqualWith(this.GetIndices(), right.GetIndices());
    }
}
