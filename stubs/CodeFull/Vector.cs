// Stand-in for the third-party CodeFull toolkit (served by no registry): CodeFullToolkit.Vector,
// the three-component vector that the program names (an alias in ProjectComposer.ToolsMenu.cs) and that
// the PLY mesh uses for positions and normals.
namespace CodeFullToolkit
{
    public struct Vector
    {
        public double X, Y, Z;

        public Vector(double x, double y, double z) { X = x; Y = y; Z = z; }

        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }
}
