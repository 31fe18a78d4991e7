/// <summary>
/// An item of an ItemCollection: a number, an id and a name, and the collection it is in.
/// </summary>
public sealed class Context
{
    private int number;
    private int id;
    private string name;
    private ItemCollection collection;

    /// <summary>
    /// The reserved ids are below 1, so they never clash with a real id.
    /// </summary>
    public static int FirstSharedId()
    {
        return -1;
    }

    public static int SecondSharedId()
    {
        return -2;
    }

    public static int ThirdSharedId()
    {
        return -3;
    }

    public static int GetDefaultId()
    {
        return SecondSharedId();
    }

    public int Number()
    {
        return number;
    }

    public void SetNumber(int value)
    {
        number = value;
    }

    public int Id()
    {
        return id;
    }

    public void SetId(int value)
    {
        id = value;
    }

    public string Name()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public ItemCollection Collection()
    {
        return collection;
    }

    public void SetCollection(ItemCollection value)
    {
        collection = value;
    }

    public NamingPolicy Policy()
    {
        if (collection == null)
        {
            return null;
        }
        return collection.GetPolicy();
    }

    public void Release()
    {
        if (collection != null)
        {
            collection.Detach(this);
        }
    }
}
