using System.Collections.Generic;

namespace Repetrel.view
{
    /// <summary>
    /// What a 3D view shows: its models (drawn in list order), whether objects in it can be
    /// edited (picked and moved) and whether it redraws by itself when its models change.
    /// The main window keeps one for the job preview and one for the print preview and hands
    /// the one to show to the 3D control (ThreeDControl.SetView).
    /// </summary>
    public class ThreeDView
    {
        public List<Model> models = new List<Model>();
        public bool editor = true;
        public bool autoupdateable = false;

        public void SetEditor(bool editor)
        {
            this.editor = editor;
        }
    }
}
