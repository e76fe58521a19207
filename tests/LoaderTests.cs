using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using OpenTK;
using Repetrel;
using Utils;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>The loaders of the other action objects, each on a file made here.</summary>
    public class LoaderTests : TempFolderTests
    {
        static STLTriangle Tri(float x0, float y0, float x1, float y1, float x2, float y2, float z)
        {
            return new STLTriangle { normal = Vector3.UnitZ, p1 = new Vector3(x0, y0, z), p2 = new Vector3(x1, y1, z), p3 = new Vector3(x2, y2, z) };
        }

        [Fact]
        public void StlAsciiAndBinaryLoadAndSaveBackPlaced()
        {
            string ascii = Write("a.stl", "solid a\nfacet normal 0 0 1\nouter loop\nvertex 0 0 1\nvertex 10 0 1\nvertex 0 20 1\nendloop\nendfacet\nendsolid a\n");
            var stl = new STLActionObject();
            Assert.True(stl.LoadFile(ascii));
            Assert.Single(stl.stlTriangleList);
            Assert.Equal(20f, stl.YMax);

            // Placed 5 mm to the right and saved through the composer's path: transform, then write.
            stl.xOffset = 5;
            stl.UpdateMatrix();
            STLTriangle t = stl.stlTriangleList[0], placed = new STLTriangle();
            stl.TransformPoint(ref t.p1, out placed.p1.X, out placed.p1.Y, out placed.p1.Z);
            stl.TransformPoint(ref t.p2, out placed.p2.X, out placed.p2.Y, out placed.p2.Z);
            stl.TransformPoint(ref t.p3, out placed.p3.X, out placed.p3.Y, out placed.p3.Z);
            string binary = Path.Combine(dir, "out", "composition.stl");
            STLActionObject.SaveStlToCompositionFile(binary, new[] { placed, Tri(0, 0, 1, 0, 0, 1, 0) });

            var back = new STLActionObject();
            Assert.True(back.LoadFile(binary));
            Assert.Equal(84 + 2 * 50, new FileInfo(binary).Length);
            Assert.Equal(2, back.stlTriangleList.Count);
            Assert.Equal(new Vector3(15, 0, 1), back.stlTriangleList[0].p2);
            Assert.Equal(15f, back.XMax);
        }

        [Fact]
        public void DegenerateTrianglesAreCaughtByTheAsserts()
        {
            var stl = new STLActionObject();
            Assert.False(stl.AssertVector3NotNaN(new Vector3(float.NaN, 0, 0)));
            Assert.False(stl.AssertMinDistance(Vector3.One, Vector3.One));
            Assert.True(stl.AssertMinDistance(Vector3.Zero, Vector3.UnitX));
        }

        [Fact]
        public void DrillFileSortsIntoToolGroupsAndPathPoints()
        {
            string file = Write("board.drl", "M48\nMETRIC,TZ\nT1C0.8\nT2C1.2\n%\nT1\nX10.0Y0.0\nX1.0Y0.0\nX5.0Y0.0\nT2\nX20.0Y20.0\nM30\n");
            var drill = new DrillActionObject { ZDOWN = -2, ZUPCLEAR = 3, FEEDRATE = 300 };

            Assert.True(drill.LoadFile(file));
            drill.sortDrillPath();
            drill.CreatePathPoints();

            Assert.Equal(new[] { 1, 2 }, drill.toolList.Select(g => g.toolNumber).ToArray());
            Assert.Equal(new[] { 0.8f, 1.2f }, drill.toolList.Select(g => g.ToolDiameter).ToArray());
            Assert.Equal(new[] { 1f, 5f, 10f, 20f }, drill.PathPoints.Select(p => p.X).ToArray());
            Assert.Equal(4, drill.GCODEText.Count(l => l.StartsWith("G1 Z-2 F300")));
            Assert.Contains(drill.GCODEText, l => l.StartsWith("M0"));
            Assert.Equal(20f, drill.XMax);
        }

        [Theory]
        [InlineData("INCH,TZ", "X15000Y-5000", 38.1f, -12.7f)]
        [InlineData("INCH,LZ", "X015Y005", 38.1f, 12.7f)]
        [InlineData("METRIC", "X-1500Y250", -1.5f, 0.25f)]
        public void DrillIntegerCoordinatesFollowTheZeroFormat(string units, string hit, float x, float y)
        {
            string file = Write("int.drl", "M48\n" + units + "\nT1C0.5\n%\nT1\n" + hit + "\nM30\n");
            var drill = new DrillActionObject();
            drill.LoadFile(file);
            PointF p = drill.toolList[0].DrillCenters[0];
            Assert.Equal(x, p.X, 4);
            Assert.Equal(y, p.Y, 4);
        }

        [Fact]
        public void DxfLinesAndArcsBecomeShapes()
        {
            string file = Write("part.dxf",
                "0\nSECTION\n2\nENTITIES\n" +
                "0\nLINE\n8\n0\n10\n0\n20\n0\n30\n0\n11\n10\n21\n0\n31\n0\n" +
                "0\nARC\n8\n0\n10\n10\n20\n0\n30\n0\n40\n5\n50\n0\n51\n90\n" +
                "0\nENDSEC\n0\nEOF\n");
            var dxf = new DXFActionObject();

            Assert.True(dxf.LoadFile(file));

            Assert.Equal(new[] { ZalnotraElementType.Line, ZalnotraElementType.Arc }, dxf.ShapesList.Select(s => s.ZalnotraShapeType).ToArray());
            Point3D arcEnd = dxf.ShapesList[1].PathPoints.Last();
            Assert.Equal(10f, arcEnd.X, 3);
            Assert.Equal(5f, arcEnd.Y, 3);
            Assert.Equal(15f, dxf.XMax, 3);
            Assert.True(dxf.GCODEText.Length > 0);
            Assert.Equal(string.Join(Environment.NewLine, dxf.GCODEText), dxf.GcodeEditor.Text.Replace("\n", Environment.NewLine));
            Assert.False(new DXFActionObject().LoadFile(Write("notes.dxf", "not a drawing\n")));   // netDxf gives null: no object
        }

        [Fact]
        public void HpglMovesAreSortedByNearestNeighbour()
        {
            // Three strokes in file order far, near, middle (40 units = 1 mm), the second in relative moves.
            string file = Write("plot.plt", "IN;PU4000,0;PD4400,0;PU400,0;PR;PD400,0;PA;PU2000,0;PD2400,0;PU0,0;");
            var hpgl = new HPGLActionObject();

            hpgl.loadFile(file);
            Assert.Equal(new[] { 100f, 10f, 50f }, hpgl.ShapesList.Select(s => s.PathPoints[0].X).ToArray());
            hpgl.sortMovesbyNearestNeighbor();

            Assert.Equal(new[] { 10f, 50f, 100f }, hpgl.ShapesList.Select(s => s.PathPoints[0].X).ToArray());
            Assert.Equal(20f, hpgl.ShapesList[0].PathPoints[1].X);
            Assert.Contains("X10 Y0", hpgl.GcodeEditor.Text);
        }

        [Fact]
        public void CncProgramSplitsIntoToolPaths()
        {
            string file = Write("job.nc",
                "(T1 D=3.175 flat end mill)\nG21\nG90\nT1 M6\nG0 X0 Y0\nG1 Z-1 F200\nG1 X10\nG0 Z5\n" +
                "T2 M6 (drill 1mm)\nG0 X20 Y20\nG1 Z-2\nG0 Z5\nM30\n");
            var cnc = new CNCActionObject();

            Assert.True(cnc.LoadFile(file));

            Assert.Equal(new[] { 1, 2 }, cnc.ToolPaths.Select(t => t.toolNumber).ToArray());
            Assert.Equal("T1 D=3.175 flat end mill", cnc.ToolPaths[0].ToolDescription);
            Assert.Equal("T2 drill 1mm", cnc.ToolPaths[1].ToolDescription);
            Assert.Equal(3, cnc.ToolPaths[0].Moves.Count);
            Assert.Equal(new Vector3(20, 20, -2), cnc.ToolPaths[1].Moves.Single(m => m.Working).To);
        }

        [Fact]
        public void PickPlaceTableLoadsWithPartCentres()
        {
            string file = Write("board.csv", "Designator,Footprint,Mid X,Mid Y,Rotation\n\"R1\",\"0603, small\",10.5mm,20mm,90\nC1,0805,-3,4.25,0\n");
            var pnp = new PickPlaceActionObject();

            Assert.True(pnp.LoadFile(file));

            Assert.Equal(5, pnp.PartDatatable.Columns.Count);
            Assert.Equal("Mid X", pnp.PartDatatable.Columns[2].ColumnName);
            Assert.Equal("0603, small", pnp.PartDatatable.Rows[0][1]);
            Assert.Equal(new[] { new PointF(10.5f, 20f), new PointF(-3f, 4.25f) }, pnp.PartCenters.ToArray());
            Assert.Equal(-3f, pnp.XMin);
        }

        [Fact]
        public void ProjectRootBuildsHeaderAndEndingFromItsRecipes()
        {
            string pre = Write("pre.rcp", "M104 T1 S200\nM109 T1\n");
            string post = Write("post.rcp", "M104 T1 S0\n");
            var project = new ProjectActionObject { PRERECIPEFORGCODE = pre, POSTRECIPEFORGCODE = post, ToolPosition = 2, Coolant = true, ZUPCLEAR = 4 };

            var sb = new StringBuilder();
            sb.Append(project.ClearTextAndReadRecipe(project.PRERECIPEFORGCODE)).Append('\n');
            sb.Append(project.CreateGcodeHeader());
            sb.Append(project.CreateEndingGcode());
            sb.Append(project.LastTextReadReceipe(project.POSTRECIPEFORGCODE));
            string[] lines = sb.ToString().Split('\n').Where(l => !l.StartsWith(";")).Select(l => l.Split(';')[0].Trim()).ToArray();

            Assert.Equal(new[] { "M104 T1 S200", "M109 T1", "G21", "G90", "T2", "M8", "G0 Z4", "M9", "G0 X0 Y0", "M104 T1 S0" }, lines);
            Assert.Equal("", project.ClearTextAndReadRecipe(""));
            Assert.Equal("", project.ClearTextAndReadRecipe(Path.Combine(dir, "gone.rcp")));   // a recipe file removed since
        }
    }
}
