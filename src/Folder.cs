/*
 * Keeps an ascending list of distinct integers with a numeric id and a name, and orders folders by
 * name. An optional CappedCollection attached through SetPolicy caps how many items AddItem
 * accepts, via its GetFirstNumber, and makes TrySetName refuse names it already contains; with no
 * policy set, both checks pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public sealed class Folder:IComparable
{
    private List<int> items;
    private int id;
    private string name;
    private CappedCollection policy;
    public Folder()
    {
        ID = 0;
        Name = null;
        this.items = new List<int>();
    }
    internal static int MaxCapacity()
    {
        return ushort.MaxValue;
    }
    /// <summary>
    /// Returns true when no policy is set; otherwise only while the count is below the policy's
    /// GetFirstNumber, so with a limit of 3 and three items held it returns false.
    /// </summary>
    internal bool HasRoom()
    {
        if (this.GetPolicy() != null)
        {
            if (this.items == null || this.items.Count < this.GetPolicy().GetFirstNumber())
            {
                return true;
            }
            return false;
        }
        return true;
    }
    public int ID
    {
        get
        {
            return this.id;
        }
        set
        {
            this.id = value;
        }
    }
    public string Name
    {
        get
        {
            return this.name;
        }
        set
        {
            this.name = value;
        }
    }
    internal CappedCollection GetPolicy()
    {
        return this.policy;
    }
    internal void SetPolicy(CappedCollection value)
    {
        this.policy = value;
    }
    internal int ItemCount()
    {
        return this.items.Count;
    }
    internal int this[int index]
    {
        get
        {
            if (index < 0 || index >= this.items.Count)
            {
                throw new IndexOutOfRangeException();
            }
            return this.items[index];
        }
        set
        {
            if (index < 0 || index >= this.items.Count)
            {
                throw new IndexOutOfRangeException();
            }
            this.items[index] = value;
        }
    }
    public void AddItem(int item)
    {
        // Duplicates and items past the cap are dropped silently, with no error or return value.
        if (this.HasRoom() && !this.items.Contains(item))
        {
            this.items.Add(item);
            // Re-sorting after each add keeps the list ascending, so adding 3 to [1, 5] gives [1,
            // 3, 5].
            this.items.Sort();
        }
    }
    public bool TrySetName(string newName)
    {
        if (this.GetPolicy() != null)
        {
            if (!this.GetPolicy().ContainsName(newName))
            {
                this.Name = newName;
                return true;
            }
            return false;
        }
        this.Name = newName;
        return true;
    }
    public bool RemoveItem(int item)
    {
        // Returns false when the item is not held.
        return this.items.Remove(item);
    }
    public void ClearItems()
    {
        this.items.Clear();
    }
    public int CompareTo(object obj)
    {
        Folder other = obj as Folder;
        // A null or non-Folder argument makes this folder sort after it.
        if (other == null)
        {
            return 1;
        }
        // A null Name, as after construction, sorts before every other name.
        return string.Compare(this.Name, other.Name);
    }
}
