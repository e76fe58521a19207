/*
 * Loads a pcode file into the G-code editor and visual, and watches that file on disk. LoadFile
 * takes the file type from the double extension. Files up to 20,000,000 bytes are read at once;
 * larger ones go to ReadBigGcodeFile on a separate thread, and LoadFile returns before that thread
 * finishes.
 */
using System;
using System.IO;
using System.Threading;

namespace Repetrel
    {
    public class PcodeActionObject : GcodeActionObject
        {
        public PcodeActionObject() : base(GCODEFILETYPE.NC)
            {
            actionType = ActionType.Pcode;

            visual = new GCodeVisual();
            visual.parentObject = this;
            visual.HeadFilamentColors = HeadFilamentColors;
            }

        public override bool LoadFile(string filename, bool IsReload = false)
            {
            FULLFILENAME = filename;

            // The watcher is narrowed to this one file; events are enabled for every action type
            // except Project.
            fileSystemWatcher.Path = Path.GetDirectoryName(filename);
            fileSystemWatcher.Filter = Path.GetFileName(filename);

            if (actionType != ActionType.Project)
                fileSystemWatcher.EnableRaisingEvents = true;

            LastModifiedTime = DateTime.Now;

            FileInfo fi = new FileInfo(filename);
            if (!fi.Exists)
                return false;
            long L = fi.Length;
            FileToBigDisplayOnly1E6lines = L > 20 * 1000 * 1000;

            // The checks ignore case, e.g. scan.Raster.pcode becomes RASTER.
            if (filename.ToUpper().EndsWith(".BMP.PCODE"))
                {
                GcodeFileType = GCODEFILETYPE.BITMAP;
                }
            else if (filename.ToUpper().EndsWith(".RASTER.PCODE"))
                {
                GcodeFileType = GCODEFILETYPE.RASTER;
                }
            else
                GcodeFileType = GCODEFILETYPE.NC;

            headsUsed = new bool[15];
            if (!FileToBigDisplayOnly1E6lines)
                {
                GcodeEditor.ReadFile(filename, false);

                // Raster files leave MyGcodeList as it was.
                if (GcodeFileType != GCODEFILETYPE.RASTER)
                    MyGcodeList = GcodeEditor.gcodeBytesList;

                UpdateVisualGcode(false);
                }
            else
                {
                Thread aThread = new Thread(new ParameterizedThreadStart(this.ReadBigGcodeFile));
                aThread.Start(this);
                }
            return true;
            }

        }
}
