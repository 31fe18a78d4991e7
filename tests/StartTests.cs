/*
 * Checks that MainForm takes its title from string 0 and holds one docked SettingsControl whose
 * record appears only after the form is shown. It also checks the code and function flags of two
 * command classes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void MainFormIsTitledWithStringZeroAndHoldsThePanel()
    {
        using (MainForm form = new MainForm())
        {
            Assert.Equal("Radio Settings", form.Text);
            Assert.Equal(Strings.GetText(0), form.Text);
            SettingsControl panel = form.Controls.OfType<SettingsControl>().Single();
            Assert.Equal(DockStyle.Fill, panel.Dock);
            // No record is loaded until the form is shown; showing it loads record "01".
            Assert.Null(panel.GetRecord());
            form.Show();
            Application.DoEvents();
            Assert.Equal("01", panel.GetRecord().Name());
        }
    }

    [Fact]
    public void CommandDefinitionsTakeTheirCodeFromTheCodeNumber()
    {
        CodeOption option = new CodeOption();
        Assert.Equal("?", option.Code);
        Assert.True(option.GPSFunction && option.RecordFunction && option.UpendFunction && option.WorkAloneFunction);

        // Unlike CodeOption, CodeDefinition has its GPS function off while the other three stay
        // on.
        CodeDefinition definition = new CodeDefinition();
        Assert.Equal(">", definition.Code);
        Assert.False(definition.GPSFunction);
        Assert.True(definition.RecordFunction && definition.UpendFunction && definition.WorkAloneFunction);
    }
}
