/*
 * Turns the panel's lattice settings into G-code text for a scaffold, stores it in a G-code action
 * object and, on request, writes it to a file. UpdateScaffold is the one builder: the preview
 * checkbox, Draw3D when IsUpdateSettingValues is set, and both CreateAutoScaffold methods call it,
 * and they differ only in whether the result is saved. The text starts with a comment and the
 * optional G28, M660 and M721 lines, then has one block per layer with its Z move, loops and
 * lines. All numbers are formatted with the invariant culture, so decimal points stay dots
 * whatever the system locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>
    /// Bio scaffold: a lattice printed layer by layer, lines along X on even layers and along Y on
    /// odd ones, centred on (centre X, centre Y), with skirt loops on the first layer. Its G-code is
    /// held in actionObject, which the composer previews, repeats and prints like any object.
    /// </summary>
    public class PanelBioScaffold : UserControl
    {
        public ProjectComposer projectComposer;
        /// <summary>
        /// Declared as ActionObject but must stay a GcodeActionObject, since UpdateScaffold casts
        /// it to call UpdateVisualGcode.
        /// </summary>
        public ActionObject actionObject = new GcodeActionObject(GCODEFILETYPE.NORMAL);
        /// <summary>Set when loaded settings changed the values; the next preview draw rebuilds the scaffold.</summary>
        public bool IsUpdateSettingValues = false;

        public NumericUpDown NUDScaffoldLinesX = PanelLayout.Nud(1, 1000, 10);
        public NumericUpDown NUDScaffoldLinesY = PanelLayout.Nud(1, 1000, 10);
        public NumericUpDown NUDScaffoldZLayers = PanelLayout.Nud(1, 10000, 4);
        public NumericUpDown NUDScaffoldLayerHeight = PanelLayout.Nud(0.01m, 100, 0.3m, 2);
        public NumericUpDown NudScaffoldXYLineSpace = PanelLayout.Nud(0.01m, 100, 1, 2);
        public NumericUpDown NUDScaffoldCenterX = PanelLayout.Nud(-1000, 1000, 100, 2);
        public NumericUpDown NUDScaffoldCenterY = PanelLayout.Nud(-1000, 1000, 100, 2);
        public NumericUpDown NUDScaffoldStartZ = PanelLayout.Nud(-100, 1000, 0, 2);
        public NumericUpDown NUDScaffoldSkirtTimes = PanelLayout.Nud(0, 100, 1);
        public NumericUpDown NUDScaffoldSkirtSpace = PanelLayout.Nud(0, 100, 2, 2);
        public NumericUpDown NudScaffoldSkirtGap = PanelLayout.Nud(0, 100, 1, 2);
        public NumericUpDown NUDScaffoldPerimeterTimes = PanelLayout.Nud(0, 100, 0);
        public NumericUpDown NUDScaffoldDensity = PanelLayout.Nud(1, 100, 50);
        public NumericUpDown NudScaffoldNozzleDiameter = PanelLayout.Nud(0.01m, 10, 0.4m, 2);
        public NumericUpDown NudScaffoldM660HeadOffset = PanelLayout.Nud(0, 100, 0);
        public NumericUpDown NudScaffoldM721S = PanelLayout.Nud(0, 100000, 0);
        public NumericUpDown NudScaffoldM721E = PanelLayout.Nud(0, 100000, 0);
        public NumericUpDown NudScaffoldM721P = PanelLayout.Nud(0, 100000, 0);
        public NumericUpDown NudScaffoldM721I = PanelLayout.Nud(0, 100000, 0);
        public NumericUpDown NudScaffoldM721T = PanelLayout.Nud(0, 100, 0);
        public CheckBox cbScaffoldAddM660ToGcode = new CheckBox { Text = "Add M660" };
        public CheckBox cbScaffoldAvoidInternelJumpMode = new CheckBox { Text = "Avoid internal jumps" };
        public CheckBox cbScaffoldContinueMode = new CheckBox { Text = "Continuous (zigzag)", Checked = true };
        public CheckBox cbScaffoldRT = new CheckBox { Text = "Round trip" };
        public CheckBox cbScaffoldAddG28Code = new CheckBox { Text = "Add G28" };
        public CheckBox cbScaffoldPreview = new CheckBox { Text = "Preview" };
        public CheckBox cbScaffoldZebraMode = new CheckBox { Text = "Zebra mode" };
        public CheckBox chkScaffoldDensity = new CheckBox { Text = "Use density" };
        public CheckBox chkScaffoldLineSpace = new CheckBox { Text = "Use line space", Checked = true };
        public ComboBox cmbScaffoldShapeType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox cmbScaffoldFillType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public PanelBioScaffold()
        {
            actionObject.TEXT = "Scaffold";
            cmbScaffoldShapeType.Items.AddRange(new object[] { "Square", "Circle" });
            cmbScaffoldShapeType.SelectedIndex = 0;
            cmbScaffoldFillType.Items.AddRange(new object[] { "Lines", "Perimeter only" });
            cmbScaffoldFillType.SelectedIndex = 0;
            // Dictionary keys must differ, so the checkbox rows use keys of one to nine spaces;
            // Trim turns each into an empty label.
            foreach (KeyValuePair<string, Control> row in new Dictionary<string, Control> {
                { "Lines X", NUDScaffoldLinesX }, { "Lines Y", NUDScaffoldLinesY }, { "Layers", NUDScaffoldZLayers },
                { "Layer height", NUDScaffoldLayerHeight }, { "Line space", NudScaffoldXYLineSpace }, { "Centre X", NUDScaffoldCenterX },
                { "Centre Y", NUDScaffoldCenterY }, { "Start Z", NUDScaffoldStartZ }, { "Skirt loops", NUDScaffoldSkirtTimes },
                { "Skirt space", NUDScaffoldSkirtSpace }, { "Skirt gap", NudScaffoldSkirtGap }, { "Perimeters", NUDScaffoldPerimeterTimes },
                { "Density %", NUDScaffoldDensity }, { "Nozzle", NudScaffoldNozzleDiameter }, { "M660 head offset", NudScaffoldM660HeadOffset },
                { "M721 S", NudScaffoldM721S }, { "M721 E", NudScaffoldM721E }, { "M721 P", NudScaffoldM721P }, { "M721 I", NudScaffoldM721I },
                { "M721 T", NudScaffoldM721T }, { "Shape", cmbScaffoldShapeType }, { "Fill", cmbScaffoldFillType },
                { " ", cbScaffoldAddM660ToGcode }, { "  ", cbScaffoldAvoidInternelJumpMode }, { "   ", cbScaffoldContinueMode },
                { "    ", cbScaffoldRT }, { "     ", cbScaffoldAddG28Code }, { "      ", cbScaffoldPreview },
                { "       ", cbScaffoldZebraMode }, { "        ", chkScaffoldDensity }, { "         ", chkScaffoldLineSpace } })
                PanelLayout.Row(this, row.Key.Trim(), row.Value);
            cbScaffoldPreview.CheckedChanged += (s, e) => { UpdateScaffold(false); Refresh3DView(); };
            // Density and line space are alternatives, and only the one LineSpace will read is
            // left editable.
            chkScaffoldDensity.CheckedChanged += (s, e) =>
            {
                NudScaffoldXYLineSpace.Enabled = !chkScaffoldDensity.Checked;
                NUDScaffoldDensity.Enabled = chkScaffoldDensity.Checked;
            };
            // Matches the unchecked density box at start, since the handler runs only when the box
            // changes.
            NUDScaffoldDensity.Enabled = false;
            AutoScroll = true;
            PanelLayout.NameFields(this);
        }

        /// <summary>Distance between lines: the line space, or with density on the nozzle width divided by the density (50 % of 0.4 mm gives 0.8 mm).</summary>
        public float LineSpace => chkScaffoldDensity.Checked
            ? (float)(NudScaffoldNozzleDiameter.Value * 100 / NUDScaffoldDensity.Value)
            : (float)NudScaffoldXYLineSpace.Value;

        /// <summary>Builds the scaffold's G-code into actionObject; with save it is also written to Scaffold.gcode in the documents folder, which becomes the object's file.</summary>
        public void UpdateScaffold(bool save)
        {
            // Cleared first so a later draw does not rebuild again until loaded settings set it
            // once more.
            IsUpdateSettingValues = false;
            CultureInfo ci = CultureInfo.InvariantCulture;
            float s = LineSpace, cx = (float)NUDScaffoldCenterX.Value, cy = (float)NUDScaffoldCenterY.Value;
            int nx = (int)NUDScaffoldLinesX.Value, ny = (int)NUDScaffoldLinesY.Value;
            // w is the X span covered by the Y-direction lines and d the Y span covered by the
            // X-direction lines; 10 lines each at 1 mm give w = d = 9 and radius 4.5.
            float w = (ny - 1) * s, d = (nx - 1) * s, radius = Math.Max(w, d) / 2;
            // Shape is compared by its text and fill by its index, so renaming the Shape items
            // would turn circle mode off.
            bool circle = cmbScaffoldShapeType.Text == "Circle", lines = cmbScaffoldFillType.SelectedIndex == 0;
            StringBuilder g = new StringBuilder("; scaffold\n");
            if (cbScaffoldAddG28Code.Checked) g.Append("G28\n");
            if (cbScaffoldAddM660ToGcode.Checked) g.AppendFormat(ci, "M660 H{0}\n", NudScaffoldM660HeadOffset.Value);
            // M721 is emitted only when its S value is above zero; the other M721 fields alone add
            // nothing.
            if (NudScaffoldM721S.Value > 0)
                g.AppendFormat(ci, "M721 S{0} E{1} P{2} I{3} T{4}\n", NudScaffoldM721S.Value, NudScaffoldM721E.Value, NudScaffoldM721P.Value, NudScaffoldM721I.Value, NudScaffoldM721T.Value);
            for (int layer = 0; layer < (int)NUDScaffoldZLayers.Value; layer++)
            {
                // Layer 1 is one layer height above start Z: start 0 and height 0.3 give Z 0.3,
                // 0.6, 0.9 and 1.2 for four layers.
                float z = (float)NUDScaffoldStartZ.Value + (layer + 1) * (float)NUDScaffoldLayerHeight.Value;
                g.AppendFormat(ci, "; layer {0}\nG0 Z{1:0.###}\n", layer + 1, z);
                // Skirt loops are added only on the first layer, where they come first in k;
                // perimeter loops are added on every layer.
                int loops = (layer == 0 ? (int)NUDScaffoldSkirtTimes.Value : 0) + (int)NUDScaffoldPerimeterTimes.Value;
                for (int k = 0; k < loops; k++)
                {
                    bool skirt = layer == 0 && k < (int)NUDScaffoldSkirtTimes.Value;
                    // Skirt loop k sits skirt space plus k gaps outside the lattice edge (space 2
                    // and gap 1 give 2, 3, 4 mm); perimeter loops have margin 0, so they all trace
                    // the lattice edge itself.
                    float m = skirt ? (float)NUDScaffoldSkirtSpace.Value + k * (float)NudScaffoldSkirtGap.Value : 0;
                    float x0 = cx - w / 2 - m, y0 = cy - d / 2 - m, x1 = cx + w / 2 + m, y1 = cy + d / 2 + m;
                    // Each loop is a rapid move to the lower-left corner and four G1 sides back to
                    // it, reusing format indices so the loop closes on the same numbers; loops
                    // stay rectangles in circle mode.
                    g.AppendFormat(ci, "G0 X{0:0.###} Y{1:0.###}\nG1 X{2:0.###}\nG1 Y{3:0.###}\nG1 X{0:0.###}\nG1 Y{1:0.###}\n", x0, y0, x1, y1);
                }
                // Perimeter-only fill stops here, leaving just the loops on each layer.
                if (!lines) continue;
                // Even layers (the first, third and so on) run lines along X and odd ones along Y,
                // which gives the cross-hatch.
                bool alongX = layer % 2 == 0;
                int count = alongX ? nx : ny;
                for (int i = 0; i < count; i++)
                {
                    // Lines start at one edge of the span and step by s: with centre Y 100 and d
                    // 9, the X-lines lie at Y 95.5 through 104.5.
                    float across = (alongX ? cy - d / 2 : cx - w / 2) + i * s;
                    float half = alongX ? w / 2 : d / 2, centre = alongX ? cx : cy;
                    if (circle)
                    {
                        // In circle mode each line is cut to the chord at its distance from the
                        // centre, and lines beyond the radius are skipped: radius 4.5 and offset 3
                        // give a half length of about 3.35.
                        float off = across - (alongX ? cy : cx);
                        if (Math.Abs(off) > radius) continue;
                        half = (float)Math.Sqrt(radius * radius - off * off);
                    }
                    // Continuous mode reverses every odd line so it starts where the previous one
                    // ended; each line still begins with a G0 move.
                    bool reverse = cbScaffoldContinueMode.Checked && i % 2 == 1;
                    float a = reverse ? centre + half : centre - half, b = reverse ? centre - half : centre + half;
                    // For Y-lines the format swaps its indices, so across becomes X and the run
                    // goes along Y.
                    if (alongX) g.AppendFormat(ci, "G0 X{0:0.###} Y{1:0.###}\nG1 X{2:0.###}\n", a, across, b);
                    else g.AppendFormat(ci, "G0 X{1:0.###} Y{0:0.###}\nG1 Y{2:0.###}\n", a, across, b);
                }
            }
            // The editor text is the G-code the object holds; a file is written only when save is
            // set.
            actionObject.GcodeEditor.Text = g.ToString();
            if (save)
            {
                // Saving overwrites Scaffold.gcode in the user's documents folder and makes it the
                // object's file name.
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Scaffold.gcode");
                File.WriteAllText(file, actionObject.GcodeEditor.Text);
                actionObject.FULLFILENAME = file;
            }
            ((GcodeActionObject)actionObject).UpdateVisualGcode(false);
        }

        public void CreateAutoScaffoldGcodeFromMoves(bool save)
        {
            UpdateScaffold(save);
        }

        /// <summary>Rebuilds the scaffold object and its file, so it can be repeated and reopened.</summary>
        public void CreateAutoScaffoldGcodeActionObjectsFromMoves()
        {
            UpdateScaffold(true);
        }

        public void Refresh3DView()
        {
            // Without a composer there is nothing to redraw.
            projectComposer?.RequestReDraw3D();
        }

        /// <summary>Draws the scaffold while its preview is on.</summary>
        public void Draw3D()
        {
            if (!cbScaffoldPreview.Checked) return;
            // Settings loaded since the last build are applied before drawing.
            if (IsUpdateSettingValues) UpdateScaffold(false);
            actionObject.Add3DVectorsToGL();
        }
    }
}
