/// <summary>
/// One settings record as the panel edits it: its name, a choice, a value and an option.
/// </summary>
public sealed class SettingsRecord
{
    private string name;
    private int choice;
    private int value;
    private bool option;

    public SettingsRecord(string name)
    {
        this.name = name;
    }

    public string Name()
    {
        return name;
    }

    public int Choice()
    {
        return choice;
    }

    public void Choice(int value)
    {
        choice = value;
    }

    public int Value()
    {
        return value;
    }

    public void Value(int value)
    {
        this.value = value;
    }

    public bool Option()
    {
        return option;
    }

    public void Option(bool value)
    {
        option = value;
    }
}
