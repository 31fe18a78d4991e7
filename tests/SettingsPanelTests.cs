/*
 * Each test puts a SettingsControl in a shown Form and checks two things: a record's name and
 * value reach the panel's label and number box, and edits reach the record once focus moves to
 * another control. Application.DoEvents follows each Show and focus change so the queued window
 * messages are handled before the asserts run. A recursive Find helper locates nested controls.
 * The last two tests use ExNumericUpDown alone, covering its end texts and step snapping.
 */
using System.Linq;
using System.Windows.Forms;
using BFDX.Windows.Forms;
using Xunit;

public class SettingsPanelTests
{
    /// <summary>
    /// Searches depth-first in Controls order, checking each child before its descendants, and
    /// returns the first control of type T, or null when none exists under parent.
    /// </summary>
    private static T Find<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            T found = child as T ?? Find<T>(child);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    [Fact]
    public void LoadsARecordAndWritesEditsBackWhenFocusLeaves()
    {
        DataContext context = new DataContext();
        SettingsRecord record = new SettingsRecord("07");
        record.Value(100);
        using (Form form = new Form())
        {
            SettingsControl panel = new SettingsControl(ref context);
            // A second focusable control, so focus can leave the panel and trigger the write-back.
            TextBox other = new TextBox();
            other.Dock = DockStyle.Bottom;
            form.Controls.Add(panel);
            form.Controls.Add(other);
            form.Show();
            // Lets the form and panel finish loading before a record is set.
            Application.DoEvents();
            panel.SetRecord(record);
            ExNumericUpDown valueBox = Find<ExNumericUpDown>(panel);
            CheckBox optionBox = Find<CheckBox>(panel);
            // Single throws unless the panel holds exactly one direct Label.
            Assert.Equal("07", panel.Controls.OfType<Label>().Single().Text);
            Assert.Equal(100m, valueBox.Value);
            Assert.False(Find<ComboBox>(panel).Visible);

            valueBox.Focus();
            Application.DoEvents();
            // The value is typed as text; the record is expected to receive 240 only after focus
            // leaves.
            valueBox.Text = "240";
            optionBox.Checked = true;
            other.Focus();
            Application.DoEvents();

            Assert.Equal(240, record.Value());
            Assert.True(record.Option());
        }
    }

    [Fact]
    public void ARecordSetBeforeTheHandleExistsIsDrawnOnLoad()
    {
        DataContext context = new DataContext();
        SettingsRecord record = new SettingsRecord("07");
        record.Value(500);
        using (Form form = new Form())
        {
            SettingsControl panel = new SettingsControl(ref context);
            TextBox other = new TextBox();
            form.Controls.Add(other);
            // The panel has no parent yet, so GetRecord returns the record at once while the box
            // and label still show their defaults: 100 and a label other than "07".
            panel.SetRecord(record);
            Assert.Same(record, panel.GetRecord());
            Assert.Equal(100m, Find<ExNumericUpDown>(panel).Value);
            Assert.NotEqual("07", panel.Controls.OfType<Label>().Single().Text);

            // Adding the panel to a shown form lets its load step draw the stored record, 500 and
            // "07".
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            Assert.Equal(500m, Find<ExNumericUpDown>(panel).Value);
            Assert.Equal("07", panel.Controls.OfType<Label>().Single().Text);
            // Focusing in and out with no edit must write the unchanged 500 back.
            Find<ExNumericUpDown>(panel).Focus();
            Application.DoEvents();
            other.Focus();
            Application.DoEvents();
            Assert.Equal(500, record.Value());
        }
    }

    [Fact]
    public void ValueBoxShowsItsTextsAtMinimumAndMaximum()
    {
        using (ExNumericUpDown box = new ExNumericUpDown())
        {
            // Minimum keeps NumericUpDown's default of 0, so 0 and 100 are the two ends that get
            // texts.
            box.Maximum = 100;
            box.MinimumText = "Off";
            box.MaximumText = "Full";
            box.Value = 20;
            Assert.Equal("20", box.Text);
            box.Value = 0;
            Assert.Equal("Off", box.Text);
            box.Value = 100;
            Assert.Equal("Full", box.Text);
        }
    }

    [Fact]
    public void ArithmeticKeepsValuesOnTheSteps()
    {
        using (ExNumericUpDown box = new ExNumericUpDown())
        {
            box.Minimum = 10;
            box.Maximum = 95;
            box.Increment = 20;
            box.Value = 45;
            Assert.Equal(45m, box.Value);
            // With Arithmetic on, values snap to the nearest step counted from Minimum: 10, 30,
            // 50, 70, 90. 65 is 2.75 steps above 10 and becomes 70; 95 is 4.25 steps and becomes
            // 90, even though it equals Maximum.
            box.Arithmetic = true;
            box.Value = 65;
            Assert.Equal(70m, box.Value);
            box.Value = 95;
            Assert.Equal(90m, box.Value);
        }
    }
}
