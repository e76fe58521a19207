/*
 * Connects the form's eleven ecosystem line items to a browser callback and fills them from a
 * newline-separated list of records. Each record holds a path, a URL and a label, split on '<'.
 * The same list is searched for executable paths. Loading the form closes it if another process
 * with the same name is running, and two helpers pick extruder addresses for heater commands. A
 * record's position in the list decides which line item it fills, so the list order must match the
 * array order set below.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Repetrel.View;

namespace Repetrel
{
    public partial class Main : Form
    {
    private void setupEcosystemElements()
    {
        ecosystemElements[0] = ecosystemLineItemSlic3rEXE;
        ecosystemElements[1] = ecosystemLineItemSlic3rConfig;
        ecosystemElements[2] = ecosystemLineItemOpenSCAD;
        ecosystemElements[3] = ecosystemLineItemFreeCAD;
        ecosystemElements[4] = ecosystemLineItemMeshLab;
        ecosystemElements[5] = ecosystemLineItemFlatCAM;
        ecosystemElements[6] = ecosystemLineItemQCAD;
        ecosystemElements[7] = ecosystemLineItemTeamViewer;
        ecosystemElements[8] = ecosystemLineItemInkscape;
        ecosystemElements[9] = ecosystemLineItemGIMP;
        ecosystemElements[10] = ecosystemLineItemCustomApp;


        // Each item calls NavigateToURL to open its link.
        foreach (EcosystemLineItem ecosystemItem in ecosystemElements)
        {
            ecosystemItem.OpenWebBrowserWithURL = NavigateToURL;  // assign delegate to call back with
        }
        // This must run after the array is filled, because loading indexes ecosystemElements by
        // record position.
        LoadEcoSystemLocationPaths();
    }


        public void LoadEcoSystemLocationPaths()
        {
            // x advances for every record, including skipped ones, so the third record always goes
            // to element 2.
            int x = 0;
            ApplicationPathURLLabelStrings = ecosystemFileNames.Split('\n');
            foreach (String app in ApplicationPathURLLabelStrings)
            {
                String[] appStrings = app.Split('<');

                // A record fills its item only if it has exactly three fields and its path exists
                // as a file or directory. Otherwise the item keeps its current values.
                if ((System.IO.File.Exists(appStrings[0]) || System.IO.Directory.Exists(appStrings[0])) && appStrings.Length == 3)
                {
                    ecosystemElements[x].EXELOCATION = appStrings[0];
                    ecosystemElements[x].setURL(appStrings[1]);
                    ecosystemElements[x].LABELTEXT = appStrings[2];
                }
                x++;
            }
        }

        /// <summary>
        /// Returns the path of the first record whose path ends with ExecutableName, for example
        /// "C:\tools\a.exe" for "a.exe". Unlike loading, a directory does not count as found here.
        /// When the file is missing or no record matches, it shows a message and returns "".
        /// </summary>
        public string FindEcoSystemExecutablePath(String ExecutableName)
        {
            ApplicationPathURLLabelStrings = ecosystemFileNames.Split('\n');
            foreach (String app in ApplicationPathURLLabelStrings)
            {
                String[] locations = app.Split('<');
                if (locations[0].EndsWith(ExecutableName))
                {
                    if (File.Exists(locations[0]))
                        return locations[0];

                    MessageBox.Show("Executable is no longer at desiganated location "
                        + locations[0] + "\nPlease edit your ECOSYTEM CONFIGURATION for " + ExecutableName);
                    return "";
                }
            }

            MessageBox.Show("Executable NOT found " + ExecutableName + "\nPlease edit your ECOSYTEM CONFIGURATION for " + ExecutableName);
            return "";
        }



        public void RedrawGcodeView()
        {

        }

        private void Main_Load(object sender, EventArgs e)
        {
            // The count includes this process, so a value above 1 means another copy is running.
            if (NumberOfInstances() > 1)
            {
                SystemSounds.Question.Play();

                System.Windows.Forms.Application.Exit();
                System.Windows.Forms.Application.ExitThread();
                
            }
         }
       

        public int NumberOfInstances()    // returns an int now, caller decides what to do with the number of instances
        {
            string currentProcess = Process.GetCurrentProcess().ProcessName;
            Process[] procs = Process.GetProcessesByName(currentProcess);

            if (procs.Length > 1)
            {
                MessageBox.Show("Instance of " + currentProcess + "Pelvolia already running"); 
            }

            return procs.Length;

        }
    
    public event languageChangedEvent languageChanged;


    /// <summary>
    /// Returns the address of the first non-null, enabled extruder whose ADDRESS is 90 or less, or
    /// "10" if there is none.
    /// </summary>
    public string Get1stExtruder()
        {
            foreach (var _temp in printPanel.Extruders)
            {
                if (_temp == null)
                    continue;
                if (_temp.ADDRESS > 90)
                    continue;

                if (_temp.Enabled) return _temp.NudExtruderAddress.Value.ToString();
            }
            return "10";
        }


        /// <summary>
        /// Turns on the heater of every enabled extruder. Returns the address of the last enabled
        /// one that is not 91, or "91" if there is none. For example, enabled 10 and 91 gives "10".
        /// </summary>
        public string TurnOnAllExtruderHeaters()
        {
            string waitfor = "91";
            foreach (var _temp in printPanel.Extruders)
            {
                if (_temp == null)
                    continue;
                if (_temp.Enabled)
                {
                    if (_temp.NudExtruderAddress.Value != 91)
                        waitfor = _temp.NudExtruderAddress.Value.ToString();
                    _temp.SetFusionChamberTemp(true);
                }
            }
            return waitfor;
        }

  }


}
