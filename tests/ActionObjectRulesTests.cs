/*
 * Pins down the rules the action-object types keep by feeding each one a small hand-made input and
 * asserting the exact numbers, shapes or text that come out. Each test builds its own object, so
 * no state passes between tests. Files come from the base class's Write, which puts them in its
 * temp folder. The cases cover G-code word parsing, Gerber and Excellon reading with unit and
 * format conversion, profile tool passes, repeat grids, the placement transform and its inverse,
 * XML round trips, point-cloud and sliced-SVG loading, and the surface helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using OpenTK;
using Repetrel;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>The rules and branches the action-object jobs rest on.</summary>
    public class ActionObjectRulesTests : TempFolderTests
    {
        /// <summary>
        /// Both the byte-array and the string constructor parse a line, and the command code values
        /// are pinned as they stand. The text after ';' is kept, semicolon included, as the
        /// comment. A line counts as a comment line only when nothing but a comment follows its
        /// leading spaces.
        /// </summary>
        [Fact]
        public void GCodeShortReadsCommandsWordsAndComments()
        {
            var g0 = new GCodeShort(Encoding.ASCII.GetBytes("G0 X1.5 Y-2 ; travel"));
            Assert.Equal(0x32, g0.compressedCommand);
            Assert.True(g0.hasX && g0.hasY && !g0.hasZ);
            Assert.Equal(-2f, g0.y);
            Assert.Equal("; travel", g0.comment);
            Assert.False(g0.IsCommentLine);

            var g55 = new GCodeShort("G55 X3");
            Assert.Equal(0x37, g55.compressedCommand);
            Assert.True(new GCodeShort("  ; only a note").IsCommentLine);
            Assert.Equal(1030, new GCodeShort("M30").compressedCommand);

            // A probe report line uses "X:1" style words, so it goes through parsePointCloud on an
            // empty instance; the Q word is read and the command code stays 0.
            var probe = new GCodeShort();
            probe.parsePointCloud(">TO X:1 Y:2 Z:0.5 Q:36.6");
            Assert.True(probe.hasQ && probe.hasZ);
            Assert.Equal(36.6f, probe.q);
            Assert.Equal(0, probe.compressedCommand);
        }

        /// <summary>
        /// Three outcomes of LoadFile: a real outline layer, a file of another kind that still
        /// loads but yields no shapes, and a missing path that returns false.
        /// </summary>
        [Fact]
        public void GerberOutlinesUnsupportedAndMissingFiles()
        {
            // An outline layer is read with zero width: the draws join into one open path.
            var outline = new GerberActionObject();
            // FSLAX24 with MOIN means 2 integer and 4 decimal digits in inches, so X10000 is
            // 1.0000 in = 25.4 mm and Y5000 is 0.5 in = 12.7 mm; the draw points (0,0), (25.4,0)
            // and (25.4,12.7) form the one path.
            Assert.True(outline.LoadFile(Write("board.gko", "%FSLAX24Y24*%\n%MOIN*%\n%ADD10C,0.01*%\nD10*\nX0Y0D02*\nX10000Y0D01*\nX10000Y5000D01*\nM02*\n")));
            var path = Assert.Single(outline.ShapesList);
            Assert.True(path.IsOutline);
            Assert.Equal(3, path.PathPoints.Count);
            Assert.Equal(25.4f, outline.XMax, 3);
            Assert.Equal(12.7f, outline.YMax, 3);
            // With xOffset 1 every X in the output moves by 1 (25.4 becomes 26.4), and ZDOWN sets
            // the plunge depth of the single cut between the two G0 Z0 lifts.
            outline.xOffset = 1;
            outline.ZDOWN = -0.1f;
            var sb = new StringBuilder();
            outline.GenerateGCodeWithoutHeader(sb);
            Assert.Equal("G0 Z0\nG0 X1 Y0\nG1 Z-0.1 F1000\nG1 X26.4 Y0\nG1 X26.4 Y12.7\nG0 Z0\n", sb.ToString());

            var other = new GerberActionObject();
            Assert.True(other.LoadFile(Write("notes.txt", "just some text\n")));
            Assert.Empty(other.ShapesList);

            Assert.False(new GerberActionObject().LoadFile(Path.Combine(dir, "missing.gbr")));
        }

        /// <summary>
        /// Tool diameter 2 gives a 1 mm offset from the 10 mm square; LINENUM sets how many passes
        /// there are and LINESPACE how far apart they lie.
        /// </summary>
        [Fact]
        public void ClosedShapeToolPassesFollowProfileSettings()
        {
            var square = new ZalnotraPolylineElement();
            // The closing point repeats the first, and ResamplePoints runs before the shape is
            // used.
            foreach (var (x, y) in new[] { (0, 0), (10, 0), (10, 10), (0, 10), (0, 0) }) square.ControlPoints.Add(new Point3D(x, y, 0));
            square.ResamplePoints();
            var shape = new ShapeActionObject { ToolDiameter = 2, LINENUM = 2, LINESPACE = 1 };
            shape.ShapesList.Add(square);
            Func<List<Point3D>, (float, float)[]> xy = pass => pass.Select(p => (p.X, p.Y)).ToArray();

            shape.ProfileOptionType = ProfileOptionType.Inset;
            shape.ProfileDirectionType = DirectionType.CounterClockwise;
            // Inset and counterclockwise: the first pass sits 1 mm inside (1..9) and the second a
            // further LINESPACE of 1 mm in (2..8), each closed by repeating its start.
            var passes = shape.ToolPasses(square);
            Assert.Equal(2, passes.Count);
            Assert.Equal(new[] { (1f, 1f), (9f, 1f), (9f, 9f), (1f, 9f), (1f, 1f) }, xy(passes[0]));
            Assert.Equal(new[] { (2f, 2f), (8f, 2f), (8f, 8f), (2f, 8f), (2f, 2f) }, xy(passes[1]));

            // Outset and clockwise with one pass: the ring lies 1 mm outside at -1..11, and start
            // position 2 makes the pass begin at the (11,11) corner.
            shape.ProfileOptionType = ProfileOptionType.Outset;
            shape.ProfileDirectionType = DirectionType.Clockwise;
            shape.ProfileStartPosition = 2;
            shape.LINENUM = 1;
            Assert.Equal(new[] { (11f, 11f), (11f, -1f), (-1f, -1f), (-1f, 11f), (11f, 11f) }, xy(Assert.Single(shape.ToolPasses(square))));
        }

        /// <summary>
        /// T1C0.1 is a 0.1 in drill, so its radius is 0.05 in = 1.27 mm, and the hole's bounds
        /// reach 1.27 mm past its center on each side.
        /// </summary>
        [Fact]
        public void ExcellonInchWithSuppressedTrailingZeros()
        {
            // INCH,LZ: leading zeros kept, so "015" in 2.4 format is 01.5000 inch.
            var drill = new GerberActionObject();
            // "X015Y02" reads as X 1.5 in = 38.1 mm and Y 2 in = 50.8 mm, so XMin is 38.1 - 1.27
            // and YMax is 50.8 + 1.27.
            Assert.True(drill.LoadFile(Write("holes.drl", "M48\nINCH,LZ\nT1C0.1\n%\nT1\nX015Y02\nM30\n")));
            Assert.Single(drill.ShapesList);
            Assert.Equal(1.5f * 25.4f - 1.27f, drill.XMin, 2);
            Assert.Equal(2f * 25.4f + 1.27f, drill.YMax, 2);
        }

        [Fact]
        public void RepeatGridMakesShiftedCopiesAndCode()
        {
            // Two by two copies at steps of 10 in X and 20 in Y make four placements, and the
            // object itself stays the one at offset (0,0).
            var gcode = new GcodeActionObject(GCODEFILETYPE.NC);
            Assert.True(gcode.LoadFile(Write("line.gcode", "G1 X1 Y2 F600 ; cut\nM5\n")));
            gcode.RepeatXNum = 2;
            gcode.RepeatYNum = 2;
            gcode.RepeatXOffset = 10;
            gcode.RepeatYOffset = 20;

            // Only the three other placements come back as new objects, X first and then Y, and
            // each keeps the source file name.
            List<ActionObject> copies = gcode.ProcessRepeatActionObject();
            Assert.Equal(3, copies.Count);
            Assert.Equal(new[] { (10f, 0f), (0f, 20f), (10f, 20f) }, copies.Select(c => (c.xOffset, c.yOffset)).ToArray());
            Assert.All(copies, c => Assert.Equal(gcode.FULLFILENAME, c.FULLFILENAME));

            var sb = new StringBuilder();
            // The generated text runs the file once per placement in the same order, adding the
            // offsets to X and Y and leaving F and the comment unchanged.
            gcode.GenerateGCodeWithoutHeader(sb);
            string[] lines = sb.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "G1 X1 Y2 F600 ; cut", "M5", "G1 X11 Y2 F600 ; cut", "M5", "G1 X1 Y22 F600 ; cut", "M5", "G1 X11 Y22 F600 ; cut", "M5" }, lines);
        }

        [Fact]
        public void TransformedRectAndInverseMatrix()
        {
            // Bounds of 10 by 5, scaled by 2, turned a quarter about Z, then moved by (100, 50).
            var ao = new ActionObject { XMin = 0, XMax = 10, YMin = 0, YMax = 5, scaleX = 2, scaleY = 2, rotationZ = 90, xOffset = 100, yOffset = 50 };
            Rect3D r = ao.GetRect(true);
            // Scaled to 20 x 10, turned a quarter about the origin (x' = -y, y' = x), then moved.
            Assert.Equal(90f, r.LeftFrontTop.X, 3);
            Assert.Equal(50f, r.LeftFrontTop.Y, 3);
            Assert.Equal(100f, r.RightBackBottom.X, 3);
            Assert.Equal(70f, r.RightBackBottom.Y, 3);

            // The composer maps a bed point back with Column0/Column1 of the inverse.
            Matrix4 inv = ao.GetInverseTransformMatrix();
            // Bed point (90,70) less the move is (-10,20); turned back a quarter it is (20,10),
            // and unscaled it is (10,5), the far corner of the source bounds.
            var bed = new Vector4(90, 70, 0, 1);
            Assert.Equal(10f, Vector4.Dot(inv.Column0, bed), 3);
            Assert.Equal(5f, Vector4.Dot(inv.Column1, bed), 3);
            // The values are the offsets, then the rotations, then the scales, with the Z scale
            // left at 1.
            Assert.Equal("100,50,0,0,0,90,2,2,1", ao.GetParamString());
        }

        [Fact]
        public void ObjectsRoundTripThroughXmlSerializer()
        {
            var list = new List<ActionObject>
            {
                new GerberActionObject { FULLFILENAME = "/x/board.gtl", xOffset = 3, COLOR = System.Drawing.Color.Red },
                new PcodeActionObject { FULLFILENAME = "/x/part.pcode", TEXT = "part", FEEDRATE = 500 },
                new PointCloudActionObject { FULLFILENAME = "/x/scan.pcd", SUPPRESSED = true },
            };
            // The list is typed as the base class, so XmlSerializer can give back the derived
            // types only if it knows of them through ActionObject; the type assert below checks
            // that it does.
            var serializer = new XmlSerializer(typeof(List<ActionObject>));
            var text = new StringWriter();
            serializer.Serialize(text, list);
            var back = (List<ActionObject>)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal(new[] { typeof(GerberActionObject), typeof(PcodeActionObject), typeof(PointCloudActionObject) }, back.Select(b => b.GetType()).ToArray());
            // fullFileName and supressed are read back to check that FULLFILENAME and SUPPRESSED
            // set the same stored values.
            Assert.Equal("/x/board.gtl", back[0].fullFileName);
            Assert.Equal(3f, back[0].xOffset);
            // Colors are compared by ARGB because System.Drawing.Color equality also compares
            // whether a color is a named one, so Color.Red and an equal ARGB color differ.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), back[0].COLOR.ToArgb());
            // actionType is never set here, so Pcode comes from the PcodeActionObject type itself.
            Assert.Equal(ActionType.Pcode, back[1].actionType);
            Assert.Equal(500, back[1].FEEDRATE);
            Assert.True(back[2].supressed);
        }

        [Fact]
        public void PointCloudSkipsTheProgramBeforeM30()
        {
            // The first line lies before M30 and must not count; with it, the range would reach Q
            // 99 and Z 9.
            string file = Write("probe.pcd", "X1 Y1 Z9 Q99\nM30\nX0 Y0 Z1 Q20\nX5 Y0 Z1 Q25\n");
            var cloud = new PointCloudActionObject();
            Assert.True(cloud.LoadFile(file));
            cloud.RebuildPointCloudFromEditorText();

            // Both kept points share Z 1, so they form one layer, and Q spans 20..25.
            Assert.Single(cloud.ListLayerInfos);
            Assert.Equal(20f, cloud.ProbeMinQ);
            Assert.Equal(25f, cloud.ProbeMaxQ);
            Assert.Equal(1f, cloud.ProbeMaxZ);

            // An edit of the editor text is what the next rebuild reads.
            cloud.GcodeEditor.Text = "X0 Y0 Z2 Q60";
            cloud.RebuildPointCloudFromEditorText();
            // After this rebuild the single point gives no cloud points yet still one layer, at
            // its Z of 2.
            Assert.False(cloud.HasCloudPoints);
            Assert.Equal(2f, Assert.Single(cloud.ListLayerInfos).LayerHeight);
        }

        [Fact]
        public void IceSvgFolderMergesSlicesIntoLayers()
        {
            string folder = Path.Combine(dir, "job");
            Directory.CreateDirectory(folder);
            // Each slice is a 30 by 20 mm page with one closed path, and the files are written out
            // of name order.
            string slice = "<svg width=\"30mm\" height=\"20mm\"><path d=\"M {0} Z\"/></svg>";
            File.WriteAllText(Path.Combine(folder, "part_2.svg"), string.Format(slice, "0 0 L 20 0 L 20 10"));
            File.WriteAllText(Path.Combine(folder, "part_1.svg"), string.Format(slice, "0 0 L 10 0 L 10 10"));
            var ice = new IceSvgActionObject();

            // LoadFile takes the folder path here, not a single file.
            Assert.True(ice.LoadFile(folder));

            Assert.Equal(2, ice.ListLayerInfos.Count);
            Assert.Equal(0.25f, ice.ZMax, 4);
            // XMax is 20, from the wider path of slice 2, not the 30 mm page width.
            Assert.Equal(20f, ice.XMax);
            // Slice 1 (10 wide) comes first, at z 0.
            Assert.Equal(10f, ice.ShapesList[0].XMax);
            Assert.Equal(0f, ice.ShapesList[0].PathPoints[0].Z);
            // The G-code generated into the editor holds the far corner of slice 2.
            Assert.Contains("G1 X20 Y10", ice.GcodeEditor.Text);
        }

        [Fact]
        public void SurfaceInterpolatesProbesAndTriangulates()
        {
            var pts = new List<Point3D> { new Point3D(0, 0, 1), new Point3D(10, 0, 2), new Point3D(10, 10, 3), new Point3D(0, 10, 4) };
            // The interpolant is built on all four samples and must reproduce each sample's Z to 4
            // decimals.
            var rbf = new RBFInterpolation(pts.Count, pts);
            rbf.calculate();
            foreach (Point3D p in pts) Assert.Equal(p.Z, rbf.GetZ(p.X, p.Y), 4);

            var tri = new DelaunayTriangulator();
            // The filter keeps only triangles built from the four probe points, dropping any that
            // use vertices added by GenerateBorder; the square then splits into two.
            tri.GenerateBorder(0, 0, 1, 10, 10, 4);
            var inner = tri.BowyerWatson(pts).Where(t => t.Vertices.All(v => pts.Contains(v))).ToList();
            Assert.Equal(2, inner.Count);

            // Hue 240 at full saturation and value is pure blue.
            RBFInterpolation.HsvToRgb(240, 1, 1, out int r, out int g, out int b);
            Assert.Equal((0, 0, 255), (r, g, b));
        }
    }
}
