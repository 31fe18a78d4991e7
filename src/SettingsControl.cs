/*
 * Shows and edits one SettingsRecord through a combo box, a numeric up-down and a check box under
 * a title label. The feature flags of the model's options, taken when the control is built, decide
 * which of the three editors appear. Load sets the labels and then the values, SetRecord reloads
 * the values for a new record, and Validated writes the shown editors' values back into the
 * record. Both refresh methods move to the UI thread and do nothing until the handle exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BFDX.Windows.Forms;

public sealed class SettingsControl : UserControl
{
    DataContext context;
    SettingsRecord record;
    FeatureSet options;
    List<KeyValuePair<int, string>> choices;
    IContainer components;
    Label comboLabel;
    TableLayoutPanel layoutPanel;
    ExNumericUpDown valueUpDown;
    Label valueLabel;
    ComboBox valueComboBox;
    Label titleLabel;
    CheckBox optionCheckBox;

    /// <summary>
    /// The context is kept so each refresh can rebuild the combo box list from the current model.
    /// </summary>
    internal SettingsControl(ref DataContext target)
    {
        choices = new List<KeyValuePair<int, string>>();
        context = target;
        options = target.Model().Options();
        InitializeComponent();
    }

    public SettingsRecord GetRecord()
    {
        return record;
    }

    public void SetRecord(SettingsRecord value)
    {
        record = value;
        RefreshNumber();
    }

    private void ControlLoad(object sender, EventArgs e)
    {
        RefreshTitle();
        RefreshNumber();
    }

    private void ControlValidated(object sender, EventArgs e)
    {
        ApplySettings();
    }

    /// <summary>
    /// Clicking empty space on the panel selects the panel, taking focus from whichever editor had
    /// it.
    /// </summary>
    private void LayoutPanelClick(object sender, EventArgs e)
    {
        var panel = sender as TableLayoutPanel;
        if (panel != null) {
            panel.Select();
        }
    }

    private void RefreshTitle()
    {
        // Re-runs itself on the UI thread when called from another thread, because child controls
        // may only be touched there.
        if (InvokeRequired) {
            Invoke(new MethodInvoker(RefreshTitle)); return;
        }
        if (IsHandleCreated) {
            layoutPanel.SuspendLayout();
            SuspendLayout();
            // Each editor and its label show only when its feature flag is set, but texts and
            // bindings are assigned even for hidden ones.
            var hasChoice = options.IsFeatureOne();
            valueComboBox.Visible = hasChoice;
            comboLabel.Visible = hasChoice;
            comboLabel.Text = Strings.GetText(6464);
            valueLabel.Visible = valueUpDown.Visible =
                options.IsFeatureTwo();
            valueUpDown.MinimumText = Strings.GetText(3659);
            valueLabel.Text = Strings.GetText(6473);
            optionCheckBox.Visible = options.IsFeatureThree();
            optionCheckBox.Text = Strings.GetText(3617);
            valueComboBox.ValueMember = StringTable.Get(-531574312);
            valueComboBox.DisplayMember = StringTable.Get(-531574318);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    private void RefreshNumber()
    {
        if (InvokeRequired) {
            Invoke(new MethodInvoker(RefreshNumber)); return;
        }
        // Without a handle the controls keep their old values until Load calls this again.
        if (IsHandleCreated) {
            if (record != null) {
                titleLabel.Text = record.Name();
                // The list is rebuilt on every refresh so it follows the current model items.
                valueComboBox.DataSource = context.Model().Items().BuildOptions(false, false);
                if (options.IsFeatureOne()) {
                    valueComboBox.SelectedValue = record.Choice();
                    // When the stored choice matches no item, the first item is selected rather
                    // than leaving the box blank.
                    if (valueComboBox.SelectedValue == null &&
                        valueComboBox.Items.Count > 0) {
                        valueComboBox.SelectedIndex = 0;
                    }
                }
                if (options.IsFeatureTwo()) {
                    valueUpDown.Value = record.Value();
                }
                if (options.IsFeatureThree()) {
                    optionCheckBox.Checked = record.Option();
                }
            }
        }
    }

    private void ApplySettings()
    {
        if (record != null) {
            // A null selection, as with an empty list, leaves the stored choice as it was, and
            // only editors whose feature is on are written back.
            if (options.IsFeatureOne() && valueComboBox.SelectedValue != null) {
                record.Choice((int)valueComboBox.SelectedValue);
            }
            if (options.IsFeatureTwo()) {
                // The cast truncates the decimal toward zero, so 120.7 becomes 120.
                record.Value((int)valueUpDown.Value);
            }
            if (options.IsFeatureThree()) {
                record.Option(optionCheckBox.Checked);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so here it stays null and only the base
        // disposal runs.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a four-column, five-row grid. The outer columns share spare width equally, and the
    /// fixed 20-pixel first and last rows pad the editors in the middle columns, rows 1 to 3.
    /// </summary>
    private void InitializeComponent()
    {
        comboLabel = new Label();
        layoutPanel = new TableLayoutPanel();
        valueLabel = new Label();
        valueComboBox = new ComboBox();
        valueUpDown = new ExNumericUpDown();
        optionCheckBox = new CheckBox();
        titleLabel = new Label();
        layoutPanel.SuspendLayout();
        ((ISupportInitialize)(valueUpDown)).BeginInit();
        SuspendLayout();
        // 
        // comboLabel
        // 
        comboLabel.Anchor = AnchorStyles.Right;
        comboLabel.AutoSize = true;
        comboLabel.Location = new System.Drawing.Point(39, 27);
        comboLabel.Name = StringTable.Get(-531566349);
        comboLabel.Size = new System.Drawing.Size(53, 12);
        comboLabel.TabIndex = 0;
        comboLabel.Text = StringTable.Get(-531569131);
        // 
        // layoutPanel
        // 
        layoutPanel.AutoScroll = true;
        layoutPanel.AutoSize = true;
        layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        layoutPanel.ColumnCount = 4;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        layoutPanel.Controls.Add(comboLabel, 1, 1);
        layoutPanel.Controls.Add(valueLabel, 1, 2);
        layoutPanel.Controls.Add(valueComboBox, 2, 1);
        layoutPanel.Controls.Add(valueUpDown, 2, 2);
        layoutPanel.Controls.Add(optionCheckBox, 1, 3);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new System.Drawing.Point(0, 21);
        layoutPanel.Name = StringTable.Get(-531571942);
        layoutPanel.RowCount = 5;
        layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        layoutPanel.Size = new System.Drawing.Size(265, 121);
        layoutPanel.TabIndex = 4;
        layoutPanel.Click += new System.EventHandler(LayoutPanelClick);
        // 
        // valueLabel
        // 
        valueLabel.Anchor = AnchorStyles.Right;
        valueLabel.AutoSize = true;
        valueLabel.Location = new System.Drawing.Point(39, 53);
        valueLabel.Name = StringTable.Get(-531568971);
        valueLabel.Size = new System.Drawing.Size(53, 12);
        valueLabel.TabIndex = 6;
        valueLabel.Text = StringTable.Get(-531568982);
        // 
        // valueComboBox
        // 
        valueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        valueComboBox.FormattingEnabled = true;
        valueComboBox.Location = new System.Drawing.Point(98, 23);
        valueComboBox.Name = StringTable.Get(-531566366);
        valueComboBox.Size = new System.Drawing.Size(146, 20);
        valueComboBox.TabIndex = 7;
        // 
        // valueUpDown
        // 
        valueUpDown.Arithmetic = false;
        valueUpDown.Increment = new decimal(new int[] { 20, 0, 0, 0 });
        valueUpDown.Location = new System.Drawing.Point(98, 49);
        valueUpDown.Maximum = new decimal(new int[] { 5100, 0, 0, 0 });
        valueUpDown.MaximumText = null;
        valueUpDown.MinimumText = null;
        valueUpDown.Name = StringTable.Get(-531569033);
        valueUpDown.Size = new System.Drawing.Size(146, 21);
        valueUpDown.TabIndex = 3;
        valueUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
        // 
        // optionCheckBox
        // 
        optionCheckBox.Anchor = AnchorStyles.Right;
        optionCheckBox.AutoSize = true;
        optionCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        optionCheckBox.Location = new System.Drawing.Point(20, 76);
        optionCheckBox.Name = StringTable.Get(-531569061);
        optionCheckBox.Size = new System.Drawing.Size(72, 16);
        optionCheckBox.TabIndex = 9;
        optionCheckBox.Text = StringTable.Get(-531569082);
        optionCheckBox.UseVisualStyleBackColor = true;
        // 
        // titleLabel
        // 
        titleLabel.BackColor = System.Drawing.Color.Silver;
        titleLabel.Dock = DockStyle.Top;
        titleLabel.Font = new System.Drawing.Font(StringTable.Get(-531571474), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        titleLabel.Location = new System.Drawing.Point(0, 0);
        titleLabel.Name = StringTable.Get(-531571485);
        titleLabel.Size = new System.Drawing.Size(265, 21);
        titleLabel.TabIndex = 3;
        titleLabel.Text = StringTable.Get(-531566451);
        titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // SettingsControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutPanel);
        Controls.Add(titleLabel);
        Name = StringTable.Get(-531566402);
        Size = new System.Drawing.Size(265, 142);
        Load += new System.EventHandler(ControlLoad);
        Validated += new System.EventHandler(ControlValidated);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ((ISupportInitialize)(valueUpDown)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
