/*
 * Ties one numeric field to the composer's layer thickness both ways: InitSlicerConfiguration
 * copies the composer's value in, and every change writes it back.
 */
using System;
using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>The program's own (SLA) slicer: the layer thickness of the composer's slice settings.</summary>
    public class PanelSlicerConfig : UserControl
    {
        public ProjectComposer projectComposer;
        public NumericUpDown NUDLayerThickness = PanelLayout.Nud(0.001m, 10, 0.05m, 3);

        public PanelSlicerConfig()
        {
            PanelLayout.Row(this, "Layer thickness (mm)", NUDLayerThickness).ValueChanged += (s, e) =>
            {
                // Changes made before a composer is attached stay only in the field.
                if (projectComposer != null) projectComposer.sliceParams.LayerThickness = (float)NUDLayerThickness.Value;
            };
            PanelLayout.NameFields(this);
        }

        /// <summary>Shows the composer's current slice settings.</summary>
        public void InitSlicerConfiguration()
        {
            if (projectComposer == null) return;
            // Out-of-range values are clamped, so 20 shows as 10, and that change then writes 10
            // back through the handler.
            NUDLayerThickness.Value = Math.Max(NUDLayerThickness.Minimum, Math.Min(NUDLayerThickness.Maximum, (decimal)projectComposer.sliceParams.LayerThickness));
        }
    }
}
