/*
 * Runs each action-object type's LoadFile on a small file written for the test and checks the
 * shapes, bounds, layers and text it yields. Expected bounds are worked out from the file
 * contents: the coordinates plus half the trace, pad or drill size. One test draws an image layer
 * onto a bitmap and reads pixels back. The last one checks that Clone keeps type and placement for
 * several types.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Repetrel;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>The jobs of the action objects, each through the object's own LoadFile on a file made here.</summary>
    public class ActionObjectTests : TempFolderTests
    {
        [Fact]
        public void GerberLayerBecomesPolylinesWithBounds()
        {
            // A 0.2 mm round trace from (0,0) to (10,0) and a 1 x 2 mm pad flashed at (5,5).
            string file = Write("board.gtl",
                "%FSLAX34Y34*%\n%MOMM*%\n%ADD10C,0.2*%\n%ADD11R,1X2*%\nD10*\nX0Y0D02*\nX100000Y0D01*\nD11*\nX50000Y50000D03*\nM02*\n");
            var gerber = new GerberActionObject();

            // FSLAX34 with MOMM means 3 integer and 4 decimal digits in mm, so X100000 is 10.0000
            // mm and X50000Y50000 is (5,5).
            Assert.True(gerber.LoadFile(file));

            Assert.Equal(2, gerber.ShapesList.Count);
            // The 0.2 mm round trace adds 0.1 mm around its ends, giving x -0.1..10.1 and y from
            // -0.1; the 1 x 2 mm pad at (5,5) spans y 4..6, so YMax is 6.
            Assert.Equal(-0.1f, gerber.XMin, 3);
            Assert.Equal(10.1f, gerber.XMax, 3);
            Assert.Equal(-0.1f, gerber.YMin, 3);
            Assert.Equal(6f, gerber.YMax, 3);
            // Every shape points back to its owner and is numbered in order from 0, and loading
            // also fills the G-code text.
            Assert.All(gerber.ShapesList, s => Assert.Same(gerber, s.actionObject));
            Assert.Equal(new[] { 0, 1 }, gerber.ShapesList.Select(s => s.Index).ToArray());
            Assert.True(gerber.GCODEText.Length > 0);
        }

        [Fact]
        public void ExcellonDrillFileBecomesHoleOutlines()
        {
            // Two tools, 0.8 and 1.2 mm, drill three holes in all, and each hole becomes one
            // outline.
            string file = Write("board.drl", "M48\nMETRIC\nT1C0.8\nT2C1.2\n%\nT1\nX1.0Y1.0\nX4.0Y2.0\nT2\nX10.0Y5.0\nM30\n");
            var gerber = new GerberActionObject();

            Assert.True(gerber.LoadFile(file));

            Assert.Equal(3, gerber.ShapesList.Count);
            // The lower bounds come from the 0.8 mm hole at (1,1): 1 - 0.4 = 0.6. The upper ones
            // come from the 1.2 mm hole at (10,5): 10.6 and 5.6.
            Assert.Equal(0.6f, gerber.XMin, 3);
            Assert.Equal(0.6f, gerber.YMin, 3);
            Assert.Equal(10.6f, gerber.XMax, 3);
            Assert.Equal(5.6f, gerber.YMax, 3);
        }

        [Fact]
        public void ImageFolderListsLayersAndDrawsTheChosenOne()
        {
            string folder = Path.Combine(dir, "slices");
            Directory.CreateDirectory(folder);
            // The Properties file gives the layer count, resolution and image size that LoadFile
            // reads.
            File.WriteAllText(Path.Combine(folder, "Properties"), "layers=2\nresolution=1\nImageWidth=20000\nImageHeight=10000\n");
            // Layer files are written out of number order, blue for 0002 and red for 0001, so the
            // drawing shows which one index 1 picks.
            foreach (var (name, color) in new[] { ("0002.bmp", Color.Blue), ("0001.bmp", Color.Red) })
                using (var bmp = new Bitmap(20, 10))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                    bmp.Save(Path.Combine(folder, name), ImageFormat.Bmp);
                }
            // SingleLayerIndex 1 chooses the second layer, 0002.bmp.
            var images = new ImageFolderActionObject { displayinfo = new PelvaVo.ObjectVisualizationSettingInfo { SingleLayerIndex = 1 } };

            Assert.True(images.LoadFile(folder));
            Assert.Equal(2, images.LayerCount);
            Assert.Equal(1f, images.resolution);

            // 20000 px at resolution 1 is 20 mm wide and 10 mm high; at 1 px/mm on a 50 mm bed.
            images.ISSELECTED = true;
            using (var canvas = new Bitmap(50, 50))
            {
                using (var g = Graphics.FromImage(canvas))
                {
                    g.Clear(Color.White);
                    images.Add2DVectorsToGDI(g, new PointF(0, 0), 50, 50, 1, 1, false, false);
                }
                // The 10 mm high image lands at the bottom of the 50 mm canvas: (10,45) lies
                // inside it and shows layer 0002 in blue, while (10,35) lies above it and stays
                // white.
                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(10, 45).ToArgb());
                Assert.Equal(Color.White.ToArgb(), canvas.GetPixel(10, 35).ToArgb());
            }
        }

        [Fact]
        public void PcodeFileLoadsIntoTheEditor()
        {
            string text = "G90\nG1 X10 Y0 F600\nG1 X10 Y10\n";
            // The ".bmp" before ".pcode" is what the type check below expects to turn into BITMAP.
            string file = Write("part.bmp.pcode", text);
            var pcode = new PcodeActionObject();

            Assert.True(pcode.LoadFile(file));

            Assert.Equal(GCODEFILETYPE.BITMAP, pcode.GcodeFileType);
            // Line breaks are stripped from both sides because the editor may store them as
            // "\r\n".
            Assert.Equal(text.Replace("\n", ""), pcode.GcodeEditor.Text.Replace("\n", "").Replace("\r", ""));
            Assert.Equal(3, pcode.MyGcodeList.Count);
            Assert.Equal(file, pcode.FULLFILENAME);
        }

        [Fact]
        public void PointCloudFileBecomesProbePointsAndLayers()
        {
            // The first line is a comment and the G0 lines are moves, with the center-point
            // comment on the second G0; the four Q lines are the probe points.
            string file = Write("scan.pcd",
                "; probe run\nG0 X0 Y0 Z5\nG0 X10 Y0 Z5 ; center point\nX0 Y0 Z0.2 Q30\nX10 Y0 Z0.2 Q40\nX10 Y10 Z0.4 Q50\nX0 Y10 Z0.4 Q35\n");
            var cloud = new PointCloudActionObject();

            Assert.True(cloud.LoadFile(file));
            cloud.RebuildPointCloudFromEditorText();

            Assert.True(cloud.IsReady);
            Assert.True(cloud.HasCloudPoints);
            Assert.True(cloud.showTemp);
            Assert.Equal(1, cloud.CenterPointIndex);
            // The points at Z 0.2 and Z 0.4 make two layers of two points each, numbered from 0
            // (0-1 and 2-3); the second layer's height is the 0.2 step between them.
            Assert.Equal(2, cloud.ListLayerInfos.Count);
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { cloud.ListLayerInfos[0].StartLine, cloud.ListLayerInfos[0].EndLine, cloud.ListLayerInfos[1].StartLine, cloud.ListLayerInfos[1].EndLine });
            Assert.Equal(0.2f, cloud.ListLayerInfos[1].LayerHeight, 4);
            // Q runs from 30 to 50 across the four points.
            Assert.Equal(30f, cloud.ProbeMinValue);
            Assert.Equal(50f, cloud.ProbeMaxValue);
        }

        [Fact]
        public void GcodeLoadsAndGivesItsPrintText()
        {
            string file = Write("cube.gcode", "G90\nG0 Z0.3 F1200\nG1 X10 Y0 E1\nG1 X10 Y10 E2\nG0 Z0.6\nG1 X0 Y10 E3\n");
            var gcode = new GcodeActionObject(GCODEFILETYPE.NC);

            Assert.True(gcode.LoadFile(file));

            var ms = new MemoryStream();
            var sw = new StreamWriter(ms);
            // The return value is the count of lines written, and the stream content must match
            // the file line for line.
            int lines = gcode.WriteGcodeFromGcodeEditor(sw);
            sw.Flush();
            Assert.Equal(6, lines);
            Assert.Equal(File.ReadAllLines(file), Encoding.ASCII.GetString(ms.ToArray()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            // Z 0.3 and Z 0.6 give two layers, and XMax is the 10 from the G1 moves.
            Assert.Equal(2, gcode.numberOfLayersTall);
            Assert.Equal(10f, gcode.XMax);
            // 30 mm of G1 at 1200 mm/min, plus the lifts (0.6 mm) at the same feed.
            Assert.Equal(30.6 / 20.0, gcode.PrintTime, 3);
        }

        [Fact]
        public void CloneOverridesCopyAnObject()
        {
            // Three types, each with its own Clone override, get the same file name, placement and
            // feed.
            ActionObject[] objects = { new GerberActionObject(), new ImageFolderActionObject(), new PointCloudActionObject() };
            foreach (ActionObject source in objects)
            {
                source.FULLFILENAME = Path.Combine(dir, "source");
                source.xOffset = 12.5f;
                source.rotationZ = 90;
                source.FEEDRATE = 321;

                // The copy must be a new object of the same runtime type, with its action type,
                // file name, offset, rotation and feed carried over.
                ActionObject copy = source.Clone();

                Assert.NotSame(source, copy);
                Assert.IsType(source.GetType(), copy);
                Assert.Equal(source.actionType, copy.actionType);
                Assert.Equal(source.FULLFILENAME, copy.fullFileName);
                Assert.Equal(12.5f, copy.xOffset);
                Assert.Equal(90f, copy.rotationZ);
                Assert.Equal(321, copy.FEEDRATE);
            }
        }
    }
}
