/*
 * Merges a directory of per-layer SVG files into one layered SVG and passes that file to the base
 * loader. The files are sorted by the integer after the last underscore in their names. Only files
 * whose number parses take part. Page size comes from the first such file. Each file's first path
 * outline becomes one layer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace Repetrel
{
    public class IceSvgActionObject: SvgActionObject
    {
        /// <summary>
        /// Orders file names by their numeric suffix rather than alphabetically, so "a_10.svg"
        /// sorts after "a_9.svg".
        /// </summary>
        public class ComparerN:IComparer<string>
        {
            /// <summary>
            /// Reads the text between the last underscore and the last dot: "slice_12.svg" gives
            /// 12. A non-numeric suffix gives -1.
            /// </summary>
            public static int getIndex (string filename)
            {
                int start = filename.LastIndexOf("_");
                int end = filename.LastIndexOf(".");

                string sf = filename.Substring(start + 1, end - start-1);
                int f = -1;
                try
                {
                    f = Convert.ToInt32(sf.ToString());
                }
                catch (Exception e)
                {
                    f = -1;
                }
                return f;
            }
            /// <summary>
            /// Names whose suffix is not a number get -1, so they sort ahead of every numbered
            /// file. Equal numbers compare as 0.
            /// </summary>
            public int Compare(string sf, string ss)
            {
                int f = getIndex(sf);
                int s = getIndex(ss);
                if (f > s) return 1;
                else
                if (f < s) return -1;
                else return 0;
            }
        }

        public IceSvgActionObject()
        {
            actionType = ActionType.ICESVG;
            COLOR = Color.Yellow;
        }
        /// <summary>
        /// Accepts only a directory and returns false for a plain file. The merged file is written
        /// inside the directory, named after it, for example "C:\parts\gear" gives
        /// "C:\parts\gear\gear.svg".
        /// </summary>
        public override bool LoadFile(String filename, bool IsReload = false)
        {
            FileAttributes attr = File.GetAttributes(filename);
            if ((attr & FileAttributes.Directory) != FileAttributes.Directory) return false;

            String[] svgfiles = Directory.GetFiles(filename, "*.svg");

            string outfile = filename + "\\" + Path.GetFileName(filename) + ".svg";

            ComparerN compare = new ComparerN();

            Array.Sort(svgfiles,compare);

            SizeF size = new SizeF();

            // The size of the first valid file in sorted order becomes the page size. If no file
            // is valid, the size stays 0 by 0.
            foreach(string file in svgfiles)
            {
                if (IsValidateFile(file))
                {
                    size = GetSizeF(file);
                    break;
                }
            }

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
            sb.AppendLine("<!DOCTYPE svg PUBLIC \" -//W3C//DTD SVG 1.0//EN\" \"http://www.w3.org/TR/2001/REC-SVG-20010904/DTD/svg10.dtd\">");
            sb.AppendLine(string.Format("<svg width=\"{0}\" height=\"{1}\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:svg =\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" xmlns:slic3r=\"http://slic3r.org/namespaces/slic3r\">", size.Width, size.Height));

            float z = 0;
            float delta = 0.25f;
            int layercount = 0;

            // Files that are invalid or have no outline are skipped without using up a layer
            // number, so layer ids stay consecutive.
            foreach (string file in svgfiles)
            {
                if (!IsValidateFile(file))
                    continue;
                string body = GetBodyString(file);
                if (body.Length == 0)
                    continue;

                // The z value grows by 0.25 per written layer and is divided by 1000000 when
                // written, so the third layer gets 0.5 / 1000000.
                sb.AppendLine (string.Format("<g id=\"layer{0}\" slic3r:z=\"{1}\">",layercount, z/(float)1000000));

                sb.AppendLine ("<polygon slic3r:type=\"contour\" points=\"" + body + "\" style=\"fill: white\"/>");

                sb.AppendLine("</g>");

                z += delta;

                layercount++;
            }

            sb.AppendLine("</svg>");

            File.WriteAllText(outfile, sb.ToString());

            // The base class loads the merged file that was just written, so that file must exist
            // on disk before this call.
            base.LoadFile(outfile,false);

            return true;
        }

        /// <summary>
        /// Returns the text between the first `d="M ` and the next " Z": `d="M 1 2 L 3 4 Z"` gives
        /// "1 2 L 3 4". It returns an empty string if either marker is missing. The result fills a
        /// polygon's points.
        /// </summary>
        public string GetBodyString(string filename)
        {
            string filebody = File.ReadAllText(filename);
            string start_with = "d=\"M ";
            string end = " Z";
            int start = filebody.IndexOf(start_with);
            if (start < 0) return "";

            start += start_with.Length;

            int end_index = filebody.IndexOf(end,start);
            if (end_index < 0) return "";

            filebody = filebody.Substring(start, end_index-start);

            return filebody;
        }

        /// <summary>
        /// A file counts as valid only when its name carries a numeric suffix. Its content is not
        /// checked.
        /// </summary>
        public bool IsValidateFile(string filename)
        {
            int index = ComparerN.getIndex (filename);
            if (index == -1) return false;
            return true;
        }

        /// <summary>
        /// Width and height count only when written with an "mm" suffix. A missing marker gives an
        /// empty size. A value that fails to parse stays 0, and values are read with the invariant
        /// number format.
        /// </summary>
        public SizeF GetSizeF(string filename)
        {
            string filebody = File.ReadAllText(filename);

            string prestr = "width=\"";
            int index = filebody.IndexOf (prestr);
            if (index < 0)
                return new SizeF();

            index += prestr.Length;

            int endindex = filebody.IndexOf("mm\"", index);
            if (endindex < 0)
                return new SizeF();

            string swidth = filebody.Substring(index, endindex - index);

            float width = 0;
            float height = 0;

            float.TryParse(swidth, NumberStyles.Float, CultureInfo.InvariantCulture, out width);

            // The height marker is searched from the start of the file, independent of where the
            // width was found.
            prestr = "height=\"";
            index = filebody.IndexOf (prestr);
            if (index < 0)
                return new SizeF();

            index += prestr.Length;

            endindex = filebody.IndexOf("mm\"", index);
            if (endindex < 0)
                return new SizeF();

            string sheight = filebody.Substring(index, endindex - index);



            float.TryParse(sheight, NumberStyles.Float, CultureInfo.InvariantCulture, out height);

            return new SizeF(width, height);
        }
    }
}
