/// <summary>
/// Owns one ItemCollection under a naming policy, which may be null, and holds at most
/// capacity items.
/// </summary>
public sealed class ItemOwner
{
    private NamingPolicy policy;
    private int capacity;
    private ItemCollection items;

    public ItemOwner(NamingPolicy policy, int capacity)
    {
        this.policy = policy;
        this.capacity = capacity;
        items = new ItemCollection(this);
        if (policy != null)
        {
            policy.Register(items);
        }
    }

    public NamingPolicy Policy()
    {
        return policy;
    }

    public ItemCollection Items()
    {
        return items;
    }

    public bool CanAdd()
    {
        return items.Count < capacity;
    }
}
