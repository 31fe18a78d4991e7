/// <summary>
/// A command definition: its name, the code character with its number, a description and the
/// functions it takes part in.
/// </summary>
public abstract class CommandBase
{
    public string Name { get; set; }

    public int CodeNumber { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }

    public bool GPSFunction { get; set; }

    public bool RecordFunction { get; set; }

    public bool UpendFunction { get; set; }

    public bool WorkAloneFunction { get; set; }
}
