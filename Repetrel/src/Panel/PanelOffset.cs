/*
 * Shows and edits an action object's offset, scale and rotation through nine numeric fields.
 * setActionObject fills the fields while the loading flag is raised, so only user edits reach the
 * composer. Each edit then asks ProjectComposer to apply the new values, which it reads back
 * through the float properties.
 */
using System;
using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>
    /// Offset, scale and rotation of the selected object. setActionObject shows an object's
    /// values; editing a value moves, scales or rotates the whole selection by the difference
    /// (ProjectComposer.SetActionObjectOffsetRotateScaleValue).
    /// </summary>
    public class PanelOffset : UserControl
    {
        public ProjectComposer projectComposer;
        public ActionObject actionObject;
        public NumericUpDown NUDXOffset, NUDYOffset, NUDZOffset, NUDXScale, NUDYScale, NUDZScale, NUDXRotate, NUDYRotate, NUDZRotate;
        /// <summary>
        /// True only while setActionObject fills the fields; without it each of the nine
        /// assignments would trigger a composer update.
        /// </summary>
        bool loading;

        public PanelOffset()
        {
            NUDXOffset = Add("X offset", -10000, 10000, 0);
            NUDYOffset = Add("Y offset", -10000, 10000, 0);
            NUDZOffset = Add("Z offset", -10000, 10000, 0);
            NUDXScale = Add("X scale", -1000, 1000, 1);
            NUDYScale = Add("Y scale", -1000, 1000, 1);
            NUDZScale = Add("Z scale", -1000, 1000, 1);
            NUDXRotate = Add("X rotate", -360, 360, 0);
            NUDYRotate = Add("Y rotate", -360, 360, 0);
            NUDZRotate = Add("Z rotate", -360, 360, 0);
            PanelLayout.NameFields(this);
        }

        NumericUpDown Add(string label, decimal min, decimal max, decimal value)
        {
            // Every field gets three decimals and the shared change handler.
            NumericUpDown nud = PanelLayout.Row(this, label, PanelLayout.Nud(min, max, value, 3));
            nud.ValueChanged += Nud_ValueChanged;
            return nud;
        }

        public float XOFFSET => (float)NUDXOffset.Value;
        public float YOFFSET => (float)NUDYOffset.Value;
        public float ZOFFSET => (float)NUDZOffset.Value;
        public float XSCALE => (float)NUDXScale.Value;
        public float YSCALE => (float)NUDYScale.Value;
        public float ZSCALE => (float)NUDZScale.Value;
        public float XROTATE => (float)NUDXRotate.Value;
        public float YROTATE => (float)NUDYRotate.Value;
        public float ZROTATE => (float)NUDZRotate.Value;

        /// <summary>Shows the object's offset, scale and rotation (null: leaves the values).</summary>
        public void setActionObject(ActionObject ao)
        {
            actionObject = ao;
            // With null the previous values stay on screen, but later edits are ignored because
            // Nud_ValueChanged needs an object.
            if (ao == null) return;
            loading = true;
            Set(NUDXOffset, ao.xOffset); Set(NUDYOffset, ao.yOffset); Set(NUDZOffset, ao.zOffset);
            Set(NUDXScale, ao.scaleX); Set(NUDYScale, ao.scaleY); Set(NUDZScale, ao.scaleZ);
            Set(NUDXRotate, ao.rotationX); Set(NUDYRotate, ao.rotationY); Set(NUDZRotate, ao.rotationZ);
            loading = false;
        }

        static void Set(NumericUpDown nud, float v)
        {
            // Values outside the field's range are clamped, because NumericUpDown throws on them:
            // a rotation of 400 shows as 360, and an offset of -20000 as -10000.
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)v));
        }

        private void Nud_ValueChanged(object sender, EventArgs e)
        {
            // Needs both a composer and an object, and is skipped while loading.
            if (loading || projectComposer == null || actionObject == null) return;
            projectComposer.SetActionObjectOffsetRotateScaleValue();
        }
    }
}
