using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>Lays a panel's controls out as one labelled row each, top to bottom.</summary>
    internal static class PanelLayout
    {
        public static T Row<T>(UserControl panel, string label, T control) where T : Control
        {
            int top = 4 + 26 * (panel.Controls.Count / 2);
            panel.Controls.Add(new Label { Text = label, Left = 4, Top = top + 3, Width = 150, AutoSize = false });
            control.Left = 158;
            control.Top = top;
            control.Width = 120;
            panel.Controls.Add(control);
            return control;
        }

        /// <summary>Names each public control field of the panel after the field, as a designer does (parameter files key on Name).</summary>
        public static void NameFields(UserControl panel)
        {
            foreach (System.Reflection.FieldInfo f in panel.GetType().GetFields())
                if (f.GetValue(panel) is Control c) c.Name = f.Name;
        }

        public static NumericUpDown Nud(decimal min, decimal max, decimal value, int decimals = 0)
        {
            return new NumericUpDown { Minimum = min, Maximum = max, Value = value, DecimalPlaces = decimals, Increment = decimals > 0 ? 0.1m : 1m };
        }
    }
}
