using System.Collections.Generic;

/// <summary>
/// The naming rules that a set of collections share: the number format for names, how many
/// numbers there are, the highest id, and whether items from elsewhere are taken in. Names and
/// numbers are checked across every collection under the policy.
/// </summary>
public sealed class NamingPolicy
{
    private string numberFormat;
    private int indexCount;
    private int maxId;
    private bool acceptsForeign;
    private List<ItemCollection> collections = new List<ItemCollection>();

    public NamingPolicy(string numberFormat, int indexCount, int maxId, bool acceptsForeign)
    {
        this.numberFormat = numberFormat;
        this.indexCount = indexCount;
        this.maxId = maxId;
        this.acceptsForeign = acceptsForeign;
    }

    public string NumberFormat()
    {
        return numberFormat;
    }

    public int IndexCount()
    {
        return indexCount;
    }

    public int MaxId()
    {
        return maxId;
    }

    public bool AcceptsForeign()
    {
        return acceptsForeign;
    }

    public void Register(ItemCollection collection)
    {
        collections.Add(collection);
    }

    public bool NameInUse(string name)
    {
        foreach (ItemCollection collection in collections)
        {
            if (collection.ContainsName(name))
            {
                return true;
            }
        }
        return false;
    }

    public bool IndexInUse(int number)
    {
        foreach (ItemCollection collection in collections)
        {
            if (collection.HasNumber(number))
            {
                return true;
            }
        }
        return false;
    }
}
