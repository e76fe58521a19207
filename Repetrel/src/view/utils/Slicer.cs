namespace Repetrel.view.utils
{
    /// <summary>
    /// The choice of slicer (Slic3r or Skeinforge, from the saved default) and the slice request
    /// the composer makes: RunSlice hands the STL file to the chosen one.
    /// </summary>
    public class Slicer
    {
        public enum SlicerID { Slic3r, Skeinforge }

        public SlicerID ActiveSlicer { get; set; } = SlicerID.Slic3r;

        /// <summary>
        /// Slices stlFile with the active slicer (Slic3r with the recipe folder chosen in its
        /// window); the slicer reports the G-code file it wrote through its GcodeWritten.
        /// </summary>
        public void RunSlice(string stlFile)
        {
            if (ActiveSlicer == SlicerID.Skeinforge)
                Skeinforge.skeinforge.RunSlice(stlFile);
            else
                Slic3r.slic3r.RunSliceFile(stlFile, Slic3r.slic3r.textBoxRecipeFolder.Text);
        }
    }
}
