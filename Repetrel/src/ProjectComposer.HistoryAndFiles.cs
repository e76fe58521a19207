/*
 * Records undo/redo history for the action objects in the project tree, edits that tree, and opens
 * files of many formats as new tree entries. History entries snapshot each selected node's
 * parameter string, and undo/redo step through the shared actionObjectHistory two entries at a
 * time, restoring transforms or detaching and re-attaching nodes in the tree view only. The
 * recursive helpers walk a TreeNodeCollection depth-first to set power, apply shared nested-move
 * deltas, or change selection. The file paths are layered: menu handlers pick a dialog or a stored
 * recent path, a no-argument overload shows an OpenFileDialog, and a string overload checks
 * Utils.RegMemory.RegisterFileToOpen before building the action object and adding its node. Most
 * loaders finish by requesting a 3D redraw through RequestRedraw3D.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Repetrel
{
	public partial class ProjectComposer : UserControl
	{
		#region Side-Effect project path changes
		/// <summary>
		/// ADD and REMOVE both push the add/remove entry first and then the POSITION snapshot.
		/// undoAction and redoAction step two entries at a time
		/// and read one fixed slot in each pair, so changing this order changes which entry undo
		/// and redo act on. PARAM and POSITION push nothing here.
		/// </summary>
		public void AddActionHistory(UndoRedoType type = UndoRedoType.POSITION)
		{
			switch(type)
			{
				case UndoRedoType.ADD:
				{
					// Both pushes read the same treeViewActionObjects.SelectedNodes, so the pair
					// logs one selection twice: first tagged ADD or REMOVE, then as POSITION.
					PushActionObjectAddRemoveHistory(UndoRedoType.ADD);
					PushActionObjectMoveHistory(true);
				}
				break;
				case UndoRedoType.REMOVE:
				{
					PushActionObjectAddRemoveHistory(UndoRedoType.REMOVE);
					PushActionObjectMoveHistory(true);
				}
				break;
				case UndoRedoType.PARAM:
				{

				}
				break;
				case UndoRedoType.POSITION:
				{

				}
				break;
			}
		}

		/// <summary>
		/// Snapshots every selected node that carries an action object, with its parameter string,
		/// into one entry of the given type. Selected nodes without an ActionObject are skipped.
		/// </summary>
		public void PushActionObjectAddRemoveHistory(UndoRedoType type)
		{
			UndoRedoAction undoRedoAction = new UndoRedoAction();
			undoRedoAction.Type = type;
			foreach(ActionObjectTreeNode node in treeViewActionObjects.SelectedNodes)
			{
				if(node.ACTIONOBJECT == null) continue;
				ObjectLog objectLog = new ObjectLog();
				objectLog.node = node;
				objectLog.values = node.ACTIONOBJECT.GetParamString();
				undoRedoAction.objectLogs.Add(objectLog);
			}
			// The entry is pushed even when no selected node has an object, which leaves an entry
			// with an empty objectLogs list.
			actionObjectHistory.push(undoRedoAction);
		}

		/// <summary>
		/// Returns true as soon as one logged object's current parameter string differs from the
		/// snapshot. An entry with no logs returns false. Each logged node must still have an
		/// ACTIONOBJECT, because its GetParamString is called with no null check.
		/// </summary>
		public bool CanAddPushHistory(UndoRedoAction undoRedoAction)
		{
			bool bAdd = false;
			foreach(ObjectLog objectLog in undoRedoAction.objectLogs)
			{
				string str = objectLog.node.ACTIONOBJECT.GetParamString();
				if(objectLog.values != str)
				{
					bAdd = true;
					break;
				}
			}
			return bAdd;
		}

		/// <summary>
		/// Builds a POSITION snapshot of the selection. With bAdd false the snapshot is only
		/// returned and not pushed, so a caller can keep it and test it later with
		/// CanAddPushHistory.
		/// </summary>
		public UndoRedoAction PushActionObjectMoveHistory(bool bAdd = true)
		{
			UndoRedoAction undoRedoAction = new UndoRedoAction();
			undoRedoAction.Type = UndoRedoType.POSITION;
			// With nothing selected, null is returned and nothing is pushed, so callers of the
			// return value must handle null.
			if(treeViewActionObjects.SelectedNodes.Count == 0) return null;
			foreach(ActionObjectTreeNode node in treeViewActionObjects.SelectedNodes)
			{
				if(node.ACTIONOBJECT == null) continue;
				ObjectLog objectLog = new ObjectLog();
				objectLog.node = node;
				objectLog.values = node.ACTIONOBJECT.GetParamString();
				undoRedoAction.objectLogs.Add(objectLog);
			}
			if(bAdd == true)
				actionObjectHistory.push(undoRedoAction);
			return undoRedoAction;
		}

		/// <summary>
		/// Detaches a node from the tree view while keeping its children visible: each child is
		/// moved up to the node's parent before the node itself is removed. The ActionObject is
		/// left untouched, and the node object stays referenced by the history log so it can be
		/// re-added later.
		/// </summary>
		public void RemoveNodeOnlyInTreeView(TreeNode node)
		{
			TreeNode parentNode = node.Parent;
			for(int i = 0; i < node.Nodes.Count; i++)
			{
				TreeNode childNode = node.Nodes[i];
				node.Nodes.Remove(childNode);
				parentNode.Nodes.Add(childNode);
				// Removing the child shifts the remaining children down one index, so i is stepped
				// back and index 0 is read every time until the collection is empty.
				i--;
			}
			// The node itself is taken out only when it has a parent.
			if(parentNode != null)
				parentNode.Nodes.Remove(node);
		}

		/// <summary>
		/// Re-attaches a node under its current parent, or under the first root node's children
		/// when it has none, which is the case for a node already removed from its collection.
		/// </summary>
		public void AddNodeOnlyInTreeView(TreeNode node)
		{
			TreeNode parentNode = node.Parent;
			TreeNodeCollection nodes = null;
			if(parentNode == null)
				nodes = treeViewActionObjects.Nodes[0].Nodes;
			else
				nodes = parentNode.Nodes;
			nodes.Add(node);
		}

		/// <summary>
		/// Reads the entry one slot below CurrentPos and then moves CurrentPos back by two, so each
		/// call undoes one pair. Worked case: CurrentPos 5 reads entry 4 and leaves CurrentPos at
		/// 3.
		/// </summary>
		public void undoAction()
		{
			int doPos = actionObjectHistory.CurrentPos - 1;
			// doPos of -1 passes this check; GetAction is then relied on to return null for that
			// slot, which ends the call below.
			if(doPos < -1) return;

			var undoRedoAction = actionObjectHistory.GetAction(doPos);
			// When no entry exists at doPos, CurrentPos is left unchanged.
			if(undoRedoAction == null)  return;

			var type = actionObjectHistory.GetAction(doPos).Type;
			for(int i = 0; i < undoRedoAction.objectLogs.Count; i++)
			{
				switch(type)
				{
				// An undone ADD takes each logged node out of the tree view only; its children
				// stay in the tree under the parent.
				case UndoRedoType.ADD:
				{
					RemoveNodeOnlyInTreeView(undoRedoAction.objectLogs[i].node);
				}
				break;
				// An undone REMOVE puts the node back and restores the nine transform values saved
				// when the entry was pushed.
				case UndoRedoType.REMOVE:
				{
					AddNodeOnlyInTreeView(undoRedoAction.objectLogs[i].node);
					if(undoRedoAction.objectLogs[i].node == null)
					{
						// This break leaves only the switch, so the loop goes on with the next
						// logged object.
						break;
					}
					MoveActionObjectWithParamString(undoRedoAction.objectLogs[i].node.ACTIONOBJECT, undoRedoAction.objectLogs[i].values);
				}
				break;
				// POSITION entries only restore the logged offset, rotation and scale. PARAM
				// entries match no case here, yet CurrentPos still moves.
				case UndoRedoType.POSITION:
				{
					if(undoRedoAction.objectLogs[i].node == null)
					{
						break;
					}
					MoveActionObjectWithParamString(undoRedoAction.objectLogs[i].node.ACTIONOBJECT, undoRedoAction.objectLogs[i].values);
				}
				break;
				}
			}
			// Moves back past both entries of the pair, matching the two-entry step that
			// redoAction takes forward.
			actionObjectHistory.CurrentPos = doPos - 1;
			RequestRedraw3D?.Invoke();
		}

		/// <summary>
		/// Applies a logged parameter string to an object's transform. Fields are read in the order
		/// x, y, z offset, then x, y, z rotation, then x, y, z scale.
		/// </summary>
		public void MoveActionObjectWithParamString(ActionObject obj, string Param)
		{
			string[] paramList = Param.Split(',');
			// Any string that does not split into exactly nine comma-separated parts leaves the
			// object unchanged. Example: "1,2,3,0,0,90,1,1,1" sets offsets to 1, 2, 3, rotationZ
			// to 90 and a scale of 1 on every axis.
			if(paramList.Length != 9) return;
			obj.xOffset = float.Parse(paramList[0]);
			obj.yOffset = float.Parse(paramList[1]);
			obj.zOffset = float.Parse(paramList[2]);
			obj.rotationX = float.Parse(paramList[3]);
			obj.rotationY = float.Parse(paramList[4]);
			obj.rotationZ = float.Parse(paramList[5]);
			obj.scaleX = float.Parse(paramList[6]);
			obj.scaleY = float.Parse(paramList[7]);
			obj.scaleZ = float.Parse(paramList[8]);
		}

		/// <summary>
		/// Moves forward one pair. It looks at the entry just after CurrentPos; when that entry is
		/// a POSITION snapshot, the entry after it is replayed instead.
		/// </summary>
		public void redoAction()
		{
			int doPos = actionObjectHistory.CurrentPos + 1;
			// Nothing happens once the next slot is at or past the end of the history.
			if(doPos >= actionObjectHistory.Size) return;

			var type = actionObjectHistory.GetAction(doPos).Type;
			UndoRedoAction undoRedoAction = null;
			// Worked case: from CurrentPos 3, doPos is 4. If entry 4 is POSITION, entry 5 is
			// replayed, otherwise entry 4. CurrentPos ends at 5 either way.
			if(type == UndoRedoType.POSITION)
			{
				undoRedoAction = actionObjectHistory.GetAction(doPos + 1);
			}
			else
			{
				undoRedoAction = actionObjectHistory.GetAction(doPos);
			}
			if(undoRedoAction == null)  return;

			for(int i = 0; i < undoRedoAction.objectLogs.Count; i++)
			{
				switch(undoRedoAction.Type)
				{
				// Redoing a REMOVE detaches the logged nodes again; redoing an ADD re-attaches
				// them and applies their logged transform.
				case UndoRedoType.REMOVE:
				{
					RemoveNodeOnlyInTreeView(undoRedoAction.objectLogs[i].node);
				}
				break;
				case UndoRedoType.ADD:
				{
					AddNodeOnlyInTreeView(undoRedoAction.objectLogs[i].node);
					if(undoRedoAction.objectLogs[i].node == null)
					{
						break;
					}
					MoveActionObjectWithParamString(undoRedoAction.objectLogs[i].node.ACTIONOBJECT, undoRedoAction.objectLogs[i].values);
				}
				break;
				case UndoRedoType.POSITION:
				{
					if(undoRedoAction.objectLogs[i].node == null)
					{
						break;
					}
					MoveActionObjectWithParamString(undoRedoAction.objectLogs[i].node.ACTIONOBJECT, undoRedoAction.objectLogs[i].values);
				}
				break;
				}
			}
			// Lands two slots ahead, on the position undoAction will read from next.
			actionObjectHistory.CurrentPos = doPos + 1;
			RequestRedraw3D?.Invoke();
		}

		/// <summary>
		/// Reaches the text box inside a NumericUpDown through its non-public upDownEdit field. The
		/// "as" cast yields null when the field is not found or does not hold a TextBox.
		/// </summary>
		public static TextBox GetNumericUpDownTextBox(NumericUpDown nud)
		{
			TextBox tb = GetPrivateFieldValue(nud, "upDownEdit") as TextBox;
			return tb;
		}

		/// <summary>
		/// Instance fields declared non-public on the runtime type and then on each base class
		/// are searched, nearest type first.
		/// </summary>
		public static object GetPrivateFieldValue(object obj, string fieldName)
		{
			Type t = obj.GetType();
			while(t != null)
			{
				// NonPublic instance lookup on one type does not return private fields declared on
				// its base classes, so each level of the hierarchy is queried in turn.
				FieldInfo[] fields = t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
				if(fields != null)
				{
					FieldInfo field = fields.FirstOrDefault(f => f.Name == fieldName);
					if(field != null)
						return field.GetValue(obj);
				}
				t = t.BaseType;
			}
			// Null is returned both when the field is missing and when its value is null.
			return null;
		}

		/// <summary>
		/// Sets LASERPOWER on every object in the collection and, depth-first, on every descendant.
		/// Each node must be an ActionObjectTreeNode with a non-null ACTIONOBJECT.
		/// </summary>
		public void SetAllPower(TreeNodeCollection nodes, int desiredPower)
		{
			if(nodes == null) return;
			if(nodes.Count == 0) return;
			foreach(ActionObjectTreeNode node in nodes)
			{
				node.ACTIONOBJECT.LASERPOWER = desiredPower;
				SetAllPower(node.Nodes, desiredPower);
			}
		}

		#region nestedObject MOve
		/// <summary>
		/// Adds the shared nestedObjectsDelta fields to the offset, scale and rotation of every
		/// descendant in the collection. The same delta is applied at every depth: with a delta X
		/// of 5, a child at xOffset 10 and a grandchild at 2 end at 15 and 7.
		/// </summary>
		public void MoveChildren(TreeNodeCollection nodes)
		{
			if(nodes == null) return;
			if(nodes.Count == 0)
			{
				return;
			}
			foreach(ActionObjectTreeNode node in nodes)
			{
				node.ACTIONOBJECT.xOffset += nestedObjectsDeltaOffsetX;
				node.ACTIONOBJECT.yOffset += nestedObjectsDeltaOffsetY;
				node.ACTIONOBJECT.zOffset += nestedObjectsDeltaOffsetZ;
				node.ACTIONOBJECT.scaleX += nestedObjectsDeltaScaleX;
				node.ACTIONOBJECT.scaleY += nestedObjectsDeltaScaleY;
				node.ACTIONOBJECT.scaleZ += nestedObjectsDeltaScaleZ;
				node.ACTIONOBJECT.rotationX += nestedObjectsDeltaRotateX;
				node.ACTIONOBJECT.rotationY += nestedObjectsDeltaRotateY;
				node.ACTIONOBJECT.rotationZ += nestedObjectsDeltaRotateZ;
				// Each moved descendant is also marked selected.
				node.ACTIONOBJECT.ISSELECTED = true;
				MoveChildren(node.Nodes);
			}
		}
		#endregion nestedObject MOve

		/// <summary>
		/// Clears isSelected on every action object in the collection and below it. Nodes without
		/// an object are skipped but still searched.
		/// </summary>
		public void DeselectAllActionObjects(TreeNodeCollection nodes)
		{
			foreach(ActionObjectTreeNode node in nodes)
			{
				if(node.ACTIONOBJECT != null)
				{
					node.ACTIONOBJECT.isSelected = false;
				}
				DeselectAllActionObjects(node.Nodes);
			}
		}

		#region select/deselect all
		public void SelectAll(TreeNodeCollection nodes = null)
		{
			// With no argument the walk starts from the tree view's root collection, so the whole
			// project is selected.
			if(nodes == null)
				nodes = this.treeViewActionObjects.Nodes;

			foreach(ActionObjectTreeNode node in nodes)
			{
				if(node.ACTIONOBJECT != null)
				{
					node.ACTIONOBJECT.isSelected = true;
				}

				SelectAll(node.Nodes);
			}
		}

		public void SelectAllElements(TreeNodeCollection nodes)
		{
			foreach(ActionElementTreeNode node in nodes)
			{
				if(node.ACTIONELEMENT != null)
				{
					node.ACTIONELEMENT.Selected = true;
				}
				SelectAll(node.Nodes);
			}
		}
		#endregion select/deselect all
		#endregion Side-Effect project path changes

		/// <summary>
		/// The ADD history entry is recorded only when the dialog returns OK; it snapshots whatever
		/// the load left selected.
		/// </summary>
		public void CreateNewHyTxtObject()
		{
			FormHyTxtObjectParam formHyTxtObjectParam = new FormHyTxtObjectParam();
			if(formHyTxtObjectParam.ShowDialog() == DialogResult.OK)
			{
				openHYTEXTandAdd2Treeview(formHyTxtObjectParam.fullpath);
				AddActionHistory(UndoRedoType.ADD);
			}
			formHyTxtObjectParam.Dispose();
		}

		/// <summary>
		/// Handles a "new object" menu item whose Tag is a dictionary holding an "actionType" key
		/// and a "path" key.
		/// </summary>
		public void NewActionObjecthandler(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			Dictionary<string, object> data = (Dictionary<string, object>)tsmi.Tag;
			var actionType = (Utils.ActionFileTypes)data["actionType"];
			var Path = (string)data["path"];
			switch(actionType)
			{
			case Utils.ActionFileTypes.HYTXT:
				CreateNewHyTxtObject();
				break;
			case Utils.ActionFileTypes.DXF:
				break;
			case Utils.ActionFileTypes.BMP:
				// For BMP, only the item named "SVG-Folder" acts; it opens a folder as an SVG
				// folder object. DXF and every other type do nothing here.
				if(tsmi.Name == "SVG-Folder")
				{
					openSvgFolderOpenAdd2Treeview();
				}
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Recent-file menu items share this handler. Items whose Name starts with "OPEN" show the
		/// file dialog for their type; any other item opens its stored path directly.
		/// </summary>
		public void OpenRecentFileHandler(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			Dictionary<string, object> data = (Dictionary<string, object>)tsmi.Tag;
			var actionType = (Utils.ActionFileTypes)data["actionType"];
			var Path = (string)data["path"];
			if(tsmi.Name.StartsWith("OPEN"))
			{
				switch(actionType)
				{
				case Utils.ActionFileTypes.DXF:
					openDXFandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.DRL:
					openDRLandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.STL:
					openSTLandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.STEP:
					openSTEPandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.GCODE:
					openGCodeandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.PCODE:
					openPCodeandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.CNC:
					openCNCandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.SVG:
				case Utils.ActionFileTypes.BMP:
				case Utils.ActionFileTypes.PLT:
					openPlotandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.PLY:
					openPLYandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.GBR:
					openGBRandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.HYTXT:
					openHYTEXTandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.SMSTXT:
					openSMSTEXTandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.SHELLTXT:
					openShellTEXTandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.HYPROJ:
					// A project has no dialog overload here; an empty path is passed to
					// OpenandLoadProject.
					OpenandLoadProject(""); break;
				case Utils.ActionFileTypes.PNG:
					openBitMapandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.PDF:
					openPDFandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.PCD:
					openPCDandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.HYBMP:
					openHyBMPandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.CSV:
					openPickPlaceandAdd2Treeview();
					break;
				case Utils.ActionFileTypes.SVG_FOLDER_IMAGES:
					openImageFolderAndAdd2Treeview();
					break;
				default:
					MessageBox.Show("unsupported file format please try again: " + actionType);
					break;
				}
			}
			else
			{
				// Only the direct-path branch records an ADD history entry.
				OpenandSaveRecent(Path, actionType, true);
				AddActionHistory(UndoRedoType.ADD);
			}
		}

		/// <summary>
		/// Maps the file's extension to an action file type through Utils.RegMemory, then opens it
		/// with the typed overload.
		/// </summary>
		public void OpenandSaveRecent(string fullFileName)
		{
			string extension = System.IO.Path.GetExtension(fullFileName);
			Utils.ActionFileTypes type = Utils.RegMemory.GetActionFileTypeWithExtension(extension);
			OpenandSaveRecent(fullFileName, type);
		}

		/// <summary>
		/// Routes a path to the loader for its type. IMG and PNG both go to the HyBMP loader, while
		/// PLT and BMP share the plot loader.
		/// </summary>
		public void OpenandSaveRecent(string fullFileName, Utils.ActionFileTypes type, bool bReg =true)
		{
			switch(type)
			{
			case Utils.ActionFileTypes.DXF:
				openDXFandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.SVG:
				openSVGandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.SVG_FOLDER:
				openSvgFolderOpenAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.PLT:
			case Utils.ActionFileTypes.BMP:
				openPlotandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.DRL:
				openDRLandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.STL:
				// STL files are opened with 255 as the second argument, and G-code below with zero
				// for all three numeric arguments.
				openSTLandAdd2Treeview(fullFileName, 255);
				break;
			case Utils.ActionFileTypes.STEP:
				openSTEPandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.GCODE:
				openGCodeandAdd2Treeview(fullFileName, 0f, 0f, 0f);
				break;
			case Utils.ActionFileTypes.PCODE:
				openPCodeandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.CNC:
				openCNCandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.PLY:
				openPLYandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.GBR:
				openGBRandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.HYTXT:
				openHYTEXTandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.SMSTXT:
				openSMSTEXTandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.SHELLTXT:
				openShellTEXTandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.HYPROJ:
				OpenandLoadProject(fullFileName); break;
			case Utils.ActionFileTypes.IMG:
			case Utils.ActionFileTypes.PNG:
				openHyBMPandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.PDF:
				openPDFandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.PCD:
				openPCDandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.CSV:
				openPickPlaceandAdd2Treeview(fullFileName);
				break;
			case Utils.ActionFileTypes.SVG_FOLDER_IMAGES:
				openImageFolderAndAdd2Treeview(fullFileName);
				break;
			default:
				break;
			}
			// The redraw is requested even when the type matched no case and nothing was opened.
			RequestRedraw3D?.Invoke();
		}
		#region SVG FOLDER handling

		public void openSvgFolderOpenAdd2Treeview()
		{
			// The Add Objects drop-down is closed before the modal folder dialog is shown.
			TSMIEdit_AddObjects.DropDown.Close();
			FolderBrowserDialog ofd = new FolderBrowserDialog();
			ofd.ShowNewFolderButton = true;
			if(ofd.ShowDialog() == DialogResult.OK)
			{
				openSvgFolderOpenAdd2Treeview(ofd.SelectedPath);
			}
			ofd.Dispose();
		}

		/// <summary>
		/// Builds an SVG folder object for a folder path and places it under the first root node's
		/// children. Nothing is added when RegisterFileToOpen returns false.
		/// </summary>
		public void openSvgFolderOpenAdd2Treeview(string folderPath)
		{
			if(!Utils.RegMemory.RegisterFileToOpen(folderPath, Utils.ActionFileTypes.SVG_FOLDER))
				return;

			SvgFolderActionObject svgFolderActionObject = new SvgFolderActionObject();
			svgFolderActionObject.FULLFILENAME = folderPath;
			LoadDefaultSTLRecipeSettings(svgFolderActionObject as ActionObject);
			openSvgFolderOpenAdd2Treeview(svgFolderActionObject, this.treeViewActionObjects.Nodes[0].Nodes);
			if(!this.treeViewActionObjects.Nodes[0].IsExpanded)
				this.treeViewActionObjects.Nodes[0].ExpandAll();
		}

		/// <summary>
		/// Wires events, an element tree view and the current slice parameters onto the object
		/// before LoadFile runs, then adds its node and makes it both the current and the working
		/// action object.
		/// </summary>
		public ActionObjectTreeNode openSvgFolderOpenAdd2Treeview(SvgFolderActionObject actionObject, TreeNodeCollection Nodes)
		{
			SetEventAndControlToActionObject(actionObject);
			actionObject.treeViewElements = new TreeView();
			actionObject.slaSliceParams = sliceParams;
			actionObject.LoadFile(actionObject.FULLFILENAME, false);
			actionObject.RecipeFIleName = Repetrel.Properties.Settings.Default.CurrentRecipeName;
			CurrentActionObject = WORKINGACTIONOBJECT = actionObject;
			string fullpath = actionObject.FULLFILENAME;
			var newNode = addNode(TreeNodeType.SVGFolder, actionObject, Path.GetFileName(fullpath), Nodes, fullpath);
			actionObject.treeNode = newNode;
			// The flag is raised while the GUI is filled from the object and the layer range bar
			// is updated, and lowered once both are done.
			UpdatingActionObjectFlag = true;
			WORKINGACTIONOBJECT = actionObject;
			WORKINGACTIONOBJECT.ISSELECTED = true;
			LoadGUIFromActionObjectProperties(WORKINGACTIONOBJECT);
			updateGcodeLayerRangeBar(actionObject, true);
			UpdatingActionObjectFlag = false;
			RequestRedraw3D?.Invoke();
			return newNode;
		}
		#endregion

		#region Gcode/CNC/PCODE open/load into ProjectComoser

		private void addGcodeFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.TSBFileOperations.HideDropDown();
			openGCodeandAdd2Treeview();
		}

		private void addGcodeFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			Utils.RegMemory.PopulateTSMIWithRecentFiles(tsmi, Utils.RegMemory.GCODEFileHistory, Utils.ActionFileTypes.GCODE);
		}

		private void addPcodeFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.TSBFileOperations.HideDropDown();
			openPCodeandAdd2Treeview();
		}

		private void addPcodeFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			Utils.RegMemory.PopulateTSMIWithRecentFiles(tsmi, Utils.RegMemory.GCODEFileHistory, Utils.ActionFileTypes.PCODE);
		}

		public void openPCodeandAdd2Treeview()
		{
			TSMIEdit_AddObjects.DropDown.Close();
			OpenFileDialog ofd = new OpenFileDialog();
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.PCODE);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			// The filter matches ".PCODE" files; the file name chosen is handed to the string
			// overload.
			ofd.Filter = "PCODE Files (.pcode)|*.PCODE|All Files(*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			openPCodeandAdd2Treeview(ofd.FileName);
			ofd.Dispose();
		}

		/// <summary>
		/// Depth-first, pre-order search for the first node whose file name, upper-cased, ends with
		/// the given text. The argument must itself be upper case, as in "TEMP.GCODE", which
		/// matches a path ending in "Temp.gcode".
		/// </summary>
		public ActionObjectTreeNode FindTempTreeNode(string extension, TreeNodeCollection Nodes)
		{
			ActionObjectTreeNode foundNode = null;
			foreach(ActionObjectTreeNode node in Nodes)
			{
				if(node.ACTIONOBJECT != null && node.ACTIONOBJECT.FULLFILENAME.ToUpper().EndsWith(extension))
				{
					return node;
				}

				foundNode = FindTempTreeNode(extension, node.Nodes);
				if(foundNode != null)
					return foundNode;
			}
			return null;
		}

		/// <summary>
		/// Writes G-code to Temp.gcode in the user's Personal folder. If a node for that file
		/// already exists, its editor text is replaced; otherwise the file is opened as a new
		/// G-code object at zero offsets.
		/// </summary>
		public void newGCodeandAdd2Treeview(string gcode = "")
		{
			string directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			ActionObjectTreeNode tempNode = FindTempTreeNode("TEMP.GCODE", treeViewActionObjects.Nodes);
			string TempGcodePath = directory + "\\Temp.gcode";
			// IsCheckFileChanged is off while the file is rewritten and the editor text is set,
			// and is turned back on only after a 500 ms pause that blocks the calling thread.
			if(tempNode != null)
			{
				tempNode.ACTIONOBJECT.IsCheckFileChanged = false;
				File.WriteAllText(TempGcodePath, gcode);
				tempNode.ACTIONOBJECT.GcodeEditor.Text = gcode;
				Thread.Sleep(500);
				tempNode.ACTIONOBJECT.IsCheckFileChanged = true;
			}
			else
			{
				File.WriteAllText(TempGcodePath, gcode);
				openGCodeandAdd2Treeview(TempGcodePath, 0f, 0f, 0f);
			}
		}

		public void openGCodeandAdd2Treeview()
		{
			TSMIEdit_AddObjects.DropDown.Close();
			OpenFileDialog ofd = new OpenFileDialog();
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.GCODE);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			ofd.Filter = "GCODE Files (.gcode)|*.GCODE|All Files(*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			openGCodeandAdd2Treeview(ofd.FileName, 0f, 0f, 0f);
			ofd.Dispose();
		}

		/// <summary>
		/// Several files can be chosen; each is opened as its own CNC object.
		/// </summary>
		public void openCNCandAdd2Treeview()
		{
			TSMIEdit_AddObjects.DropDown.Close();
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Multiselect = true;
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.CNC);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			ofd.Filter = "CNC Files (.cnc)|*.CNC|NC Files (.nc)|*.NC|All Files(*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			foreach(var fileName in ofd.FileNames)
			{
				openCNCandAdd2Treeview(fileName);
			}
			ofd.Dispose();
		}

		public void openPlotandAdd2Treeview()
		{
			TSMIEdit_AddObjects.DropDown.Close();
			OpenFileDialog ofd = new OpenFileDialog();
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.BMP);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			ofd.Filter = "SVG-HPGL-ROland Files|*.SVG;*.PRN;*.PLT|All Files(*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;

			// A chosen file ending in .SVG goes to the SVG loader; PRN, PLT and any other file go
			// to the plot loader.
			if(ofd.FileName.ToUpper().EndsWith(".SVG"))
			{
				openSVGandAdd2Treeview(ofd.FileName);
			}
			else
			{
				openPlotandAdd2Treeview(ofd.FileName);
			}
			ofd.Dispose();
		}

		public void openPDFandAdd2Treeview()
		{
			TSMIEdit_AddObjects.DropDown.Close();
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Multiselect = true;
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.PDF);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			ofd.Filter = "PDF Files (.pdf)|*.PDF|All Files(*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			foreach(var fileName in ofd.FileNames)
			{
				openPDFandAdd2Treeview(fileName);
			}
			ofd.Dispose();
		}

		/// <summary>
		/// Hands the file to loadPDFFile once RegisterFileToOpen accepts it.
		/// </summary>
		public void openPDFandAdd2Treeview(string fullFileName)
		{
			if(!Utils.RegMemory.RegisterFileToOpen(fullFileName, Utils.ActionFileTypes.PDF))
				return;
			loadPDFFile(fullFileName);
		}

		public void openPLYandAdd2Treeview()
		{
			TSMIEdit_AddObjects.DropDown.Close();
			OpenFileDialog ofd = new OpenFileDialog();
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.PLY);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			ofd.Filter = "PLY Files (.ply)|*.PLY|All Files(*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			openPLYandAdd2Treeview(ofd.FileName);
			ofd.Dispose();
		}
		/// <summary>
		/// Creates a PLY object labelled with the file name. The GUI is loaded from it and its node
		/// added before the mesh file itself is loaded.
		/// </summary>
		public void openPLYandAdd2Treeview(string fullFileName)
		{
			if(!Utils.RegMemory.RegisterFileToOpen(fullFileName, Utils.ActionFileTypes.PLY))
				return;

			PLYActionObject plyActionObject = new PLYActionObject();
			plyActionObject.FULLFILENAME = fullFileName;

			FileInfo finfo = new FileInfo(fullFileName);
			plyActionObject.TEXT = finfo.Name;
			LoadGUIFromActionObjectProperties(plyActionObject as ActionObject);
			addNode(TreeNodeType.PLY, plyActionObject as ActionObject, Path.GetFileName(fullFileName), fullFileName);
			plyActionObject.LoadFile(fullFileName);
		}

		/// <summary>
		/// Adds an in-memory mesh as a PLY object. ResultName serves as file name, label and node
		/// path, and no file is read or registered.
		/// </summary>
		public void addPLYMesh2Treeview(CodeFull.Graphics3D.Mesh MeshToadd, string ResultName)
		{
			PLYActionObject plyActionObject = new PLYActionObject();
			plyActionObject.FULLFILENAME = ResultName;
			plyActionObject.TEXT = ResultName;
			LoadGUIFromActionObjectProperties(plyActionObject as ActionObject);
			addNode(TreeNodeType.PLY, plyActionObject as ActionObject, ResultName, plyActionObject.FULLFILENAME);
			plyActionObject.plyMesh = MeshToadd;
			RequestRedraw3D?.Invoke();
		}

		public void openShellTEXTandAdd2Treeview()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.SHELLTXT);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			ofd.Filter = "ShellTXT files (*.shelltxt)|*.shelltxt|All files (*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			openShellTEXTandAdd2Treeview(ofd.FileName);
			ofd.Dispose();
		}

		public void openShellTEXTandAdd2Treeview(string fullFileName)
		{
			// Shell text files are registered under the HYTXT type. Only the .shelltxt extension
			// is accepted, and a null result from the XML reader stops before any node is added.
			if(!Utils.RegMemory.RegisterFileToOpen(fullFileName, Utils.ActionFileTypes.HYTXT))
				return;
			ActionObject actionObject = new ActionObject();
			string ext = System.IO.Path.GetExtension(fullFileName).ToLower();
			if(ext.Equals(".shelltxt"))
			{
				actionObject = ShellActionObject.getShellActionObjectFromXML(fullFileName);
				if(actionObject == null) return;
				addNode(TreeNodeType.Shell, actionObject, actionObject.TEXT, fullFileName);
			}
			else
				return;
			// latestNode is expected to be the node that addNode just created. Any other
			// extension returns above, before a node would be needed.
			latestNode.ACTIONOBJECT = actionObject;
			CurrentActionObject = WORKINGACTIONOBJECT = actionObject;
			LoadGUIFromActionObjectProperties();
			RequestRedraw3D?.Invoke();
		}

		public void openSMSTEXTandAdd2Treeview()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.SMSTXT);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			ofd.Filter = "SMSTXT files (*.smstxt)|*.smstxt|All files (*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			openSMSTEXTandAdd2Treeview(ofd.FileName);
			ofd.Dispose();
		}

		public void openSMSTEXTandAdd2Treeview(string fullFileName)
		{
			if(!Utils.RegMemory.RegisterFileToOpen(fullFileName, Utils.ActionFileTypes.HYTXT))
				return;
			ActionObject actionObject = new ActionObject();
			string ext = System.IO.Path.GetExtension(fullFileName).ToLower();
			if(ext.Equals(".smstxt"))
			{
				actionObject = SMSActionObject.getSMSActionObjectFromXML(fullFileName);
				if(actionObject == null) return;
				// The node for an SMS object is labelled with its SMSNumber, not with the file
				// name.
				addNode(TreeNodeType.TextMessage, actionObject, (actionObject as SMSActionObject).SMSNumber, fullFileName);
			}
			else
				return;
			latestNode.ACTIONOBJECT = actionObject;
			CurrentActionObject = WORKINGACTIONOBJECT = actionObject;
			LoadGUIFromActionObjectProperties();
			RequestRedraw3D?.Invoke();
		}

		public void openHYTEXTandAdd2Treeview()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			string directory = Utils.RegMemory.GetLastdirectoryUsed(Utils.ActionFileTypes.HYTXT);
			if(Directory.Exists(directory))
				ofd.InitialDirectory = directory;
			// Several files can be chosen, and each goes through the string overload, which adds
			// only .hytxt files.
			ofd.Multiselect = true;
			ofd.Filter = "HYTXT files (*.hytxt)|*.hytxt|SMSTXT files (*.smstxt)|*.smstxt|SHELLTXT files (*.shelltxt)|*.shelltxt|All files (*.*)|*.*";
			if(ofd.ShowDialog() != DialogResult.OK)
				return;
			foreach(var item in ofd.FileNames)
			{
				openHYTEXTandAdd2Treeview(item);
			}
			ofd.Dispose();
		}

		/// <summary>
		/// Gate order: the file must be registered, end in .hytxt, and load into a FontActionObject
		/// without failure before it is added under the first root node's children.
		/// </summary>
		public void openHYTEXTandAdd2Treeview(string fullFileName)
		{
			if(!Utils.RegMemory.RegisterFileToOpen(fullFileName, Utils.ActionFileTypes.HYTXT))
				return;
			string ext = System.IO.Path.GetExtension(fullFileName).ToLower();
			if(!ext.Equals(".hytxt"))
				return;
			FontActionObject fontObject = new FontActionObject();
			if(!fontObject.LoadFile(fullFileName, false))
				return;
			openHYTEXTandAdd2Treeview(fontObject, this.treeViewActionObjects.Nodes[0].Nodes);
			if(!this.treeViewActionObjects.Nodes[0].IsExpanded)
				this.treeViewActionObjects.Nodes[0].ExpandAll();
		}
		#endregion Gcode/CNC/PCODE open/load into ProjectComoser
	}
}
