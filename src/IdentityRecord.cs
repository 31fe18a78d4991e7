/*
 * Pairs a numeric ID with a name, both set once by the constructor.
 */
using BFDX.IO;
using BFDX.PO.UIText;

public sealed class IdentityRecord
{
    public IdentityRecord(int id, string name)
    {
        this.ID = id;
        this.Name = name;
    }

    /// <summary>
    /// Static and writable, starting at 255.
    /// </summary>
    public static int MaxCount = 0xff;

    public int ID
    {
        get;
        private set;
    }

    public string Name
    {
        get;
        private set;
    }
}
