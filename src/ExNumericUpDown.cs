using System;
using System.Windows.Forms;

namespace BFDX.Windows.Forms
{
    /// <summary>
    /// A NumericUpDown that can show a text instead of the number at its minimum or maximum, and
    /// that can keep its value on the steps Minimum + n × Increment.
    /// </summary>
    public class ExNumericUpDown : NumericUpDown
    {
        public string MinimumText { get; set; }

        public string MaximumText { get; set; }

        public bool Arithmetic { get; set; }

        protected override void UpdateEditText()
        {
            if (!string.IsNullOrEmpty(MinimumText) && Value == Minimum)
            {
                ChangingText = true;
                Text = MinimumText;
            }
            else if (!string.IsNullOrEmpty(MaximumText) && Value == Maximum)
            {
                ChangingText = true;
                Text = MaximumText;
            }
            else
            {
                base.UpdateEditText();
            }
        }

        /// <summary>
        /// An off-step value is moved to the nearest step within Maximum, and only the value on
        /// the step is reported.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            if (Arithmetic && Increment > 0)
            {
                decimal step = Minimum + Math.Round((Value - Minimum) / Increment) * Increment;
                if (step > Maximum)
                {
                    step -= Increment;
                }
                if (step != Value)
                {
                    Value = step;
                    return;
                }
            }
            base.OnValueChanged(e);
        }
    }
}
