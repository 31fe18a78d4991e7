using System;
using System.Windows.Forms;

/// <summary>
/// The main window: the settings panel over the program's data, showing one record.
/// </summary>
internal sealed class MainForm : Form
{
    private DataContext context;
    private SettingsControl settingsControl;
    private SettingsRecord record;

    public MainForm()
    {
        context = new DataContext();
        settingsControl = new SettingsControl(ref context);
        settingsControl.Dock = DockStyle.Fill;
        record = new SettingsRecord("01");
        Text = Strings.GetText(0);
        ClientSize = settingsControl.Size;
        Controls.Add(settingsControl);
        Shown += new EventHandler(FormShown);
    }

    /// <summary>
    /// The panel draws a record only once its handle exists, so the record is handed over here.
    /// </summary>
    private void FormShown(object sender, EventArgs e)
    {
        settingsControl.SetRecord(record);
    }
}
