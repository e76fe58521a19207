/*
 * Project handling for the main form. Menu handlers open a project file and rebuild the
 * action-object tree from its XML. Others copy slicer recipe folders into the composer's recipe
 * folders, convert STEP, IGES and IV files to STL through an external CAD process, adapt G-code
 * from another tool, and export the current view's STL files for an embedded slicer. Loading flows
 * from OpenANDAddProject or OpenandLoadProject(string) into OpenandLoadProject(string, bool),
 * which deserializes a SerializableTreeCollection, dispatches each top-level node by action type,
 * hands its children to RecursivelyAddNodes and keeps hotHeadSettings on the form.
 * loadSettingsFromProject reads that string later, when an extruder calls the delegate wired at
 * the end of loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.IO.Ports;
using System.Speech.Synthesis;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;




using System.Data.SqlClient;

using CustomTools;
using Repetrel;

using PelvaVo;
using WBrowser;

namespace Repetrel
{
    public partial class Main : Form
    {

        /// <summary>
        /// Navigates the embedded browser first, then selects the browser tab so the user sees the
        /// page.
        /// </summary>
        private void trainingVideosToolStripMenuItem_Click(object sender, EventArgs e)
        {

            BrowserForm.NavigateToZalnotraVideos();
            tabControlView.SelectedTab = TPWebBrowser;
        }

         #region ProjectManagement

        /// <summary>
        /// Copies the three default recipe folders (print, printer, filament) from the fixed recipe
        /// root into the composer's matching folders, then refreshes the composer. The last four
        /// calls are the finishing sequence shared by every recipe handler here.
        /// </summary>
        private void slicr3SettingsFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string source;
            string destination;

            source = @"C:\Repetrel\Recipes\Slic3r\print";
            destination = (main.ProjectComposerControl1.printFolder);
            fileTool1.ShellCopyAll(source, destination);

            source = @"C:\Repetrel\Recipes\Slic3r\printer";
            destination = (main.ProjectComposerControl1.printerFolder);
            fileTool1.ShellCopyAll(source, destination);

            source = @"C:\Repetrel\Recipes\Slic3r\filament";
            destination = (main.ProjectComposerControl1.filamentFolder);
            fileTool1.ShellCopyAll(source, destination);

            // GUI values are stored into the action object before the flag is set, the first tab
            // is selected and the reload reads the properties back.
            main.ProjectComposerControl1.StoreGUIToActionObject();
            main.ProjectComposerControl1.updateslicerRecipeComboBoxes = true;
            main.tabControlView.SelectedIndex = 0;
            main.ProjectComposerControl1.LoadGUIFromActionObjectProperties();
        }

        private void slic3rDefaultPrintRecipesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only requests a redraw of the 3D view; no file is opened by this handler.
        /// </summary>
        private void OpenFileTMSI_Click(object sender, EventArgs e)
        {
            ProjectComposerControl1.RequestRedraw3D(); ;
        }
        /// <summary>
        /// Rebuilds the open-file menu item's entries from the project file history each time it is
        /// clicked, passing the HYPROJ file type.
        /// </summary>
        private void OpenFileTMSI_Click_1(object sender, EventArgs e)
        {
            Utils.RegMemory.PopulateTSMIWithRecentFiles(OpenFileTMSI, Utils.RegMemory.ProjectFileHistory, Utils.ActionFileTypes.HYPROJ);
        }


        /// <summary>
        /// Asks the user for a project file and loads it. When isAddProject is false the existing
        /// tree is replaced; when true the file's nodes are appended. Cancelling the dialog, or
        /// RegisterFileToOpen returning false, leaves the tree, job name and title unchanged.
        /// </summary>
        private void OpenANDAddProject(bool isAddProject)
        {
            string fileDir = (@"C:\RepetrelProjects\");
            // The default project folder is created on first use so the dialog can always start
            // there.
            if (Directory.Exists(fileDir) == false)
            {
                Directory.CreateDirectory(@"C:\RepetrelProjects\");
            }
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = fileDir;
            openFileDialog1.Filter = "Zalnotra project files (*.HYPROJ)|*.hyproj";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.OK)
                return;

            // RegisterFileToOpen can veto the load; when it returns false nothing is loaded or
            // retitled.
            if (!Utils.RegMemory.RegisterFileToOpen(openFileDialog1.FileName, Utils.ActionFileTypes.HYPROJ))
                return;

            OpenandLoadProject(openFileDialog1.FileName, isAddProject);
            // OpenandLoadProject has already set CurrentJobName to the name without extension;
            // this overwrites it with the full path, so a file picked as demo.hyproj leaves the
            // whole path, not demo, as the job name.
            string pathName = openFileDialog1.FileName;
            ProjectComposerControl1.CurrentJobName = pathName;

            // The window title shows the full path of the loaded file.
            this.Text = "Zalnotra " + pathName;

        }



        /// <summary>
        /// Entry point for callers that hold a path. An empty string opens the file dialog in
        /// replace mode; any other value loads directly without adding. A null path is not treated
        /// as empty and goes to the direct load.
        /// </summary>
        public void OpenandLoadProject(string ProjectFullFileName)
        {


            if (ProjectFullFileName == "")
            {
                OpenANDAddProject(false);
 
            }
            else
                OpenandLoadProject(ProjectFullFileName, false);

        }


        /// <summary>
        /// Loads a project XML file into the composer tree. It records the location, adds the file
        /// to recent history and deserializes the tree. It then keeps hotHeadSettings, clears the
        /// tree unless adding, and rebuilds nodes by action type. Last, it makes the selected
        /// node's object the working object, wires extruder callbacks and requests a 3D redraw.
        /// Exceptions from reading or deserializing propagate before the tree is touched, though
        /// projectLocation and CurrentJobName are already updated by then.
        /// </summary>
        public void OpenandLoadProject(string ProjectFullFileName, bool isAddProject)
        {
            projectLocation = ProjectFullFileName;
            string sName = Path.GetFileNameWithoutExtension(ProjectFullFileName);
            ProjectComposerControl1.CurrentJobName = sName;

            LogBox.addColorText("Zalnotra Project Loaded Name=" + sName, Color.Lime);

            // Directory plus the file name without extension: a project board.hyproj in folder p
            // gives p\board.
            projectFolderFilesName = (Path.GetDirectoryName(ProjectFullFileName) + @"\" + (Path.GetFileNameWithoutExtension(ProjectFullFileName)));

            string projectname = Path.GetFileNameWithoutExtension(ProjectFullFileName);

            SerializableTreeCollection sTreeCol = new SerializableTreeCollection();
            // History is updated before parsing, so a file that fails to deserialize still appears
            // in the recent list.
            Utils.RegMemory.SaveToRecentFileHistory(ProjectFullFileName, Utils.ActionFileTypes.HYPROJ);
            XmlSerializer serializer = new XmlSerializer(sTreeCol.GetType());

            // Read the XML file and deserialize it back in an object
            StreamReader reader = new StreamReader(ProjectFullFileName);

            SerializableTreeCollection sTree = (SerializableTreeCollection)serializer.Deserialize(reader);
            reader.Close();

            // The '|'-separated extruder settings string from the file replaces the form's copy;
            // loadSettingsFromProject picks segments from it by index.
            hotHeadSettings = sTree.hotHeadSettings;

            // The rebuilt TreeView's top-level nodes are cast to ActionObjectTreeNode by the loop
            // below, so any other node type there would throw InvalidCastException.
            TreeView newTree = sTree.getTreeViewFromSerializableTreeCollection();


            TreeNodeCollection newTreeNodes = newTree.Nodes;
            string newNodeName = projectname;
            // Skipping this clear is what makes the add-project path append the file's nodes to
            // the existing tree.
            if (!isAddProject)
            {
                ProjectComposerControl1.treeViewActionObjects.Nodes.Clear();
            }
            // Nodes[0] must exist, so an empty tree throws here. When the first node is a project
            // node, a fresh project root is added, named after the file rather than the stored
            // fullFileName.
            ActionObjectTreeNode newNode = (ActionObjectTreeNode)newTree.Nodes[0];
            if (newNode.ACTIONOBJECT.actionType == ActionType.Project)
            {
                newNode = ProjectComposerControl1.addNode(TreeNodeType.Project, null, projectname, "");
            }


            // Walks only the top-level nodes. Each is rebuilt through addNode, and its children go
            // to RecursivelyAddNodes with newIterateNode, which stays null in cases that do not
            // assign it.
            foreach (ActionObjectTreeNode nodeIterator in newTreeNodes)
            {
                ActionObjectTreeNode newIterateNode = null;

                if (nodeIterator.ACTIONOBJECT != null)
                {
                    
                            switch (nodeIterator.ACTIONOBJECT.actionType)
                            {
                                case ActionType.Project:
                                    newNodeName = Path.GetFileNameWithoutExtension(nodeIterator.ACTIONOBJECT.fullFileName);
                                    // A name shorter than two characters skips creating a project
                                    // node at this level, whereas RecursivelyAddNodes substitutes
                                    // the name Project in the same case.
                                    if (newNodeName.Length < 2)
                                    {
                                        break;
                                    }
                                    newNode = ProjectComposerControl1.addNode(TreeNodeType.Project, null, newNodeName, "");

                                    break;

                                case ActionType.Text:
                                    newNodeName = nodeIterator.ACTIONOBJECT.TEXT;
                                    newIterateNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(nodeIterator.ACTIONOBJECT), nodeIterator.ACTIONOBJECT, nodeIterator.ACTIONOBJECT.TEXT, nodeIterator.fileName);
                                    // A text node becomes the working object, its properties are
                                    // pushed to the GUI, and a cloned font is installed so the
                                    // composer holds its own Font instance rather than sharing the
                                    // stored one.
                                    ProjectComposerControl1.WORKINGACTIONOBJECT = nodeIterator.ACTIONOBJECT;
                                    ProjectComposerControl1.LoadGUIFromActionObjectProperties(ProjectComposerControl1.WORKINGACTIONOBJECT);
                                    ProjectComposerControl1.FONT = (Font)ProjectComposerControl1.WORKINGACTIONOBJECT.FONT.Clone();
                                    ProjectComposerControl1.UpdateFontObject();
                                    

                                    break;
                                case ActionType.TextMessage:
                                    newNodeName = nodeIterator.ACTIONOBJECT.TEXT;
                                    // Text message nodes are labelled with their SMS number
                                    // instead of their text.
                                    newIterateNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(nodeIterator.ACTIONOBJECT), nodeIterator.ACTIONOBJECT, ((SMSActionObject)nodeIterator.ACTIONOBJECT).SMSNumber, nodeIterator.fileName);
                                    break;

                                case ActionType.DXFFile:
                                    // DXF nodes are not passed to addNode here: processDxfFile
                                    // receives the object and its file path, and newIterateNode
                                    // stays null.
                                    newNodeName = Path.GetFileNameWithoutExtension(nodeIterator.ACTIONOBJECT.FULLFILENAME);
                                    DXFActionObject thisDxf = (DXFActionObject)nodeIterator.ACTIONOBJECT;
                                    ProjectComposerControl1.processDxfFile(thisDxf, thisDxf.FULLFILENAME);
                                    //This updates the current DXF parameters to match the settings saved in the project file, and then saves it
                                    //to the new working action object.
                                    thisDxf.CopyActionCheckBoxState(ProjectComposerControl1.WORKINGACTIONOBJECT);

                                    break;
                                case ActionType.DrillFile:
                                    newNodeName = Path.GetFileNameWithoutExtension(nodeIterator.ACTIONOBJECT.FULLFILENAME);

                                    // Drill data is loaded from the node's fileName rather than
                                    // FULLFILENAME, and the drill path is sorted before path
                                    // points are created from it.
                                    newIterateNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(nodeIterator.ACTIONOBJECT), nodeIterator.ACTIONOBJECT, newNodeName, nodeIterator.fileName);
                                    ((DrillActionObject)nodeIterator.ACTIONOBJECT).LoadFile(nodeIterator.fileName);
                                    ((DrillActionObject)nodeIterator.ACTIONOBJECT).sortDrillPath();
                                    ((DrillActionObject)nodeIterator.ACTIONOBJECT).CreatePathPoints();
                                    foreach (DrillActionGroup dag in ((DrillActionObject)nodeIterator.ACTIONOBJECT).toolList)
                                    {
                                    }

                                    break;
                                // Paste, CNC, QR code and Gerber package nodes add nothing at the
                                // top level, yet their children are still walked with a null base
                                // node.
                                case ActionType.GCODE_PASTE:
                                    break;
                                case ActionType.CNCFile:
                                    break;
                                case ActionType.Gcode:
                                    newNodeName = Path.GetFileNameWithoutExtension(nodeIterator.ACTIONOBJECT.FULLFILENAME);
                                    // G-code, STL and Gerber nodes are added, their files are read
                                    // from FULLFILENAME, and the GUI is reloaded from whatever
                                    // object is currently working.
                                    newIterateNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(nodeIterator.ACTIONOBJECT), nodeIterator.ACTIONOBJECT, newNodeName, nodeIterator.fileName);
                                    ((GcodeActionObject)nodeIterator.ACTIONOBJECT).LoadFile(nodeIterator.ACTIONOBJECT.FULLFILENAME);
                                    ProjectComposerControl1.LoadGUIFromActionObjectProperties();
                                    break;
                                case ActionType.STLFile:
                                    newNodeName = Path.GetFileNameWithoutExtension(nodeIterator.ACTIONOBJECT.FULLFILENAME);
                                    newIterateNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(nodeIterator.ACTIONOBJECT), nodeIterator.ACTIONOBJECT, newNodeName, nodeIterator.fileName);
                                    ((STLActionObject)nodeIterator.ACTIONOBJECT).loadFile(nodeIterator.ACTIONOBJECT.FULLFILENAME);
                                    ProjectComposerControl1.LoadGUIFromActionObjectProperties();
                                    break;
                                case ActionType.QRCODE:
                                    break;
                                case ActionType.Gerber:
                                    newNodeName = Path.GetFileNameWithoutExtension(nodeIterator.ACTIONOBJECT.FULLFILENAME);
                                    newIterateNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(nodeIterator.ACTIONOBJECT), nodeIterator.ACTIONOBJECT, newNodeName, nodeIterator.fileName);
                                    ((GerberActionObject)(nodeIterator.ACTIONOBJECT)).LoadFile(nodeIterator.ACTIONOBJECT.FULLFILENAME);
                                    ProjectComposerControl1.LoadGUIFromActionObjectProperties();
                                    break;
                                case ActionType.GERBERPACKAGE:
                                    break;

                                default:
                                    break;
                            }
                }
                else
                {
                    // A top-level node without an action object is recreated with the label Main.
                    newIterateNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(nodeIterator.ACTIONOBJECT), nodeIterator.ACTIONOBJECT, "Main", nodeIterator.fileName);
                }


                // Children are rebuilt for every top-level node, including ones whose own case
                // added nothing.
                RecursivelyAddNodes(nodeIterator, newIterateNode);
            }
            // After rebuilding, the selected node's action object, if it has one, becomes the
            // working object and is shown in the GUI. With no selection, the working object is
            // whatever the last load step left.
            if ((ActionObjectTreeNode)ProjectComposerControl1.treeViewActionObjects.SelectedNode != null)
            {
                if (((ActionObjectTreeNode)(ProjectComposerControl1.treeViewActionObjects.SelectedNode)).ACTIONOBJECT != null)
                {
                    ProjectComposerControl1.WORKINGACTIONOBJECT = ((ActionObjectTreeNode)ProjectComposerControl1.treeViewActionObjects.SelectedNode).ACTIONOBJECT;
                    ProjectComposerControl1.LoadGUIFromActionObjectProperties();
                }
            }

            // Every non-null extruder gets a delegate back to loadSettingsFromProject so it can
            // call back with its index. Because this is an assignment, each load replaces the
            // delegate set by an earlier one.
            foreach (var extruder in printPanel.Extruders)
            {
                if (extruder != null)
                {
                    extruder.loadSettingsFromProject = new FDMExtruder.intDelegate(loadSettingsFromProject);
                }
            }

            this.redraw3DRequest();


        }

        /// <summary>
        /// Applies one extruder's saved settings from hotHeadSettings. The index picks both a
        /// '|'-separated segment and the extruder slot at the same position: 11 to 15 map to 0 to
        /// 4, 16 to 10, 21 to 25 to 5 to 9, 26 to 12, 41 to 11, 91 to 13 and 92 to 14. For example,
        /// index 21 takes Split('|')[5] and gives it to Extruders[5]. Unlisted indexes do nothing,
        /// and a string with too few segments throws IndexOutOfRangeException.
        /// </summary>
        private void loadSettingsFromProject(int index)
        {

            // A null or empty string means no project settings are loaded, so the user gets a
            // message and no extruder changes.
            if (!String.IsNullOrEmpty(hotHeadSettings))
            {
                string tmp = "";
                switch (index)
                {
                    case 11:  //u1
                        // SoapString is set to the raw segment first, and DeSerialize then applies
                        // the same text to the extruder.
                        tmp = hotHeadSettings.Split('|')[0];
                        printPanel.Extruders[0].SoapString = tmp;
                        printPanel.Extruders[0].DeSerialize(tmp);
                        break;


                    case 12: //u2
                        tmp = hotHeadSettings.Split('|')[1];
                        printPanel.Extruders[1].SoapString = tmp;
                        printPanel.Extruders[1].DeSerialize(tmp);
                        break;

                    case 13: //u3
                        tmp = hotHeadSettings.Split('|')[2];
                        printPanel.Extruders[2].SoapString = tmp;
                        printPanel.Extruders[2].DeSerialize(tmp);
                        break;


                    case 14: //u4
                        tmp = hotHeadSettings.Split('|')[3];
                        printPanel.Extruders[3].SoapString = tmp;
                        printPanel.Extruders[3].DeSerialize(tmp);
                        break;

                    case 15: //u5
                        tmp = hotHeadSettings.Split('|')[4];
                        printPanel.Extruders[4].SoapString = tmp;
                        printPanel.Extruders[4].DeSerialize(tmp);
                        break;

                    case 16: //hp-u1
                        tmp = hotHeadSettings.Split('|')[10];
                        printPanel.Extruders[10].SoapString = tmp;
                        printPanel.Extruders[10].DeSerialize(tmp);
                        break;

                    case 21: //s1
                        tmp = hotHeadSettings.Split('|')[5];
                        printPanel.Extruders[5].SoapString = tmp;
                        printPanel.Extruders[5].DeSerialize(tmp);
                        break;


                    case 22: //s2
                        tmp = hotHeadSettings.Split('|')[6];
                        printPanel.Extruders[6].SoapString = tmp;
                        printPanel.Extruders[6].DeSerialize(tmp);
                        break;

                    case 23: //s3
                        tmp = hotHeadSettings.Split('|')[7];
                        printPanel.Extruders[7].SoapString = tmp;
                        printPanel.Extruders[7].DeSerialize(tmp);
                        break;


                    case 24: //s4
                        tmp = hotHeadSettings.Split('|')[8];
                        printPanel.Extruders[8].SoapString = tmp;
                        printPanel.Extruders[8].DeSerialize(tmp);
                        break;

                    case 25: //s5
                        tmp = hotHeadSettings.Split('|')[9];
                        printPanel.Extruders[9].SoapString = tmp;
                        printPanel.Extruders[9].DeSerialize(tmp);
                        break;

                    case 26: //s6
                        tmp = hotHeadSettings.Split('|')[12];
                        printPanel.Extruders[12].SoapString = tmp;
                        printPanel.Extruders[12].DeSerialize(tmp);
                        break;

                    case 41:  //optical
                        tmp = hotHeadSettings.Split('|')[11];
                        printPanel.Extruders[11].SoapString = tmp;
                        printPanel.Extruders[11].DeSerialize(tmp);
                        break;

                    case 91: //direct
                        tmp = hotHeadSettings.Split('|')[13];
                        printPanel.Extruders[13].SoapString = tmp;
                        printPanel.Extruders[13].DeSerialize(tmp);
                        break;

                    case 92: //u3 Colossus
                        tmp = hotHeadSettings.Split('|')[14];
                        printPanel.Extruders[14].SoapString = tmp;
                        printPanel.Extruders[14].DeSerialize(tmp);
                        break;



                }
            }
            else
            {
                MessageBox.Show("You have not loaded a project.  Please load a project and try again.");
            }
        }


        /// <summary>
        /// Rebuilds the direct children of newIteratedNode through addNode, dispatching on action
        /// type much like the top-level loop. It goes only one level deep: it never calls itself,
        /// so grandchildren are not rebuilt. Each added child reassigns baseNode, but baseNode is
        /// never passed on to place nodes.
        /// </summary>
        private void RecursivelyAddNodes(ActionObjectTreeNode newIteratedNode, ActionObjectTreeNode baseNode)
        {
            if (newIteratedNode.Nodes.Count > 0)
            {
                string newNodeName = "?";
                int counter = 0;
                foreach (ActionObjectTreeNode iteratedNode in newIteratedNode.Nodes)
                {
                    // Children without an action object are skipped here, unlike the top level,
                    // which relabels them Main.
                    if (iteratedNode.ACTIONOBJECT == null)
                        continue;

                    // The default label is the object's text; the file-based cases override it
                    // with the file name without extension.
                    newNodeName = iteratedNode.ACTIONOBJECT.TEXT;
                    switch (iteratedNode.ACTIONOBJECT.actionType)
                    {
                        case ActionType.Project:
                            newNodeName = Path.GetFileNameWithoutExtension(iteratedNode.ACTIONOBJECT.fullFileName);
                            // Names shorter than two characters fall back to the label Project.
                            if (newNodeName.Length < 2) newNodeName = "Project";
                            ActionObjectTreeNode newNode = ProjectComposerControl1.addNode(TreeNodeType.Project, null, newNodeName, "");
                            break;

                        case ActionType.Text:
                            newNodeName = iteratedNode.ACTIONOBJECT.TEXT;
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, iteratedNode.ACTIONOBJECT.TEXT, iteratedNode.fileName);
                            ProjectComposerControl1.WORKINGACTIONOBJECT = iteratedNode.ACTIONOBJECT;
                            ProjectComposerControl1.LoadGUIFromActionObjectProperties(ProjectComposerControl1.WORKINGACTIONOBJECT);
                            ProjectComposerControl1.UpdateFontObject();
                            
                            break;
                        case ActionType.TextMessage:
                            newNodeName = iteratedNode.ACTIONOBJECT.TEXT;
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, ((SMSActionObject)iteratedNode.ACTIONOBJECT).SMSNumber, iteratedNode.fileName);
                            break;
                        case ActionType.DXFFile:

                            newNodeName = Path.GetFileNameWithoutExtension(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, newNodeName, iteratedNode.fileName);
                            DXFActionObject newDXF = (DXFActionObject)iteratedNode.ACTIONOBJECT;
                            // Nested DXF objects are added with addNode and their 3D vectors are
                            // built directly, instead of going through processDxfFile as at the
                            // top level.
                            newDXF.Create3DVectors();
                            
                            
                            break;
                        case ActionType.DrillFile:
                            newNodeName = Path.GetFileNameWithoutExtension(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, newNodeName, iteratedNode.fileName);
                            ((DrillActionObject)iteratedNode.ACTIONOBJECT).LoadFile(iteratedNode.fileName);
                            ((DrillActionObject)iteratedNode.ACTIONOBJECT).sortDrillPath();
                            ((DrillActionObject)iteratedNode.ACTIONOBJECT).CreatePathPoints();
                            foreach (DrillActionGroup dag in ((DrillActionObject)iteratedNode.ACTIONOBJECT).toolList)
                            {
                            }
                            break;
                        case ActionType.GCODE_PASTE:
                            break;

                        // CNC files are rebuilt only at this level, since the top-level loop
                        // ignores them; they load from fileName.
                        case ActionType.CNCFile:
                            newNodeName = Path.GetFileNameWithoutExtension(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, newNodeName, iteratedNode.fileName);
                            ((CNCActionObject)iteratedNode.ACTIONOBJECT).LoadFile(iteratedNode.fileName);
                            break;
                        case ActionType.Gcode:
                            newNodeName = Path.GetFileNameWithoutExtension(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, newNodeName, iteratedNode.fileName);
                            ((GcodeActionObject)iteratedNode.ACTIONOBJECT).LoadFile(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            break;
                        case ActionType.STLFile:
                            newNodeName = Path.GetFileNameWithoutExtension(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, newNodeName, iteratedNode.fileName);
                            ((STLActionObject)iteratedNode.ACTIONOBJECT).loadFile(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            break;
                        case ActionType.QRCODE:
                            break;
                        case ActionType.Gerber:
                            newNodeName = Path.GetFileNameWithoutExtension(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            baseNode = ProjectComposerControl1.addNode(SerializableTreeCollection.getTreeNodeType(iteratedNode.ACTIONOBJECT), iteratedNode.ACTIONOBJECT, newNodeName, iteratedNode.fileName);
                            ((GerberActionObject)iteratedNode.ACTIONOBJECT).LoadFile(iteratedNode.ACTIONOBJECT.FULLFILENAME);
                            break;
                        case ActionType.GERBERPACKAGE:
                            break;
                    }
                    counter++;
                }
            }
        }

        #endregion

         /// <summary>
         /// Writes the current view's STL files to a temporary folder and starts the embedded
         /// slicer if none exists yet.
         /// </summary>
         private void exportToolStripMenuItem_Click(object sender, EventArgs e)
         {
             ConvertZalnotraViewToSlic3rMultiMaterialFileSet();
         }

        /// <summary>
        /// Converts a STEP, IGES or IV file to STL by writing a Python script for an external CAD
        /// tool and running it as a child process. The output path is the input path with its
        /// extension replaced by .STL.
        /// </summary>
        private void sTEPFILEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string fileDir = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.STEP);
            if (Directory.Exists(fileDir)) openFileDialog1.InitialDirectory = fileDir;
            openFileDialog1.Filter = "STEP Files (.stp)|*.STP| IGES Files (.igs)|*.IGS|inventor Files (.iv)|*.IV|All Files(*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.OK) return;
            // Backslashes are doubled because the paths are embedded in Python string literals:
            // C:\a\b.stp becomes C:\\a\\b.stp.
            string inputFilename = openFileDialog1.FileName.Replace("\\", "\\\\");

            // A name without a dot is ignored. Otherwise everything before the last dot is kept,
            // so b.stp yields b.STL.
            int c = inputFilename.LastIndexOf(".");
            if (c < 0) return;
            string outputFilename = inputFilename.Substring(0, c);
            outputFilename += ".STL";
            // The output path is stored before its backslashes are doubled for the script.
            ProjectComposerControl1.LastFileConvertedOutputName = outputFilename;
            outputFilename = outputFilename.Replace("\\", "\\\\");



            var args = new List<string>();

            // Despite the variable name, this holds the path of the CAD tool, which receives the
            // script file name as its only argument.
            string Slic3rPath = Utils.EcosystemConfiguration.ecosystemConf.GetFreeCADPath();
            ProjectComposerControl1.proccessFreeCadConverter = new Process();

            ProjectComposerControl1.proccessFreeCadConverter.EnableRaisingEvents = true;
            ProjectComposerControl1.proccessFreeCadConverter.StartInfo.UseShellExecute = false;
            ProjectComposerControl1.proccessFreeCadConverter.StartInfo.RedirectStandardOutput = true;
            ProjectComposerControl1.proccessFreeCadConverter.StartInfo.FileName = Slic3rPath;
             ProjectComposerControl1.proccessFreeCadConverter.StartInfo.Arguments = ProjectComposerControl1.FreeCadScriptFileNameforConvertingStepFiles;
            ProjectComposerControl1.proccessFreeCadConverter.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            ProjectComposerControl1.proccessFreeCadConverter.StartInfo.CreateNoWindow = true;

            // The script opens the input, takes the first object of the document it creates and
            // exports it as a mesh. Single quotes in the paths are escaped so they cannot end the
            // Python literals.
            StreamWriter file = new StreamWriter(ProjectComposerControl1.FreeCadScriptFileNameforConvertingStepFiles);
            file.Write("import FreeCAD\n");
            file.Write("import sys\n");
            file.Write("import Part\n");
            file.Write("import Mesh\n\n");
            file.Write("inFile, outFile = '" + inputFilename.Replace("'", "\\'") + "','" + outputFilename.Replace("'", "\\'") + "'\n\n");

            file.Write("Part.open(inFile)\n");
            file.Write("obj = [ FreeCAD.getDocument('Unnamed').findObjects()[0] ]\n");
            file.Write("Mesh.export(obj, outFile)\n");


            file.Close();

            // The Exited handler is attached before Start, and EnableRaisingEvents set above is
            // needed for it to fire.
            ProjectComposerControl1.proccessFreeCadConverter.Exited += new EventHandler(ProjectComposerControl1.FileConversionExited);
            ProjectComposerControl1.proccessFreeCadConverter.Start();
            // ReadToEnd blocks the calling thread until the process closes its standard output,
            // and the collected text is then shown in the raw text box.
            ProjectComposerControl1.RTBRawText.Text = ProjectComposerControl1.proccessFreeCadConverter.StandardOutput.ReadToEnd();



        }

        /// <summary>
        /// Imports G-code made by another tool: rewrites commands into the forms used here, saves
        /// the result beside the input as name.Repetrel.Gcode and adds it to the tree.
        /// </summary>
        private void fLATCAMFILEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string fileDir = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.GCODE);
            if (Directory.Exists(fileDir)) openFileDialog1.InitialDirectory = fileDir;
            openFileDialog1.Filter = "GCODE Files (.gcode)|*.GCODE|All Files(*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.OK) return;
            string inputFilename = openFileDialog1.FileName;
            FastRTBEditor1.Clear();
            FastRTBEditor1.OpenFile(inputFilename);
            openFileDialog1.Dispose();
            // Text shorter than 20 characters is rejected as invalid, and nothing is written.
            if(FastRTBEditor1.Text.Length < 20)
            {
                MessageBox.Show("File appears to be invalid, to short");
                return;
            }
            string justFileName = Path.GetFileNameWithoutExtension(inputFilename);
            string path = Path.GetDirectoryName(inputFilename);
            string workingPath = path + "\\" + justFileName;

            string tempFileName = workingPath + ".Repetrel.Gcode";  


            // Replacements run in order over the whole text. For example, G01X1Y2 becomes G1 E.1
            // X1Y2, then the Y rule gives G1 E.1 X1 Y2. Every Y in the text gains a leading space,
            // including a Y inside a comment.
            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("G00", "G0");
            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("G01", "G1 E.1 ");
            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("G02", "G2 E.1 ");
            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("G03", "G3 E.1 ");
            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("G04", "G4");

            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("Y", " Y");

            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("M03", "M3");
            FastRTBEditor1.Text  = FastRTBEditor1.Text.Replace("M05", "M5");


            // The result is saved as ASCII under the new name, so the input file itself is left
            // unchanged.
            FastRTBEditor1.SaveToFile(tempFileName, Encoding.ASCII);

            // The working object is checked after adding. Only a G-code object reports its print
            // time and gets the converted text copied into the G-code editor.
            ProjectComposerControl1.openGCodeandAdd2Treeview(tempFileName);
            if(ProjectComposerControl1.WORKINGACTIONOBJECT == null)
                return;
                if(ProjectComposerControl1.WORKINGACTIONOBJECT.actionType == ActionType.Gcode)
                {
                    this.ReportGcodePrintTime((int)((GcodeActionObject)ProjectComposerControl1.WORKINGACTIONOBJECT).PrintTime);
                    ProjectComposerControl1.FCTBGCODEEditor.Text = "";
                    ProjectComposerControl1.FCTBGCODEEditor.Text += FastRTBEditor1.Text;
                    // The colour is picked from substrings of the whole uppercased path, directory
                    // included. Later checks win, so a path containing both TOP and SILK ends up
                    // white.
                    if(tempFileName.ToUpper().Contains("TOP"))ProjectComposerControl1.WORKINGACTIONOBJECT.COLOR = Color.Red;
                    if(tempFileName.ToUpper().Contains("BOT"))ProjectComposerControl1.WORKINGACTIONOBJECT.COLOR = Color.Blue;
                    if(tempFileName.ToUpper().Contains("SILK"))ProjectComposerControl1.WORKINGACTIONOBJECT.COLOR = Color.White;
                    
                }
        }


        /// <summary>
        /// Ensures the recipe root exists. Path.GetDirectoryName drops the last path segment, so
        /// every check here, including those naming print, printer and filament, tests and creates
        /// the Slic3r folder itself. No files are copied.
        /// </summary>
        public void copySlic3rRecipesToRoamingAppData()
        {

            string source;

            source = @"C:\Repetrel\Recipes\Slic3r\";
            
            if (Directory.Exists(Path.GetDirectoryName(source)) == false)
            {
                Directory.CreateDirectory(@"C:\Repetrel\Recipes\Slic3r\");
            }

            if (Directory.Exists(Path.GetDirectoryName("C:\\Repetrel\\Recipes\\Slic3r\\print")) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(@"C:\Repetrel\Recipes\Slic3r\print"));
            }

            if (Directory.Exists(Path.GetDirectoryName("C:\\Repetrel\\Recipes\\Slic3r\\printer")) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(@"C:\Repetrel\Recipes\Slic3r\printer"));
            }

            if (Directory.Exists(Path.GetDirectoryName("C:\\Repetrel\\Recipes\\Slic3r\\filament")) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(@"C:\Repetrel\Recipes\Slic3r\filament"));
            }

        }



        /// <summary>
        /// Copies the whole recipe root rather than one subfolder. The directory checks create only
        /// the root, as in copySlic3rRecipesToRoamingAppData; then the parent of printFolder is
        /// created if missing and used as the copy target.
        /// </summary>
        private void aLLRecipesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string source;
            string destination;

            source = @"C:\Repetrel\Recipes\Slic3r\";
            
            if (Directory.Exists(Path.GetDirectoryName(source)) == false)
            {
                Directory.CreateDirectory(@"C:\Repetrel\Recipes\Slic3r\");
            }

            if (Directory.Exists(Path.GetDirectoryName("C:\\Repetrel\\Recipes\\Slic3r\\print")) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(@"C:\Repetrel\Recipes\Slic3r\print"));
            }

            if (Directory.Exists(Path.GetDirectoryName("C:\\Repetrel\\Recipes\\Slic3r\\printer")) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(@"C:\Repetrel\Recipes\Slic3r\printer"));
            }

            if (Directory.Exists(Path.GetDirectoryName("C:\\Repetrel\\Recipes\\Slic3r\\filament")) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(@"C:\Repetrel\Recipes\Slic3r\filament"));
            }




            destination = (ProjectComposerControl1.printFolder);
            if (Directory.Exists(Path.GetDirectoryName(destination)) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destination));
            }
            fileTool1.ShellCopyAll(source, Path.GetDirectoryName(destination));

            // Same finishing sequence as the other recipe handlers: store GUI values, set the
            // flag, select the first tab, reload.
            main.ProjectComposerControl1.StoreGUIToActionObject();
            main.ProjectComposerControl1.updateslicerRecipeComboBoxes = true;
            main.tabControlView.SelectedIndex = 0;
            main.ProjectComposerControl1.LoadGUIFromActionObjectProperties();
        }

        /// <summary>
        /// Copies only the print recipes into printFolder, then runs the shared refresh sequence.
        /// </summary>
        private void TSMIUpDatePrintRecipes_click(object sender, EventArgs e)
        {
            string source;
            string destination;

            source = @"C:\Repetrel\Recipes\Slic3r\print";
            destination = (ProjectComposerControl1.printFolder);
            fileTool1.ShellCopyAll(source, destination);

           
            main.ProjectComposerControl1.StoreGUIToActionObject();
            main.ProjectComposerControl1.updateslicerRecipeComboBoxes = true;
            main.tabControlView.SelectedIndex = 0;
            main.ProjectComposerControl1.LoadGUIFromActionObjectProperties();

        }

        /// <summary>
        /// Copies only the printer recipes into printerFolder, then runs the shared refresh
        /// sequence.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            string source;
            string destination;

           

            source = @"C:\Repetrel\Recipes\Slic3r\printer";
            destination = (ProjectComposerControl1.printerFolder);
            fileTool1.ShellCopyAll(source, destination);



            main.ProjectComposerControl1.StoreGUIToActionObject();
            main.ProjectComposerControl1.updateslicerRecipeComboBoxes = true;
            main.tabControlView.SelectedIndex = 0;
            main.ProjectComposerControl1.LoadGUIFromActionObjectProperties();
        }

        /// <summary>
        /// Copies only the filament recipes into filamentFolder, then runs the shared refresh
        /// sequence.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            string source;
            string destination;
           

            source = @"C:\Repetrel\Recipes\Slic3r\filament";
            destination = (ProjectComposerControl1.filamentFolder);
            fileTool1.ShellCopyAll(source, destination);



            main.ProjectComposerControl1.StoreGUIToActionObject();
            main.ProjectComposerControl1.updateslicerRecipeComboBoxes = true;
            main.tabControlView.SelectedIndex = 0;
            main.ProjectComposerControl1.LoadGUIFromActionObjectProperties();
        }


        
        
        
        /// <summary>
        /// Prepares a multi-material export. A temp folder under the user's documents folder is
        /// created, or emptied of its top-level files. The composer then writes its modified STL
        /// files there, and the embedded slicer is started unless an instance already exists.
        /// </summary>
        public void ConvertZalnotraViewToSlic3rMultiMaterialFileSet()
        {


            string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string tempFolderFilePath = myDocuments;
            tempFolderFilePath += ("\\AMF_Temp_Files");
            if (Directory.Exists(tempFolderFilePath) == false)
            {
                Directory.CreateDirectory(tempFolderFilePath);
            }
            else //Directory does already exists.  Lets remove any default files
            {

                // Only files directly in the folder are deleted; subfolders and their contents
                // stay.
                string[] mulitFilesList = Directory.GetFiles(tempFolderFilePath);
                foreach (string fileString in mulitFilesList)
                    File.Delete(fileString);

            }


            main.ProjectComposerControl1.writeModifiedStlFilesToWorkingDirectory(tempFolderFilePath);




            // The folder is refilled before this check, so its files are refreshed even when an
            // embedded instance already exists; that instance is then not restarted.
            if (EmbeddedSlic3r != null)
                return;

            StartEmbeddedSlic3r();



        }



        


    }
}
