/*
 * Holds static state shared by the main form, a helper that lists image files in a folder, Windows
 * message and execution-state constants, and a worker that rebuilds the job preview.
 * JobUpdater.DoWork clears main.previewArray1, has the project composer fill it, then parses and
 * reduces it into a new GCodeVisual. It then stores the printing time and the visual on main, sets
 * the finished flag, clears previewThread and refreshes the 3D view if one exists.
 */
#region

using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Management;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Repetrel.view.utils;
using Utils;

#endregion

namespace Repetrel
{
    public partial class Main

        : Form

    {
        public  static  view.GlobalSettings  globalSettings  = null;
        /// <summary>
        /// True when the type Mono.Runtime resolves, which happens only under the Mono runtime.
        /// </summary>
        public  static  bool                 IsMono          = (Type.GetType("Mono.Runtime") != null);
        public  static  bool                 IsMac           = false;

		public static WBrowser.WBrowser BrowserForm = null;

        private static bool firstSizeCall = true;

        internal class FindFiles
        {
            public static string[] GRAPHIC_FILES = { "*.bmp", "*.jpg", "*.jpeg", "*.jpe", "*.jfif", "*.tif", "*.tiff", "*.png", "*.gif", "*.wmf", "*.emf" };

            /// <summary>
            /// Searches only the top level of path, once per mask, so a file can appear more than
            /// once: with .NET's three-character extension matching, "photo.jpeg" matches both
            /// "*.jpeg" and "*.jpe", and "scan.tiff" matches both "*.tif" and "*.tiff". Results are
            /// sorted before being lowercased, so the order follows the original casing of the
            /// names on disk.
            /// </summary>
            public static string[] Find(string path, string[] masks)
            {
                ArrayList searchResult = new ArrayList();
                foreach (string mask in masks)
                {
                    searchResult.AddRange(Directory.GetFiles(path, mask));
                }
                searchResult.Sort();
                string[] result = new string[searchResult.Count];
                for (int c = 0; c < searchResult.Count; c++)
                {
                    result[c] = ((string)searchResult[c]).ToLower();
                }
                return result;
            }

        }

        public enum WMessages : int
        {
            WM_LBUTTONDOWN = 513, WM_LBUTTONUP = 514, WM_KEYDOWN = 256, WM_KEYUP = 257, WH_KEYBOARD_LL = 13, WH_MOUSE_LL = 14
        }

        public enum EXECUTION_STATE : uint
        {
            ES_AWAYMODE_REQUIRED = 0x00000040, ES_CONTINUOUS = 0x80000000, ES_DISPLAY_REQUIRED = 0x00000002, ES_SYSTEM_REQUIRED = 0x00000001
        }

        public class JobUpdater
        {
            GCodeVisual visual = null;

            public void DoWork()
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                visual = new GCodeVisual();
                visual.showSelection = true;
                main.previewArray1.Clear();
                main.ProjectComposerControl1.CreateGcodePreview(main.previewArray1);
                visual.parseGCodeShortArray(main.previewArray1, false, 1);
                visual.Reduce();
                main.gcodePrintingTime = visual.ana.printingTime;
                main.newVisual = visual;

                main.jobPreviewThreadFinished = true;
                main.previewThread = null;
                sw.Stop();
                if (main.threedview != null) main.threedview.UpdateChanges();
            }
        }

    }

}
