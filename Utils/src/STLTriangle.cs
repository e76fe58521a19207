using OpenTK;

namespace Utils
{
    /// <summary>
    /// One STL facet: three corners and the facet normal (fields, so they can be passed by ref).
    /// </summary>
    public class STLTriangle
    {
        public Vector3 p1;
        public Vector3 p2;
        public Vector3 p3;
        public Vector3 normal;
    }
}
