using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>The holes of one drill tool (a child of a drill object): tool number, diameter (ToolDiameter, mm) and hole centres (mm).</summary>
    [Serializable]
    public class DrillActionGroup : ActionObject
    {
        public int toolNumber { get; set; }
        [XmlIgnore] public List<PointF> DrillCenters = new List<PointF>();

        public DrillActionGroup()
        {
            actionType = ActionType.DrillGroup;
        }
    }
}
