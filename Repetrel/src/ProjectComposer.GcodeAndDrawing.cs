/*
 * Walks the tree of action-object nodes in treeViewActionObjects to stream each object's G-code
 * into one writer, collect printable and sliceable objects into linked lists, dispatch 2D GDI+ and
 * 3D OpenGL drawing by action type, map a selection rectangle into each object's local space, and
 * merge transformed STL triangles into one STL file. Each recursive walk casts every node to
 * ActionObjectTreeNode and handles a node before its children. The walks share class state: the
 * counters numberOfLinesOfGCodeToPrint and numberofTrianglesinAllMeshescombined, and the STL, PLY
 * and ALL slice lists, which the two STL searches append to without clearing. In this file only
 * those two searches raise the triangle counter, and saveComposition stops with a message while it
 * is below one, so one of them has to run before saving. ChangeOperationMode switches the view
 * between editing the object tree and simulating the project's print file.
 */
using PelvaVo;
using Net3dBool;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Repetrel.GcodeClasses;
using Repetrel.Panel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Utils;

namespace Repetrel
{
    public partial class ProjectComposer : UserControl
    {
        #region Global Fields
        public delegate void simpleDelegate();
        #endregion
        #region Gcode Things
        /// <summary>
        /// NumberOfLinesToPrint is zeroed here, but numberOfLinesOfGCodeToPrint is not, so the
        /// returned count is whatever that field already held plus the lines written by this walk.
        /// </summary>
        public int WriteAllObjectsGcodeToPrintFile(StreamWriter streamWriter)
        {
            NumberOfLinesToPrint = 0;
            return
                WriteGcodeRecursively(treeViewActionObjects.Nodes, streamWriter);
        }

        /// <summary>
        /// The list and all three counters are reset before the search, so calling this twice
        /// rebuilds the list instead of adding every object a second time.
        /// </summary>
        public void CreateGCodeLists()
        {
            GCodeDXFTextActionActionObjectsToPrint.Clear();
            numberOfLinesOfGCodeToPrint = 0;
            NumberOfLinesToPrint = 0;
            TotalProjectPrintTime = 0;
            SearchForGcodeRecursively(treeViewActionObjects.Nodes);
        }

        /// <summary>
        /// Depth-first: a node's own G-code is written before its children's, so the file follows
        /// the tree order. Each writer's return value is added to the shared
        /// numberOfLinesOfGCodeToPrint field. Suppression is not checked here, unlike in
        /// SearchForGcodeRecursively.
        /// </summary>
        public int WriteGcodeRecursively(TreeNodeCollection nodes, StreamWriter streamWriter)
        {

            foreach (ActionObjectTreeNode node in nodes)
            {
                if (node.ACTIONOBJECT != null)
                {
                    // Only Text, DXFFile, SVG, HPGL, DrillFile, Pcode, Gcode and PointCloud
                    // objects write anything; every other listed case breaks without output, and
                    // unlisted types also fall through silently.
                    switch (node.ACTIONOBJECT.actionType)
                    {
                        case ActionType.Gerber:
                            break;
                        case ActionType.Text:
                            numberOfLinesOfGCodeToPrint += ((FontActionObject)node.ACTIONOBJECT).WriteGcodeFromGcodeEditor(streamWriter);
                            break;
                        case ActionType.DXFFile:
                            numberOfLinesOfGCodeToPrint += ((DXFActionObject)node.ACTIONOBJECT).WriteGcodeFromGcodeEditor(streamWriter);
                            break;
                        case ActionType.SVG:
                            numberOfLinesOfGCodeToPrint += ((SvgActionObject)node.ACTIONOBJECT).WriteGcodeFromGcodeEditor(streamWriter);
                            break;
                        case ActionType.HPGL:
                            numberOfLinesOfGCodeToPrint += ((HPGLActionObject)node.ACTIONOBJECT).WriteGcodeFromGcodeEditor(streamWriter);
                            break;
                        case ActionType.DrillFile:
                            numberOfLinesOfGCodeToPrint += ((DrillActionObject)node.ACTIONOBJECT).WriteGcodeFromGcodeEditor(streamWriter);
                            break;
                        case ActionType.DrillGroup:
                            break;
                        case ActionType.CNCFile:
                            break;
                        // Pcode and Gcode objects both use GcodeActionObject's writer.
                        case (ActionType.Pcode):
                        case (ActionType.Gcode):
                            numberOfLinesOfGCodeToPrint += ((GcodeActionObject)node.ACTIONOBJECT).WriteGcodeFromGcodeEditor(streamWriter);
                            break;
                        case ActionType.PointCloud:
                            numberOfLinesOfGCodeToPrint += ((PointCloudActionObject)node.ACTIONOBJECT).WriteGcodeFromGcodeEditor(streamWriter);
                            break;
                        case ActionType.STLFile:
                            break;
                        case ActionType.PLYFile:
                            break;
                        case ActionType.ImageFolder:
                            break;
                        case ActionType.GerberAperature:
                            break;
                        case ActionType.DXFPath:
                            break;
                        case ActionType.Group:
                            break;
                        case ActionType.STEPFIle:
                            break;
                        case ActionType.Picture:
                            break;
                        case ActionType.TextMessage:
                            break;
                        case ActionType.Email:
                            break;
                        case ActionType.Shell:
                            break;
                        case ActionType.PickPlace:
                            break;
                        case ActionType.Project:
                            break;
                        case ActionType.BitMap:
                            break;
                        case ActionType.ToolAction:
                            break;
                        case ActionType.SVGFolder:
                            break;
                        case ActionType.PocketMill:
                            break;
                    }
                }
                // The return value of the recursive call is ignored because the running total is
                // kept in the field. Children are visited even when the parent node has no action
                // object, so nodes without an object can still hold printable children.
                WriteGcodeRecursively(node.Nodes, streamWriter);
            }
            // Returns the shared field, which includes any count it held before this walk started.
            return numberOfLinesOfGCodeToPrint;
        }

        public void SearchForGcodeRecursively(TreeNodeCollection nodes)
        {
            foreach (ActionObjectTreeNode node in nodes)
            {
                if (node.ACTIONOBJECT != null)
                {
                    // Only these four types are collected; children are searched under every node.
                    if ((node.ACTIONOBJECT.actionType == ActionType.Gcode)
                        || (node.ACTIONOBJECT.actionType == ActionType.DXFFile)
                        || (node.ACTIONOBJECT.actionType == ActionType.Text)
                        || (node.ACTIONOBJECT.actionType == ActionType.Gerber))
                    {
                        // Objects with empty GCODEText are left out. For two unsuppressed objects
                        // with lengths 120 and 30, the counter rises by 150 and both are appended
                        // in tree order.
                        if (node.ACTIONOBJECT.GCODEText.Length > 0)
                        {
                            if (!node.ACTIONOBJECT.supressed)
                            {
                                // Gerber objects are collected here even though
                                // WriteGcodeRecursively writes nothing for the Gerber type.
                                GCodeDXFTextActionActionObjectsToPrint.AddLast(node.ACTIONOBJECT);
                                numberOfLinesOfGCodeToPrint += node.ACTIONOBJECT.GCODEText.Length;
                            }
                        }
                    }
                }
                SearchForGcodeRecursively(node.Nodes);
            }
        }

        #endregion

        #region STL ZturtlPlaner object lists
        /// <summary>
        /// Rebuilds both slice lists from the flat list returned by GetListActionObjects with
        /// AllFileTypes, keeping only unsuppressed STL and PLY objects. Unlike the recursive
        /// searches, it leaves numberofTrianglesinAllMeshescombined and ALLActionObjectsToSlice
        /// unchanged.
        /// </summary>
        public void CreateStl_PLYLists()
        {
            // Both lists are cleared first, so repeated calls do not duplicate entries.
            PLYActionActionObjectsToSlice.Clear();
            STLActionActionObjectsToSlice.Clear();
            var sources = GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.AllFileTypes);
            foreach (var source in sources)
            {
                if (source.actionType == ActionType.STLFile && !source.SUPPRESSED) STLActionActionObjectsToSlice.AddLast((STLActionObject)source);
                if (source.actionType == ActionType.PLYFile && !source.SUPPRESSED) PLYActionActionObjectsToSlice.AddLast((PLYActionObject)source);
            }
        }

        /// <summary>
        /// No selection state is checked: every unsuppressed STL with at least one triangle and
        /// every unsuppressed PLY in the tree is appended. The lists are not cleared, so a second
        /// call without clearing adds each object again and adds its triangles to the counter
        /// again.
        /// </summary>
        public void SearchForSelectedStlsRecursively(TreeNodeCollection nodes)
        {
            foreach (ActionObjectTreeNode node in nodes)
            {
                if (node.ACTIONOBJECT != null)
                {

                    if (node.ACTIONOBJECT.actionType == ActionType.STLFile)
                    {
                        if (((STLActionObject)node.ACTIONOBJECT).stlTriangleList == null)
                        {
                            // After the message box, continue skips this node's addition to
                            // ALLActionObjectsToSlice and also skips the recursion into its
                            // children.
                            MessageBox.Show("null triangle list");
                            continue;
                        }
                        if (((STLActionObject)node.ACTIONOBJECT).stlTriangleList.Count > 0)
                        {
                            if (!((STLActionObject)node.ACTIONOBJECT).supressed)
                            {
                                STLActionActionObjectsToSlice.AddLast((STLActionObject)node.ACTIONOBJECT);

                                // The triangle count is summed only for STL objects; PLY objects
                                // are listed without adding to the counter. For example, meshes of
                                // 500 and 1200 triangles raise the counter by 1700.
                                numberofTrianglesinAllMeshescombined += ((STLActionObject)node.ACTIONOBJECT).stlTriangleList.Count;
                            }
                        }
                    }
                    if (node.ACTIONOBJECT.actionType == ActionType.PLYFile)
                    {
                        if (!((PLYActionObject)node.ACTIONOBJECT).supressed)
                        {
                            PLYActionActionObjectsToSlice.AddLast((PLYActionObject)node.ACTIONOBJECT);
                        }

                    }
                    // Every node with an action object is appended here, whatever its type and
                    // whether or not it is suppressed, so this list holds more than the two
                    // filtered lists.
                    ALLActionObjectsToSlice.AddLast((ActionObject)node.ACTIONOBJECT);

                }
                SearchForSelectedStlsRecursively(node.Nodes);
            }
        }

        /// <summary>
        /// Runs the same steps as SearchForSelectedStlsRecursively and fills the same three lists
        /// and triangle counter. The same duplicate risk applies when it is called without clearing
        /// the lists first.
        /// </summary>
        public void SearchForTrianglelistRecursively(TreeNodeCollection nodes)
        {
            foreach (ActionObjectTreeNode node in nodes)
            {
                if (node.ACTIONOBJECT != null)
                {

                    if (node.ACTIONOBJECT.actionType == ActionType.STLFile)
                    {
                        if (((STLActionObject)node.ACTIONOBJECT).stlTriangleList == null)
                        {
                            // As in the other search, continue skips both the ALL list and this
                            // node's whole subtree.
                            MessageBox.Show("null triangle list");
                            continue;
                        }
                        if (((STLActionObject)node.ACTIONOBJECT).stlTriangleList.Count > 0)
                        {
                            if (!((STLActionObject)node.ACTIONOBJECT).supressed)
                            {
                                STLActionActionObjectsToSlice.AddLast((STLActionObject)node.ACTIONOBJECT);


                                numberofTrianglesinAllMeshescombined += ((STLActionObject)node.ACTIONOBJECT).stlTriangleList.Count;
                            }
                        }
                    }
                    if (node.ACTIONOBJECT.actionType == ActionType.PLYFile)
                    {
                        if (!((PLYActionObject)node.ACTIONOBJECT).supressed)
                        {
                            PLYActionActionObjectsToSlice.AddLast((PLYActionObject)node.ACTIONOBJECT);
                        }

                    }
                    ALLActionObjectsToSlice.AddLast((ActionObject)node.ACTIONOBJECT);

                }
                SearchForTrianglelistRecursively(node.Nodes);
            }
        }


        /// <summary>
        /// Writes one STL object's mesh with its current placement applied, so the file holds
        /// world-space coordinates rather than the mesh's own.
        /// </summary>
        public void saveAdjustedMeshToFile(STLActionObject StlobjectSource, string OutputFileName)
        {
            //Save Selected STL
            StlobjectSource.UpdateMatrix();
            // UpdateMatrix has already run above, so TransformPoint uses the object's current
            // transform.
            List<STLTriangle> stlTrisCombined = new List<STLTriangle>();

            foreach (STLTriangle tri in StlobjectSource.stlTriangleList)
            {
                // A fresh triangle is built for each source triangle, so the object's own mesh is
                // left unchanged.
                STLTriangle tri_trans = new STLTriangle();
                tri_trans.p1 = new Vector3();
                tri_trans.p2 = new Vector3();
                tri_trans.p3 = new Vector3();
                tri_trans.normal = new Vector3();

                // Each vertex is passed through the object's transform, with the results written
                // into the new triangle's components.
                StlobjectSource.TransformPoint(ref tri.p1, out tri_trans.p1.X, out tri_trans.p1.Y, out tri_trans.p1.Z);
                StlobjectSource.TransformPoint(ref tri.p2, out tri_trans.p2.X, out tri_trans.p2.Y, out tri_trans.p2.Z);
                StlobjectSource.TransformPoint(ref tri.p3, out tri_trans.p3.X, out tri_trans.p3.Y, out tri_trans.p3.Z);

                // The normal is recomputed as the cross product (p2-p1)×(p3-p1) of the transformed
                // vertices, because the stored normal does not follow rotation or mirroring. For
                // p1=(0,0,0), p2=(1,0,0) and p3=(0,1,0), u=(1,0,0), v=(0,1,0) and the normal is
                // (0,0,1).
                float ux = tri_trans.p2.X - tri_trans.p1.X;
                float uy = tri_trans.p2.Y - tri_trans.p1.Y;
                float uz = tri_trans.p2.Z - tri_trans.p1.Z;

                float vx = tri_trans.p3.X - tri_trans.p1.X;
                float vy = tri_trans.p3.Y - tri_trans.p1.Y;
                float vz = tri_trans.p3.Z - tri_trans.p1.Z;

                tri_trans.normal.X = uy * vz - uz * vy;
                tri_trans.normal.Y = uz * vx - ux * vz;
                tri_trans.normal.Z = ux * vy - uy * vx;

                // A degenerate triangle gives a zero cross product, and normalizing it divides by
                // a zero length, which produces NaN components. The NaN check below then drops
                // that triangle.
                OpenTK.Vector3.Normalize(ref tri_trans.normal, out tri_trans.normal);

                // A triangle is kept only if its normal and all three vertices are free of NaN and
                // every vertex pair passes AssertMinDistance. The unbraced if governs just the Add
                // call.
                if (StlobjectSource.AssertVector3NotNaN(tri_trans.normal) &&
                    StlobjectSource.AssertVector3NotNaN(tri_trans.p1) &&
                    StlobjectSource.AssertVector3NotNaN(tri_trans.p2) &&
                    StlobjectSource.AssertVector3NotNaN(tri_trans.p3) &&
                    StlobjectSource.AssertMinDistance(tri_trans.p1, tri_trans.p2) &&
                    StlobjectSource.AssertMinDistance(tri_trans.p1, tri_trans.p3) &&
                    StlobjectSource.AssertMinDistance(tri_trans.p2, tri_trans.p3)
                    )

                    stlTrisCombined.Add(tri_trans);


            }
            // Only the triangles that passed the checks are written, so the file can hold fewer
            // triangles than the source mesh.
            STLActionObject.SaveStlToCompositionFile(OutputFileName, stlTrisCombined.ToArray());
        }

        /// <summary>
        /// Merges every object in STLActionActionObjectsToSlice into one triangle array, in list
        /// order, and writes it as a single STL file. Each triangle goes through the same
        /// transform, normal and filter steps as in saveAdjustedMeshToFile.
        /// </summary>
        public void saveComposition(string fname)
        {
            // This guard reads the counter that the recursive STL searches raise.
            // CreateStl_PLYLists and DrawAllSTLObjects refill the STL list without touching the
            // counter.
            if (numberofTrianglesinAllMeshescombined < 1)
            {
                MessageBox.Show("please load valid stl before trying to slice, add stl to project");
                return;
            }



            List<STLTriangle> stlTrisCombined = new List<STLTriangle>();

            foreach (STLActionObject objectSource in STLActionActionObjectsToSlice)
            {
                // The matrix is refreshed for each object before its triangles are transformed,
                // because each object has its own placement.
                objectSource.UpdateMatrix();
                foreach (STLTriangle tri in objectSource.stlTriangleList)
                {
                    STLTriangle tri_trans = new STLTriangle();
                    tri_trans.p1 = new Vector3();
                    tri_trans.p2 = new Vector3();
                    tri_trans.p3 = new Vector3();
                    tri_trans.normal = new Vector3();

                    objectSource.TransformPoint(ref tri.p1, out tri_trans.p1.X, out tri_trans.p1.Y, out tri_trans.p1.Z);
                    objectSource.TransformPoint(ref tri.p2, out tri_trans.p2.X, out tri_trans.p2.Y, out tri_trans.p2.Z);
                    objectSource.TransformPoint(ref tri.p3, out tri_trans.p3.X, out tri_trans.p3.Y, out tri_trans.p3.Z);

                    float ux = tri_trans.p2.X - tri_trans.p1.X;
                    float uy = tri_trans.p2.Y - tri_trans.p1.Y;
                    float uz = tri_trans.p2.Z - tri_trans.p1.Z;

                    float vx = tri_trans.p3.X - tri_trans.p1.X;
                    float vy = tri_trans.p3.Y - tri_trans.p1.Y;
                    float vz = tri_trans.p3.Z - tri_trans.p1.Z;

                    tri_trans.normal.X = uy * vz - uz * vy;
                    tri_trans.normal.Y = uz * vx - ux * vz;
                    tri_trans.normal.Z = ux * vy - uy * vx;

                    OpenTK.Vector3.Normalize(ref tri_trans.normal, out tri_trans.normal);

                    if (objectSource.AssertVector3NotNaN(tri_trans.normal) &&
                        objectSource.AssertVector3NotNaN(tri_trans.p1) &&
                        objectSource.AssertVector3NotNaN(tri_trans.p2) &&
                        objectSource.AssertVector3NotNaN(tri_trans.p3) &&
                        objectSource.AssertMinDistance(tri_trans.p1, tri_trans.p2) &&
                        objectSource.AssertMinDistance(tri_trans.p1, tri_trans.p3) &&
                        objectSource.AssertMinDistance(tri_trans.p2, tri_trans.p3)
                        )
                    {
                        stlTrisCombined.Add(tri_trans);
                    }
                }
            }
            // All objects end up in one file with no separation between meshes.
            STLActionObject.SaveStlToCompositionFile(fname, stlTrisCombined.ToArray());

        }
        #endregion
        #region Draw
        /// <summary>
        /// 3d Projectcomposer
        /// </summary>
        public void DrawAll3DObjects()
        {
            // Tree objects are drawn first, then the text-creation preview, the Zebra G-code
            // object and the helper panels, in that order within the current GL frame.
            iterateThruTreeObjectsAndAdd3dVectorsToGl(treeViewActionObjects.Nodes);
            if (panelText.Visible)
            {
                // The creation object receives the current VisualizationSetting before drawing, so
                // the preview follows the same display settings as the tree objects.
                panelText.actionObjectForCreation.displayinfo = VisualizationSetting;
                panelText.Add3DVectorsToGL();
            }
            if (ZebraGcodeActionObject != null) ZebraGcodeActionObject.Add3DVectorsToGL();

            // NC Helper Drawing : draw Cone and arcspiral scan path if ArcSpiral InstanceExists and IsPreview is pushed
            if (panelNcHelperArcSpiral.IsPreview) panelNcHelperArcSpiral.Draw3D();
            if (panelPolarPrintSimulate.IsPreview) panelPolarPrintSimulate.Draw3D();
            // These three panels are called on every frame; whether they draw anything is decided
            // inside their Draw3D methods.
            panelEZMold.Draw3D();
            panelBioScaffold.Draw3D();
            panelProbe.Draw3D();
        }
        /// <summary>
        /// 2d ProjectComposer
        /// </summary>
        /// <param name="g"></param>
        /// <param name="topleft"></param>
        /// <param name="bedWidth"></param>
        /// <param name="bedHeight"></param>
        /// <param name="hRate"></param>
        /// <param name="vRate"></param>
        public void DrawAll2DObjects(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray=false, bool IsInvert=false)
        {
            // Top-level nodes are handled here with the same steps as the recursive helper, which
            // then handles each node's subtree. ISSELECTED is refreshed from the tree's selection
            // before each draw because gray mode in AddActionObject2DVectorsToGuiObject draws only
            // selected objects.
            foreach (ActionObjectTreeNode node in treeViewActionObjects.Nodes)
            {
                if (node.ACTIONOBJECT != null)
                {
                    // Invisible objects are skipped and keep their previous ISSELECTED value, but
                    // their children are still visited below.
                    if (node.ACTIONOBJECT.visible)
                    {
                        if(treeViewActionObjects.SelectedNodes.Contains(node))
                        {
                            node.ACTIONOBJECT.ISSELECTED = true;
                        }
                        else node.ACTIONOBJECT.ISSELECTED = false;
                        AddActionObject2DVectorsToGuiObject(node.ACTIONOBJECT, g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    }
                }
                iterateThruTreeObjectsAndAdd2dVectorsToGUI(node.Nodes, g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
            }
        }

        /// <summary>
        /// 2D ProjectComposer Only one selection option exits
        /// </summary>
        /// <param name="g"></param>
        /// <param name="topleft"></param>
        /// <param name="bedWidth"></param>
        /// <param name="bedHeight"></param>
        /// <param name="hRate"></param>
        /// <param name="vRate"></param>
        public void Draw2DSelectedObject(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray = false, bool IsInvert = false)
        {
            // Only the object returned by GetSelectedActionObject is drawn, and its ISSELECTED
            // flag is not refreshed here. In gray mode the object is therefore drawn only if an
            // earlier pass left that flag set.
            ActionObject selectedObject = GetSelectedActionObject();
            if (selectedObject == null) return;

            AddActionObject2DVectorsToGuiObject(selectedObject, g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
        }

        /// <summary>
        /// The recursive part of the 2D walk; each visible node's selection flag is synced before
        /// drawing, and the node's children are visited whether or not it is visible.
        /// </summary>
        private void iterateThruTreeObjectsAndAdd2dVectorsToGUI(TreeNodeCollection nodes, Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray = false, bool IsInvert = false)
        {
            foreach (ActionObjectTreeNode node in nodes)
            {
                if (node.ACTIONOBJECT != null)
                {
                    if (node.ACTIONOBJECT.visible)
                    {
                        if (treeViewActionObjects.SelectedNodes.Contains(node))
                        {
                            node.ACTIONOBJECT.ISSELECTED = true;
                        }
                        else node.ACTIONOBJECT.ISSELECTED = false;
                        AddActionObject2DVectorsToGuiObject(node.ACTIONOBJECT, g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    }
                }
                iterateThruTreeObjectsAndAdd2dVectorsToGUI(node.Nodes, g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
            }
        }

        /// <summary>
        /// The 3D counterpart of the 2D walk; it also refreshes ISSELECTED, so either draw pass
        /// leaves the flags matching the current tree selection.
        /// </summary>
        private void iterateThruTreeObjectsAndAdd3dVectorsToGl(TreeNodeCollection nodes)
        {
            foreach (ActionObjectTreeNode node in nodes)
            {
                if (node.ACTIONOBJECT != null)
                {
                    if (node.ACTIONOBJECT.visible)
                    {
                        if (treeViewActionObjects.SelectedNodes.Contains(node))
                        {
                            node.ACTIONOBJECT.ISSELECTED = true;
                        }
                        else node.ACTIONOBJECT.ISSELECTED = false;
                        AddActionObject3DVectorsToGLObject(node.ACTIONOBJECT);
                    }
                }
                iterateThruTreeObjectsAndAdd3dVectorsToGl(node.Nodes);
            }
        }

        /// <summary>
        /// Dispatches one object to its type's GDI+ drawing method. Gray mode drops unselected
        /// objects and suppressed objects are always dropped, both before the switch. STLFile,
        /// DrillGroup and GerberAperature draw nothing in 2D, and types not listed, such as
        /// STEPFIle or SVGFolder, also draw nothing.
        /// </summary>
        public void AddActionObject2DVectorsToGuiObject(ActionObject ObjectToDraw, Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
        {
            ActionType actionType = ObjectToDraw.actionType;
            if (IsGray && !ObjectToDraw.ISSELECTED) return;
            if (ObjectToDraw.SUPPRESSED) return;
            switch (actionType)
            {
                case ActionType.Text:
                    ((FontActionObject)ObjectToDraw).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.DXFFile:
                    ((DXFActionObject)ObjectToDraw).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.DrillFile:
                    ((DrillActionObject)ObjectToDraw).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.DrillGroup:
                    break;
                case ActionType.CNCFile:
                    if (WORKINGACTIONOBJECT == ObjectToDraw)
                        ((CNCActionObject)ObjectToDraw).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    else
                        ((CNCActionObject)ObjectToDraw).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case (ActionType.Pcode):
                case (ActionType.Gcode):
                    ((GcodeActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.PointCloud:
                    ((PointCloudActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.STLFile:
                    break;
                case ActionType.PLYFile:
                    ((PLYActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.Gerber:
                    ((GerberActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.GerberAperature:
                    break;
                case ActionType.PickPlace:
                    ((PickPlaceActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);

                    break;
                case ActionType.BitMap:
                    ((BitmapActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.HPGL:
                    ((HPGLActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;

                case ActionType.SVG:
                    ((SvgActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.HyBitmap:
                    ((HyBitmapActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
                case ActionType.ImageFolder:
                    ((ImageFolderActionObject)(ObjectToDraw)).Add2DVectorsToGDI(g, topleft, bedWidth, bedHeight, hRate, vRate, IsGray, IsInvert);
                    break;
            }
        }

        /// <summary>
        /// Dispatches one object to its type's OpenGL drawing method after dropping suppressed
        /// objects. Unlisted types reach the default case and draw nothing.
        /// </summary>
        public void AddActionObject3DVectorsToGLObject(ActionObject ObjectToDraw)
        {
            ActionType actionType = ObjectToDraw.actionType;
            if (ObjectToDraw.SUPPRESSED) return;
            switch (actionType)
            {
                case ActionType.Text:
                    ((FontActionObject)ObjectToDraw).Add3DVectorsToGL();
                    break;
                case ActionType.DXFFile:
                    ((DXFActionObject)ObjectToDraw).Add3DVectorsToGL();
                    break;
                case ActionType.DrillFile:
                    ((DrillActionObject)ObjectToDraw).Add3DVectorsToGL();
                    break;
                case ActionType.DrillGroup:
                    break;
                case ActionType.CNCFile:
                    // Only the working CNC object uses the layer range from VisualizationSetting.
                    // With FirstLayerNumber 5 and LastLayerNumber 12, it shows layers 5 to 12,
                    // while any other CNC object 40 layers tall shows layers 1 to 40.
                    if (WORKINGACTIONOBJECT == ObjectToDraw)
                        ((CNCActionObject)ObjectToDraw).Add3DVectorsToGL(VisualizationSetting.FirstLayerNumber, VisualizationSetting.LastLayerNumber, HeadFilamentColors);
                    else
                        ((CNCActionObject)ObjectToDraw).Add3DVectorsToGL(1, ((CNCActionObject)ObjectToDraw).numberOfLayersTall, HeadFilamentColors);
                    break;
                case (ActionType.Pcode):
                case (ActionType.Gcode):
                    ((GcodeActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;
                case ActionType.PointCloud:
                    ((PointCloudActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;
                case ActionType.STLFile:
                    // STL and STEP objects are drawn here only while IsAfterRendering is false.
                    // The false argument is the same one DrawAllSTLObjects fills from its
                    // SimulationMode parameter.
                    if (!((STLActionObject)(ObjectToDraw)).IsAfterRendering)
                        ((STLActionObject)(ObjectToDraw)).Add3DVectorsToGL(false);
                    break;
                case ActionType.STEPFIle:
                    if (!((StepActionObject)(ObjectToDraw)).IsAfterRendering)
                        ((StepActionObject)(ObjectToDraw)).Add3DVectorsToGL(false);
                    break;
                case ActionType.PLYFile:
                    ((PLYActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;
                case ActionType.Gerber:
                    ((GerberActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;
                case ActionType.GerberAperature:
                    break;
                case ActionType.PickPlace:
                    ((PickPlaceActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;
                case ActionType.BitMap:
                    ((BitmapActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;
                case ActionType.HPGL:
                    ((HPGLActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;

                // SVG and SVGFolder objects both go through SvgActionObject's drawing.
                case ActionType.SVG:
                case ActionType.SVGFolder:
                    ((SvgActionObject)(ObjectToDraw)).Add3DVectorsToGL();
                    break;
                case ActionType.ImageFolder:
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Selection
        /// <summary>
        /// Maps a rectangle given in bed coordinates into each visible object's local coordinates
        /// and stores the result in that object's selectRect. It recurses with each node as the new
        /// parent, so the whole tree is covered whatever the visibility or object of a node.
        /// </summary>
        public void SelectObjectFromRect(RectangleF rc, bool IsNeed, ActionObjectTreeNode parent = null)
        {
            TreeNodeCollection treeNodes = null;            
            if (parent == null) treeNodes = treeViewActionObjects.Nodes;
            else treeNodes = parent.Nodes;
            foreach (ActionObjectTreeNode node in treeNodes)
            {
                if (node.ACTIONOBJECT != null)
                {
                    if (node.ACTIONOBJECT.visible)
                    {
                        Matrix4 inv_transform = new Matrix4();
                        // DXF, SVG, Gerber and Text objects use the inverse matrix from the
                        // no-argument overload; all other types pass true.
                        if (
                            node.ACTIONOBJECT.actionType == ActionType.DXFFile ||
                            node.ACTIONOBJECT.actionType == ActionType.SVG ||
                            node.ACTIONOBJECT.actionType == ActionType.Gerber ||
                            node.ACTIONOBJECT.actionType == ActionType.Text
                            ) inv_transform = node.ACTIONOBJECT.GetInverseTransformMatrix();
                        else inv_transform = node.ACTIONOBJECT.GetInverseTransformMatrix(true);

                        // Both corners get w = 1 so the translation part of the inverse matrix
                        // applies to them.
                        Vector4 sv = new Vector4(new Vector3(rc.X, rc.Y, 0), 1);
                        Vector4 ev = new Vector4(new Vector3(rc.X + rc.Width, rc.Y + rc.Height, 0), 1);

                        RectangleF new_rect = new RectangleF();
                        // Dotting with a column gives that component of the transformed point, in
                        // OpenTK's row-vector convention. If the inverse is a pure translation by
                        // (-10,-5), a rectangle at (12,7) of size 4×3 maps to (2,2) with size 4×3.
                        new_rect.X = Vector4.Dot(inv_transform.Column0, sv);
                        new_rect.Y = Vector4.Dot(inv_transform.Column1, sv);
                        // Only the two opposite corners are transformed, so under a rotation the
                        // stored rectangle is the axis-aligned box spanned by those two corners
                        // rather than the rotated outline. Abs keeps the width and height
                        // non-negative.
                        new_rect.Width = System.Math.Abs(Vector4.Dot(inv_transform.Column0, ev) - new_rect.X);
                        new_rect.Height = System.Math.Abs(Vector4.Dot(inv_transform.Column1, ev) - new_rect.Y);

                        node.ACTIONOBJECT.selectRect = new_rect;
                    }
                }
                SelectObjectFromRect(rc, IsNeed, node);
            }
        }
        #endregion

        #region DrawStlObjects

        /// <summary>
        /// The STL list is rebuilt from the tree on every call, so suppression changes show on the
        /// next draw. The call also replaces the list contents that saveComposition would later
        /// merge.
        /// </summary>
        public void DrawAllSTLObjects(bool SimulationMode=false)
        {

            STLActionActionObjectsToSlice.Clear();
            CreateStl_PLYLists();
            foreach (STLActionObject stlActionObject in STLActionActionObjectsToSlice)
            {
                stlActionObject.Add3DVectorsToGL(SimulationMode);
            }
        }

        /// <summary>
        /// Draws ResultMesh in immediate mode, with every three consecutive indices forming one
        /// triangle. The index array must have a length that is a multiple of three, or the last
        /// group reads past the end. The method returns without drawing when there is no result
        /// mesh.
        /// </summary>
        public void RenderResultMesh()
        {
            if (ResultMesh == null) return;

            GL.Begin(PrimitiveType.Triangles);
            Point3d[] vertices = ResultMesh.getVertices();
            int[] indices = ResultMesh.getIndices();
            Color3f[] colors = ResultMesh.getColors();
            GLUtils.SetGLMaterialColor(Color.DarkSlateBlue, false);
            GL.Color3(Color.Red);
            // One fixed normal is set once for the whole mesh, so every triangle is lit the same
            // whatever its orientation.
            GL.Normal3(new Vector3(1, 1, 1));
            for (int i = 0; i < indices.Length; i += 3)
            {
                Point3d ver = vertices[indices[i]];
                GL.Vertex3(new OpenTK.Vector3d(ver.x, ver.y, ver.z));
                ver = vertices[indices[i + 1]];
                GL.Vertex3(new OpenTK.Vector3d(ver.x, ver.y, ver.z));
                ver = vertices[indices[i + 2]];
                GL.Vertex3(new OpenTK.Vector3d(ver.x, ver.y, ver.z));
            }
            GL.End();
        }


        #endregion
        #region DrawPLYObjects


        /// <summary>
        /// CreateStl_PLYLists rebuilds the STL list as well as the PLY list, so drawing PLY objects
        /// also replaces the STL slice list.
        /// </summary>
        public void DrawAllPLYObjects()
        {
            CreateStl_PLYLists();
            foreach (PLYActionObject stlActionObject in PLYActionActionObjectsToSlice)
            {
                stlActionObject.AddPLYModeltoGL();
            }
        }
        public void SubtractPlyObjects()
        {

        }

        public void UnionPlyObjects()
        {

        }

        #endregion


        #region Simulation Player
        /// <summary>
        /// FeatureColors is copied onto the project object before each draw, so color changes made
        /// since the last frame are used.
        /// </summary>
        public void DrawSimulationObject(bool Playing= false)
        {
            GetProjectActionObject().FeatureColors = FeatureColors;
            GetProjectActionObject().Add3DVectorsToGL(HeadFilamentColors, VisualizationSetting.IsSingleLayer, Playing);
        }

        /// <summary>
        /// Returns true only when this G-code entry and the next one both have command code 1 with
        /// X and Y, and their XY points are at most 0.5 apart. For (10,10) to (10.3,10.4) the
        /// distance is √(0.09+0.16) = 0.5, giving true; for (10,10) to (10.6,10) the distance is
        /// 0.6, giving false.
        /// </summary>
        public bool IsShortLineProjectAction(int line)
        {
            int gcodeCommandBytesCount = GetProjectActionObject().GcodeEditor.gcodeBytesList.Count;
            // The last entry has no successor to compare with, so it always returns false.
            if (line + 1 >= gcodeCommandBytesCount) return false;
            GCodeShort g = new GCodeShort(GetProjectActionObject().GcodeEditor.gcodeBytesList[line]);
            if (g.compressedCommand != 1) return false;
            else if (!g.hasX || !g.hasY) return false;
            GCodeShort g2 = new GCodeShort(GetProjectActionObject().GcodeEditor.gcodeBytesList[line + 1]);
            if (g2.compressedCommand != 1) return false;
            else if (!g2.hasX || !g2.hasY) return false;
            double distance = System.Math.Sqrt((g.x - g2.x) * (g.x - g2.x) + (g.y - g2.y) * (g.y - g2.y));
            if (distance > 0.5) return false;
            return true;
        }

        /// <summary>
        /// Sets the mode, wires the controls for it, and always raises RequestControlStatusChange
        /// at the end. Modes with no case only select the root node and store the mode.
        /// </summary>
        public void ChangeOperationMode(OperationMode Mode)
        {
            // Nodes[0] requires the tree to have at least one root node; the project object is
            // read afterwards.
            treeViewActionObjects.SelectedNode = treeViewActionObjects.Nodes[0];
            this.Mode = Mode;
            ProjectActionObject projectActionObject = GetProjectActionObject();
            switch (Mode)
            {
                // Object mode shows the tree again and detaches the project's G-code editor from
                // fctbList and the G-code tab. It also clears the project's visual buffer and
                // selects the root's first child if there is one.
                case OperationMode.ObjectMode:
                    treeViewActionObjects.Visible = true;
                    MaxPrinntingGcodeLines = 0;
                    projectActionObject.clearVisualBuffer();
                    fctbList.Remove(projectActionObject.GcodeEditor);
                    TPGcode.Controls.Remove(projectActionObject.GcodeEditor);
                    updateMaxNumberOfLayerToPrint();
                    setVisibleFCTB(null);
                    if(treeViewActionObjects.Nodes[0].Nodes.Count>0) SetSelectionNode((ActionObjectTreeNode)treeViewActionObjects.Nodes[0].Nodes[0]);
                    splitContainerComposeer.Panel1Collapsed = false;
                    UpdateTreeViewScrollBar();
                    break;
                // G-code and P-code path modes share one setup: hide the tree panel, attach the
                // project's editor, load the simulation print file and draw it.
                case OperationMode.GcodePath:
                case OperationMode.PcodePath:
                    splitContainerComposeer.Panel1Collapsed = true;
                    tabControlActionObjectProperties.SelectedTab = TPGcode;

                    SetEventAndControlToActionObject(projectActionObject);
                    projectActionObject.HeadStlColors = HeadStlColors;
                    TPGcode.Controls.Add(projectActionObject.GcodeEditor);
                    setVisibleFCTB(projectActionObject.GcodeEditor);
                    string PrintFile = Utils.Constants.PRINT_PATH_SIMUATIONFILE;
                    // LoadFile has to run before the next two lines, since the last layer number
                    // and the line count both come from the loaded file.
                    projectActionObject.LoadFile(PrintFile, false);
                    VisualizationSetting.LastLayerNumber = projectActionObject.LastLayerToDisplay;
                    // The maximum number of printing lines equals the number of G-code entries the
                    // editor holds after loading.
                    MaxPrinntingGcodeLines = projectActionObject.GcodeEditor.gcodeBytesList.Count;
                    projectActionObject.Add3DVectorsToGL();
                    updateGcodeLayerRangeBar(projectActionObject, false);
                    // With no subscribers, the null-conditional call does nothing.
                    RequestSimulationTimeLineMaxValue?.Invoke();
                    break;
                default:
                    break;
            }
            RequestControlStatusChange?.Invoke();
        }

        #endregion
    }
}
