namespace HyrelSilcer
{
    /// <summary>Settings of the program's own slicer for the project; the composer holds one per project (no setting is read yet).</summary>
    public class HyrelSliceParam
    {
    }
}
