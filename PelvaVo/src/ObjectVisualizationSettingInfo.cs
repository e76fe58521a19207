/*
 * Holds the mutable view state for a G-code and object viewer as one plain settings object: mouse
 * state, camera eye points, which print features to draw, layer and line ranges, probe scaling,
 * colors and simulation options. Every member is public with a default and no logic, so whoever
 * holds the instance reads and changes it directly.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;

namespace PelvaVo
{
    /// <summary>
    /// GCode Render Options
    /// </summary>
    public class ObjectVisualizationSettingInfo
    {
        /// <summary>
        /// Mouse state starts with no status and no buttons pressed.
        /// </summary>
        public MouseStatus MouseStatus { get; set; } = MouseStatus.NONE;
        public MouseButtons MouseButtons { get; set; } = System.Windows.Forms.MouseButtons.None;
        public bool PickObjectByMouse { get; set; } = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PointF _CurrentMousePoistion = new PointF();
        public PointF CurrentMousePoistion
        {
            get
            {
                return _CurrentMousePoistion;
            }
            set
            {
                _CurrentMousePoistion = value;
            }
        }
        public float GridSnap { get; set; } = 0;
        /// <summary>
        /// These are public fields, not properties, so callers can change one component in place,
        /// such as EyeStartPoint.X. Because Vector3 is a struct, doing that through a property
        /// would only change a copy and does not compile.
        /// </summary>
        public Vector3 EyeStartPoint = new Vector3();
        public Vector3 EyeEndPoint = new Vector3();
        public GcodeViewMode Mode { get; set; } = GcodeViewMode.HEAD_MODE;
        public GcodeRenderMode RenderMode { get; set; } = GcodeRenderMode.MEDIUM;
        /// <summary>
        /// Every feature toggle defaults to true, so all feature types are drawn until one is
        /// turned off.
        /// </summary>
        public bool Perimeter { get; set; } = true;
        public bool Skirt { get; set; } = true;
        public bool Brim { get; set; } = true;
        public bool Infill { get; set; } = true;
        public bool BridgeInfill { get; set; } = true;
        public bool Fiber { get; set; } = true;
        public bool Support { get; set; } = true;
        public bool Travel { get; set; } = true;
        public bool BoundingBox { get; set; } = true;
        public bool PickOnOff { get; set; } = false;
        public bool AutoFloor { get; set; } = false;
        public float ProbeLineWidth { get; set; } = 1f;
        public int ProbeZScaleLevel { get; set; } = 10;
        public float ProbeZFloorLevel { get; set; } = 0f;
        public int ProbeXYScaleLevel { get; set; } = 5;
        /// <summary>
        /// The layer and line range values all start at 0. Nothing here keeps First at or below
        /// Last, or either of them within MaxLayerNumber.
        /// </summary>
        public bool LayerOrLineMode { get; set; } = true;
        public int MaxLayerNumber { get; set; } = 0;
        public int FirstLayerNumber { get; set; } = 0;
        public int LastLayerNumber { get; set; } = 0;
        public bool IsSingleLayer { get; set; } = false;
        public int FirstLineNumber { get; set; } = 0;
        public int LastLineNumber { get; set; } = 0;
        public bool IsNeedSelection { get; set; } = false;
        public float MicroscopeOffsetX { get; set; } = 0.0f;

        public float MicroscopeOffsetY { get; set; } = 0.0f;
        public float FilamentThinkness { get; set; } = 1.6f;
        public float DefualtLayerHeight { get; set; } = 0.3f;
        public float FilamentDiameter { get; set; } = 2.86f;


        /// <summary>
        /// Both defaults are Fuchsia, so selected and unselected objects look the same until one of
        /// them is changed.
        /// </summary>
        public Color DefaultSelectedObjectColor { get; set; } = Color.Fuchsia; // Color for the object selected
        public Color DefaultObjectColor { get; set; } = Color.Fuchsia; // When the object is not selected
        public Color ObjectMouseOverColor { get; set; } = Color.Chartreuse; // When the mouse is over the object
        public Color EdgeColor { get; set; } = Color.CornflowerBlue;
        public Color BoundingBoxColor { get; set; } = Color.White;
        public bool ShowEdges { get; set; } = false;

        #region   SimulationSetting
        /// <summary>
        /// These values apply only to the simulation view. The line width here is separate from
        /// ProbeLineWidth.
        /// </summary>
        public Color MovedLineColorInSimulation { get; set; } = Color.Fuchsia;
        public Color CurrentLineColorInSimulation { get; set; } = Color.Cyan;
        public float DefaultLineWidthInSimulation { get; set; } = 0.1f;
        public int SpeedForSimulation { get; set; } = 0;
        public int SingleLayerIndex { get; set; } = 0;
        #endregion



    }
}
