namespace Repetrel
{
    /// <summary>A line's G command by its number (GCodeShort.Type); Other for M codes and lines without a G word.</summary>
    public enum GCodeEnum
    {
        G0 = 0,
        G1 = 1,
        G2 = 2,
        G3 = 3,
        G4 = 4,
        G28 = 28,
        G32 = 32,
        Other = int.MaxValue,
    }
}
