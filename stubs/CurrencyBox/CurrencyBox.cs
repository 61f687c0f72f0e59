// Stand-in for the CurrencyBox control: a text box that takes an amount (digits, one decimal separator, a leading minus).
using System.Globalization;
using System.Windows.Forms;

namespace CurrencyBox
{
    public class CurrencyBox : TextBox
    {
        public CurrencyBox()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = "0";
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string ayrac = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool uygun = char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
                || (e.KeyChar.ToString() == ayrac && !Text.Contains(ayrac))
                || (e.KeyChar == '-' && SelectionStart == 0 && !Text.Contains("-"));
            e.Handled = !uygun;
            base.OnKeyPress(e);
        }
    }
}
