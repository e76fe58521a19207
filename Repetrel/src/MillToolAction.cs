using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>
    /// The part of a CNC program cut with one tool (a child of the CNC object): the tool, its
    /// description from the program's comments, the lines it covers and its moves.
    /// </summary>
    [Serializable]
    public class MillToolAction : ActionObject
    {
        public string ToolDescription { get; set; }
        public int toolNumber { get; set; }
        public int StartLine { get; set; }
        public int EndLine { get; set; }
        [XmlIgnore] public List<GCodeMove> Moves = new List<GCodeMove>();

        public MillToolAction()
        {
            actionType = ActionType.ToolAction;
        }
    }
}
