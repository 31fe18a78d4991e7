/*
 * A named entry that keeps a list of integer ids plus flags and numeric settings, and may belong
 * to a NumberedCollection owner. With an owner, the owner's GetStartingNumber caps how many ids
 * AddId accepts, and TrySetName refuses names the owner already contains. Without an owner there
 * is no id cap and any name is accepted. Entries sort by Name through CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public sealed class NamedEntry : IComparable
{

    private List<int> ids;
    private int id;
    private string name;
    private NumberedCollection owner;
    private bool active;
    private bool visible;
    private int score;
    private int priority;
    private int level;
    private int weight;
    private int capacity;

    /// <summary>
    /// Each new entry starts with one id from Context.GetDefaultId, and that id already counts
    /// toward an owner's cap.
    /// </summary>
    public NamedEntry()
    {
        ID = 0;
        Name = null;
        SetActive(true);
        SetVisible(true);
        SetScore(NamedId.GetFirst().ID);
        SetPriority(NamedId.GetFirst().ID);
        SetLevel(0);
        SetWeight(NamedId.GetSecond().ID);
        SetCapacity(2000);
        ids = new List<int>();
        ids.Add(Context.GetDefaultId());
    }

    internal static int MaxNameLength()
    {
        return 255;
    }

    /// <summary>
    /// An owned entry may add ids only while it holds fewer than the owner's GetStartingNumber.
    /// With a starting number of 3, an entry holding 2 ids can take one more, while one holding 3
    /// cannot.
    /// </summary>
    internal bool CanAddId()
    {
        if (Owner() != null)
        {
            if (ids == null)
            {
                return false;
            }

            if (ids.Count < Owner().GetStartingNumber())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return true;
        }
    }

    public int ID
    {
        get { return id; }
        set { id = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    internal NumberedCollection Owner()
    {
        return owner;
    }

    internal void SetOwner(NumberedCollection value)
    {
        owner = value;
    }

    internal bool IsActive()
    {
        return active;
    }

    internal void SetActive(bool value)
    {
        active = value;
    }

    internal bool IsVisible()
    {
        return visible;
    }

    internal void SetVisible(bool value)
    {
        visible = value;
    }

    internal int Score()
    {
        return score;
    }

    internal void SetScore(int value)
    {
        score = value;
    }

    internal int Priority()
    {
        return priority;
    }

    internal void SetPriority(int value)
    {
        priority = value;
    }

    internal int Level()
    {
        return level;
    }

    internal void SetLevel(int value)
    {
        level = value;
    }

    internal int Weight()
    {
        return weight;
    }

    internal void SetWeight(int value)
    {
        weight = value;
    }

    internal int Capacity()
    {
        return capacity;
    }

    internal void SetCapacity(int value)
    {
        capacity = value;
    }

    internal int IdCount()
    {
        return ids.Count;
    }

    /// <summary>
    /// IndexerName exposes this indexer as Id instead of Item. Its setter replaces an element
    /// directly, skipping the duplicate and cap checks that AddId applies.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Id")]
    internal int this[int index]
    {
        get
        {
            return ids[index];
        }
        set
        {
            ids[index] = value;
        }
    }

    /// <summary>
    /// Silently does nothing when the value is already present or the owner's cap is reached.
    /// </summary>
    public void AddId(int value)
    {
        if (CanAddId() && !ids.Contains(value))
        {
            ids.Add(value);
        }
    }

    public bool ContainsId(int value)
    {
        for (int i = 0; i < ids.Count; i++)
        {
            if (ids[i] == value)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only this method consults the owner; assigning Name directly skips the uniqueness check.
    /// </summary>
    public bool TrySetName(string value)
    {
        if (Owner() != null)
        {
            if (!Owner().ContainsName(value))
            {
                Name = value;
                return true;
            }
            return false;
        }
        else
        {
            Name = value;
            return true;
        }
    }

    public bool RemoveId(int value)
    {
        return ids.Remove(value);
    }

    /// <summary>
    /// This also drops the constructor's default id, so the count toward the owner's cap restarts
    /// at zero.
    /// </summary>
    public void ClearIds()
    {
        ids.Clear();
    }

    public int CompareTo(object obj)
    {
        // A null argument also fails the as cast and returns 1. Names are compared by
        // string.Compare using current-culture rules.
        NamedEntry other = obj as NamedEntry;
        if (other != null)
        {
            // A null Name sorts before every other name; a non-entry argument sorts before this one.
            return string.Compare(Name, other.Name);
        }
        else
        {
            return 1;
        }
    }
}
