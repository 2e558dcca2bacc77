// Stand-in for the maker's Alpha.Util namespace: form validation and amount helpers.
using System.Globalization;
using System.Windows.Forms;

namespace Alpha.Util
{
    public static class Validation
    {
        /// <summary>False when any control, children included, has an error text in the provider.</summary>
        public static bool isValidForm(Control.ControlCollection controls, ErrorProvider errorProvider)
        {
            // Under Mono, GetError adds the provider's icon control beside the one asked about, so
            // the loop runs over a copy and leaves those icons out.
            Control[] copy = new Control[controls.Count];
            controls.CopyTo(copy, 0);
            foreach (Control control in copy)
            {
                if (control.GetType().DeclaringType == typeof(ErrorProvider)) continue;
                if (errorProvider.GetError(control) != "") return false;
                if (!isValidForm(control.Controls, errorProvider)) return false;
            }
            return true;
        }

        public static bool isValidNumeric(string value)
        {
            decimal number;
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }
    }

    public static class HelperString
    {
        /// <summary>The amount as typed, with its decimal mark (point or comma) made the current culture's.</summary>
        public static string CurrencyDecimalReplace(string value)
        {
            string mark = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return value.Trim().Replace(",", mark).Replace(".", mark);
        }
    }
}
