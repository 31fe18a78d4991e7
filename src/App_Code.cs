/*
 * Two name- and id-keyed lists built on CollectionBase. ItemCollection holds Context items for an
 * ItemOwner host: free numbers and names come from the host's NamingPolicy, while free ids come
 * from scanning the collection itself. Add repairs each incoming item's number, id and name
 * according to whether a policy exists and whether the item shares it, then links the item back to
 * this collection. CappedCollection holds Folder entries up to a fixed capacity, resolves id and
 * name clashes itself, and hands itself to each Folder it accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable

public sealed class ItemCollection : CollectionBase
{
    private ItemOwner host;

    /// <summary>
    /// A host is required up front, so a null owner throws ArgumentNullException before any state
    /// is set.
    /// </summary>
    public ItemCollection(ItemOwner owner)
    {
        if (owner != null)
        {
            SetHost(owner);
        }
        else
        {
            throw new ArgumentNullException();
        }
    }

    public ItemOwner Host()
    {
        return host;
    }

    public void SetHost(ItemOwner owner) => host = owner;

    /// <summary>
    /// Returns null when there is no host; callers below treat a null policy as unnumbered mode.
    /// </summary>
    public NamingPolicy GetPolicy()
    {
        if (Host() == null)
        {
            return null;
        }
        return Host().Policy();
    }

    /// <summary>
    /// The indexer matches Context.Number(), not list position, so this[2] can return an item
    /// stored anywhere in the list, or null.
    /// </summary>
    public Context this[int number]
    {
        get
        {
            return FindByNumber(number);
        }
    }

    public Context GetByName(string name)
    {
        return FindByName(name);
    }

    /// <summary>
    /// Without a policy this returns a bare Context with no number, id or name; if the host
    /// refuses, it returns null. In both cases the item is only built, not added. Example: if the
    /// first free index is 2 and the number format is "00", the name is "03", made unique if the
    /// policy already uses it.
    /// </summary>
    public Context CreateItem()
    {
        if (Host() == null || Host().Policy() == null)
        {
            return new Context();
        }
        if (Host().CanAdd())
        {
            Context result = new Context();
            result.SetNumber(FirstFreeIndex());
            result.SetId(FirstFreeId());
            string name = (result.Number() + 1).ToString(Host().Policy().NumberFormat());
            if (GetPolicy().NameInUse(name))
            {
                result.SetName(MakeUniqueName(name));
            }
            else
            {
                result.SetName(name);
            }
            return result;
        }
        return null;
    }

    /// <summary>
    /// Asks the policy, not the list, which indexes are taken; if all IndexCount() slots are used
    /// it falls back to 0.
    /// </summary>
    public int FirstFreeIndex()
    {
        for (int i = 0; i < Host().Policy().IndexCount(); i++)
        {
            if (!GetPolicy().IndexInUse(i))
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Scanning starts at 1, so id 0 is never issued; Add relies on this by treating id 0 as
    /// unassigned. Returns 0 when ids 1 to MaxId() are all present.
    /// </summary>
    public int FirstFreeId()
    {
        for (int i = 1; i <= Host().Policy().MaxId(); i++)
        {
            if (!ContainsId(i))
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// The base name is passed to Strings.Truncate with Limits.MaxNameLength minus the suffix
    /// length, making room for the suffix. The counter keeps rising until the policy reports a name
    /// free.
    /// </summary>
    public string MakeUniqueName(string baseName)
    {
        int counter = 1;
        while (true)
        {
            string suffix = StringTable.Get(-531578762) + counter.ToString();
            string name = Strings.Truncate(baseName, Limits.MaxNameLength - suffix.Length) + suffix;
            if (!GetPolicy().NameInUse(name))
            {
                return name;
            }
            counter++;
        }
    }

    public bool AddItem(object value)
    {
        Context item = value as Context;
        if (item == null)
        {
            return false;
        }
        return Add(item);
    }

    /// <summary>
    /// Returns true without changes when the item already belongs here. With no policy, the item is
    /// given number 0 and id Count + 1: with two items present, it gets id 3. With the same policy,
    /// only the id is reassigned and its number and name are kept.
    /// </summary>
    public bool Add(Context item)
    {
        if (item != null)
        {
            if (item.Collection() == this)
            {
                return true;
            }
            if (GetPolicy() == null)
            {
                item.Release();
                item.SetNumber(0);
                item.SetId(InnerList.Count + 1);
                item.SetCollection(this);
                InnerList.Add(item);
            }
            else if (item.Policy() == GetPolicy())
            {
                if (!Host().CanAdd())
                {
                    return false;
                }
                item.Release();
                item.SetId(FirstFreeId());
                item.SetCollection(this);
                InnerList.Add(item);
            }
            else if (Host().CanAdd() && GetPolicy().AcceptsForeign())
            {
                item.Release();
                if (GetPolicy().IndexInUse(item.Number()))
                {
                    item.SetNumber(FirstFreeIndex());
                }
                if (item.Id() == 0 || ContainsId(item.Id()))
                {
                    item.SetId(FirstFreeId());
                }
                if (string.IsNullOrEmpty(item.Name()))
                {
                    int number = item.Number() + 1;
                    item.SetName(number.ToString(Host().Policy().NumberFormat()));
                }
                if (GetPolicy().NameInUse(item.Name()))
                {
                    item.SetName(MakeUniqueName(item.Name()));
                }
                item.SetCollection(this);
                InnerList.Add(item);
            }
            else
            {
                return false;
            }
            return true;
        }
        return false;
    }

    public bool HasNumber(int number)
    {
        foreach (Context item in InnerList)
        {
            if (item.Number().Equals(number))
            {
                return true;
            }
        }
        return false;
    }

    public bool ContainsId(int id)
    {
        foreach (Context item in InnerList)
        {
            if (item.Id().Equals(id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Uses string.Equals, so matching is ordinal and case-sensitive. A Context whose Name() is
    /// null would throw here.
    /// </summary>
    public bool ContainsName(string name)
    {
        foreach (Context item in InnerList)
        {
            if (item.Name().Equals(name))
            {
                return true;
            }
        }
        return false;
    }

    public int IndexOfItem(Context item)
    {
        return InnerList.IndexOf(item);
    }

    private Context FindByNumber(int number)
    {
        foreach (Context item in InnerList)
        {
            if (item.Number().Equals(number))
            {
                return item;
            }
        }
        return null;
    }

    public Context GetById(int id)
    {
        foreach (Context item in InnerList)
        {
            if (item.Id().Equals(id))
            {
                return item;
            }
        }
        return null;
    }

    private Context FindByName(string name)
    {
        foreach (Context item in InnerList)
        {
            if (item.Name().Equals(name))
            {
                return item;
            }
        }
        return null;
    }

    public void SortByName()
    {
        if (Count <= 1)
        {
            return;
        }
        InnerList.Sort(new NameComparer());
    }

    public void SortById()
    {
        if (Count <= 1)
        {
            return;
        }
        InnerList.Sort(new IdComparer());
    }

    /// <summary>
    /// The argument is looked up by Number() through the indexer, and nothing is removed when there
    /// is no host.
    /// </summary>
    public void RemoveItemAt(int number)
    {
        Context item = this[number];
        if (item != null)
        {
            if (Host() != null)
            {
                Detach(item);
            }
        }
    }

    /// <summary>
    /// Clears the item's back-reference after removal, so Add will later treat it as coming from
    /// another collection.
    /// </summary>
    public void Detach(Context item)
    {
        if (item == null)
        {
            return;
        }
        InnerList.Remove(item);
        item.SetCollection(null);
    }

    /// <summary>
    /// The replacement goes to the end of the list, not into the old item's slot. A null item just
    /// skips the detach.
    /// </summary>
    public void Replace(Context item, Context replacement)
    {
        if (replacement == null)
        {
            return;
        }
        replacement.Release();
        Detach(item);
        replacement.SetCollection(this);
        InnerList.Add(replacement);
    }

    private sealed class NameComparer : IComparer
    {
        /// <summary>
        /// A non-Context or null entry sorts before a Context.
        /// </summary>
        public int Compare(object first, object second)
        {
            Context left = first as Context;
            Context right = second as Context;
            if (left != null && right != null)
            {
                return left.Name().CompareTo(right.Name());
            }
            if (left != null && right == null)
            {
                return 1;
            }
            return -1;
        }
    }

    private sealed class IdComparer : IComparer
    {
        /// <summary>
        /// Ties on id are broken by Number(), so items with equal ids keep a defined order.
        /// </summary>
        public int Compare(object first, object second)
        {
            Context left = first as Context;
            Context right = second as Context;
            if (left != null && right != null)
            {
                if (left.Id() == right.Id())
                {
                    return left.Number().CompareTo(right.Number());
                }
                return left.Id().CompareTo(right.Id());
            }
            if (left != null && right == null)
            {
                return 1;
            }
            return -1;
        }
    }
}

public sealed class CappedCollection : CollectionBase
{
    /// <summary>
    /// Passed to ToString for names generated from an id or a counter.
    /// </summary>
    private string numberFormat;

    private int capacity;

    private int firstNumber;

    public CappedCollection(string numberFormat, int capacity, int firstNumber)
    {
        this.numberFormat = numberFormat;
        this.capacity = capacity;
        this.firstNumber = firstNumber;
        InnerList.Clear();
    }

    /// <summary>
    /// Capacity counts entries, so a capacity of 0 accepts nothing.
    /// </summary>
    public bool HasRoom()
    {
        if (InnerList == null)
        {
            return false;
        }
        return InnerList.Count < capacity;
    }

    internal int GetFirstNumber()
    {
        return firstNumber;
    }

    /// <summary>
    /// Any exception is swallowed and reported as false.
    /// </summary>
    public bool TryAdd(Folder folder)
    {
        try
        {
            if (HasRoom())
            {
                int id = folder.ID;
                string name = folder.Name;
                // On an id clash, this scans from 0 upward for the first unused id. If ids 0 to
                // capacity-1 are all present, id ends at capacity.
                if (ContainsId(id))
                {
                    id = 0;
                    while (id < capacity)
                    {
                        if (!ContainsId(id))
                        {
                            break;
                        }
                        id++;
                    }
                }
                // An empty name is derived from the id: with format "D2", id 4 gives "05".
                if (string.IsNullOrEmpty(name))
                {
                    name = (id + 1).ToString(numberFormat);
                }
                // A clashing name is replaced by the first free formatted counter from 1 to
                // capacity. If every candidate is taken, the last one tried, the formatted
                // capacity, is used.
                if (ContainsName(name))
                {
                    for (int number = 1; number <= capacity; number++)
                    {
                        name = number.ToString(numberFormat);
                        if (!ContainsName(name))
                        {
                            break;
                        }
                    }
                }
                folder.ID = id;
                folder.Name = name;
                // The folder is linked to this collection before it is stored.
                folder.SetPolicy(this);
                InnerList.Add(folder);
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    public bool ContainsName(string name)
    {
        foreach (Folder item in InnerList)
        {
            if (item.Name.Equals(name))
            {
                return true;
            }
        }
        return false;
    }

    public bool ContainsId(int id)
    {
        foreach (Folder item in InnerList)
        {
            if (item.ID.Equals(id))
            {
                return true;
            }
        }
        return false;
    }

    public Folder FindByName(string name)
    {
        foreach (Folder item in InnerList)
        {
            if (item.Name.Equals(name))
            {
                return item;
            }
        }
        return null;
    }

    public Folder FindById(int id)
    {
        foreach (Folder item in InnerList)
        {
            if (item.ID.Equals(id))
            {
                return item;
            }
        }
        return null;
    }

    public List<Folder> ToList()
    {
        List<Folder> list = new List<Folder>();
        foreach (Folder item in InnerList)
        {
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Sorting uses ArrayList's default comparer, so the order comes from the Folder entries' own
    /// comparison.
    /// </summary>
    public void Sort()
    {
        if (Count <= 1)
        {
            return;
        }
        InnerList.Sort();
    }

    public void RemoveEntry(Folder folder)
    {
        InnerList.Remove(folder);
    }
}
