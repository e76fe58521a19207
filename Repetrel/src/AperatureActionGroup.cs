using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>The pads flashed with one Gerber aperture (a child of a Gerber object): its number, size (mm) and pad centres (mm).</summary>
    [Serializable]
    public class AperatureActionGroup : ActionObject
    {
        public int toolNumber { get; set; }
        public float aperatureX { get; set; }
        public float aperatureY { get; set; }
        [XmlIgnore] public List<PointF> PadCenters = new List<PointF>();

        public AperatureActionGroup()
        {
            actionType = ActionType.GerberAperature;
        }
    }
}
