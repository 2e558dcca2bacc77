// Stand-in for the maker's Alpha.Util.Gui namespace: the grid type and the form decoration.
using System.Drawing;
using System.Windows.Forms;

namespace Alpha.Util.Gui
{
    public class DataGridViewExtended : DataGridView
    {
    }

    public static class DecorateGui
    {
        private static readonly Color FocusColor = Color.LightYellow;

        /// <summary>Marks the input control that has the focus, here and in every child container.</summary>
        public static void setFocus(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (isInput(control))
                {
                    Color normal = control.BackColor;
                    control.Enter += (s, e) => control.BackColor = FocusColor;
                    control.Leave += (s, e) => control.BackColor = normal;
                }
                setFocus(control.Controls);
            }
        }

        /// <summary>
        /// ENTER in an input control moves to the next one. The forms swallow ENTER in their
        /// KeyDown (KeyPreview), so the move is made on the key press that still reaches the control.
        /// </summary>
        public static void setEnterEventAllControl(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (isInput(control))
                {
                    control.KeyPress += (s, e) =>
                    {
                        if (e.KeyChar != (char)Keys.Enter) return;
                        e.Handled = true;
                        Form form = control.FindForm();
                        if (form != null) form.SelectNextControl(control, true, true, true, true);
                    };
                }
                setEnterEventAllControl(control.Controls);
            }
        }

        private static bool isInput(Control control)
        {
            return control is TextBoxBase || control is ComboBox || control is CheckBox;
        }
    }
}
