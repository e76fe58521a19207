namespace Repetrel
{
    /// <summary>What a pick-and-place table holds: the parts' centres on the board, or the feeders the parts come from.</summary>
    public enum PICKPLACETYPE
    {
        PCB_CENTERS,
        PCB_SOURCES,
    }
}
