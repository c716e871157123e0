/*
 * Shows the value without trailing zeros, so 2.50 appears as 2.5.
 */
using System.Windows.Forms;

namespace PD2015.Controls
{
    public class TrimmedNumericUpDown : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            Text = Value.ToString("0.##############");
        }
    }
}
