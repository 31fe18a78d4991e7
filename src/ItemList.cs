/*
 * Holds a capped number of CodeItem entries under a list name and gives each entry a slot number.
 * Add is the checked way in: it rejects null or a full list, moves a clashing slot to a free one,
 * fills a missing code with the list name and sets this list as the item's owner. Lookups by slot,
 * code or name scan the entries in order and return the first match or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public sealed class ItemList : CollectionBase
{
    private string name;
    private int maxCount;
    public ItemList(string name, int maxCount)
    {
        this.SetName(name);
        this.SetMaxCount(maxCount);
    }

    public string GetName()
    {
        return this.name;
    }

    protected void SetName(string value)
    {
        this.name = value;
    }

    public int GetMaxCount()
    {
        return this.maxCount;
    }
    protected void SetMaxCount(int value)
    {
        this.maxCount = value;
    }

    /// <summary>
    /// Returns true only while the count is below the cap, so with a cap of zero or less Add always
    /// fails.
    /// </summary>
    public bool HasRoom()
    {
        if ((base.InnerList != null))
        {
            if (base.InnerList.Count < this.GetMaxCount())
            {
                return true;
            }
        }

        return false;
    }
    public int GetItemCount()
    {
        if ((base.InnerList != null))
        {
            return base.InnerList.Count;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Returns false instead of throwing: a null item, a full list or any exception in the steps
    /// below all end in false. The item is appended only in the last step.
    /// </summary>
    public bool Add(CodeItem item)
    {
        int slot;

        try
        {
            if (item == null)
            {
                return false;
            }

            if (!this.HasRoom())
            {
                return false;
            }

            slot = item.GetSlot();

            string name = item.GetName();
            string code = item.GetCode();

            // A clashing slot is replaced, not rejected: with slots 0 and 1 taken, an item that
            // asks for slot 1 gets slot 2.
            if (this.HasSlot(slot))
            {
                slot = this.FindFreeSlot();
            }

            if (string.IsNullOrEmpty(code))
            {
                code = this.GetName();
            }

            item.SetSlot(slot);

            item.SetName(name);
            item.SetCode(code);

            item.SetOwner(this);

            base.InnerList.Add(item);

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Counts up from 0 and returns the first slot that no item holds, e.g. 2 when slots 0, 1 and 3
    /// are taken. The loop stops at CodeItem.GetMaxSlot(), so that value comes back once every
    /// lower slot is in use.
    /// </summary>
    public int FindFreeSlot()
    {
        int slot = 0;
        while (this.HasSlot(slot) && slot < CodeItem.GetMaxSlot())
        {
            slot = slot + 1;
        }
        return slot;
    }

    public bool HasSlot(int slot)
    {
        foreach (CodeItem item in base.InnerList)
        {
            if (item.GetSlot().Equals(slot))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Compares names with ==, a case-sensitive ordinal match.
    /// </summary>
    public bool ContainsName(string name)
    {
        foreach (CodeItem item in base.InnerList)
        {
            if (item.GetName() == name)
            {
                return true;
            }
        }
        return false;
    }

    public bool ContainsCode(string code)
    {
        foreach (CodeItem item in base.InnerList)
        {
            if (item.GetCode().Equals(code))
            {
                return true;
            }
        }
        return false;
    }

    public CodeItem GetBySlot(int slot)
    {
        foreach (CodeItem item in base.InnerList)
        {
            if (item.GetSlot().Equals(slot))
            {
                return item;
            }

        }
        return null;
    }
    public CodeItem GetByCode(string code)
    {
        foreach (CodeItem item in base.InnerList)
        {
            if (item.GetCode().Equals(code))
            {
                return item;
            }
        }
        return null;
    }

    public CodeItem GetByName(string name)
    {
        foreach (CodeItem item in base.InnerList)
        {
            if (item.GetName() == name)
            {
                return item;
            }
        }
        return null;
    }

    public int CountEnabled()
    {
        int totalcount = 0;

        foreach (CodeItem item in base.InnerList)
        {

            if (item.IsEnabled() == true)
            {
                totalcount = totalcount + 1;
            }

        }
        return totalcount;

    }

    /// <summary>
    /// ArrayList.Sort without a comparer orders the items by CodeItem's own IComparable
    /// implementation.
    /// </summary>
    public void SortItems()
    {
        if (this.GetItemCount() > 1)
        {
            base.InnerList.Sort();
        }
    }

    public void RemoveItem(CodeItem item)
    {
        if (item != null)
        {
            base.InnerList.Remove(item);
        }
    }

    /// <summary>
    /// Copies the references into a new List, so adding to or removing from that list leaves this
    /// collection unchanged.
    /// </summary>
    public List<CodeItem> ToList()
    {
        List<CodeItem> list = new List<CodeItem>();
        foreach (CodeItem item in base.InnerList)
        {
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Orders items by code with string.CompareTo, and a null item sorts before a non-null one.
    /// </summary>
    private sealed class CodeComparer : IComparer<CodeItem>
    {
        public int Compare(CodeItem first, CodeItem second)
        {
            if (first != null && second != null)
            {
                return first.GetCode().CompareTo(second.GetCode());
            }
            if (first != null && second == null)
            {
                return 1;
            }
            return -1;
        }
    }
}
