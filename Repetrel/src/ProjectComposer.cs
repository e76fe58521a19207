/*
 * Collects this user control's settings inputs into fixed-index arrays, exposes bed dimensions
 * that depend on the current print mode, and offers a folder-permission probe. The bed properties
 * read PrintSettingsInfo on every access, so they follow mode changes without any caching here.
 * The two Initialize methods fill ParameterNuds, ParameterDefaultNuds, ParameterCheckBoxes,
 * ParameterComboBoxes, SlicSettingsComboBoxes and ParameterTextBoxes. Other code then addresses
 * each input by its slot number, so those methods must run before any read of the arrays, and the
 * sub-panels they read from must already exist. The working action object is kept in one backing
 * field, and null is accepted there.
 */
using PelvaVo;
using Repetrel.GcodeClasses;
using Repetrel.Panel;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Utils;

namespace Repetrel
{
    public partial class ProjectComposer : UserControl
    {
        #region ToProperty

        /// <summary>
        /// In FFF mode this is the rectangular bed width; in any other mode it is the bed diameter,
        /// so a round bed is treated as its bounding square. For example, a 200 diameter gives
        /// width 200 and depth 200.
        /// </summary>
        public float bedWidth
        {
            get
            {
                if (PrintSettingsInfo.Mode == PrintMode.FFF) return PrintSettingsInfo.BedWidth;
                else return PrintSettingsInfo.BedDiameter;
            }
        }

        /// <summary>
        /// Mirrors bedWidth: BedDepth in FFF mode, otherwise the same BedDiameter, so both sides of
        /// a round bed come out equal.
        /// </summary>
        public float bedDepth
        {
            get
            {
                if (PrintSettingsInfo.Mode == PrintMode.FFF) return PrintSettingsInfo.BedDepth;
                else return PrintSettingsInfo.BedDiameter;
            }
        }
        /// <summary>
        /// Height does not depend on the print mode, unlike width and depth.
        /// </summary>
        public float bedHeight
        {
            get
            {
                return PrintSettingsInfo.BedHeight;
            }
        }

        /// <summary>
        /// Plain pass-through to InstallationPath with no checks, so an empty or null value is
        /// stored as given.
        /// </summary>
        public string InstallPath
        {
            get { return InstallationPath; }
            set { InstallationPath = value; }
        }

        /// <summary>
        /// Static, so one flag value is shared by every ProjectComposer instance rather than held
        /// per control.
        /// </summary>
        public static bool writeOffsets
        {
            get
            {
                return _writeOffsets;
            }
            set
            {
                _writeOffsets = value;
            }
        }

        #endregion
        #region Event Definitions

        public event SendSelectedTextToPrint SendTextToPrint;
        public event SendSelectedTextToPrintWithoutStartingJob SendTextToPrintWithoutStartingJob;
        public event RequestSplitSTLJob requestSplitStlJob;
        public event OnSimpleEvent eventSelectedActionObject;

        #endregion
        #region  Parsing

        /// <summary>
        /// Decides access by whether the directory's access-control list can be read. Success
        /// returns true, UnauthorizedAccessException returns false, and
        /// PlatformNotSupportedException returns true. Any other exception, such as a missing
        /// directory, is not caught and reaches the caller.
        /// </summary>
        private bool hasWriteAccessToFolder(string folderPath)
        {
            try
            {
                // Attempt to get a list of security permissions from the folder. 
                // This will raise an exception if the path is read only or do not have access to view the permissions. 
                System.Security.AccessControl.DirectorySecurity ds = Directory.GetAccessControl(folderPath);
                // True here rests only on GetAccessControl completing; the returned rights are not
                // examined.
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Denial of reading the access-control list is taken to mean no write access.
                return false;
            }
            catch (PlatformNotSupportedException)
            {
                // No access-control lists here (Mono): a write that is not allowed fails later.
                return true;
            }
        }
        #endregion
        /// <summary>
        /// Binds numeric inputs to positional slots. ParameterNuds gets 0–34 and
        /// ParameterDefaultNuds gets up to 68, so the arrays need at least 35 and 69 elements or an
        /// IndexOutOfRangeException is thrown. Code that reads by index depends on these numbers,
        /// so moving a control to another slot changes what that slot means everywhere.
        /// </summary>
        public void InitializeParamterNudArray()
        {
            ParameterNuds[0] = NudZUpClear;
            ParameterNuds[1] = NudZDown;
            ParameterNuds[2] = NudFeedRate;
            ParameterNuds[3] = NudDiameter;
            ParameterNuds[4] = NudPercentOverlap;
            ParameterNuds[5] = NudPower;
            ParameterNuds[6] = NudPulsesPerRevolutionOn4thAxis;
            ParameterNuds[7] = NudZStep;
            ParameterNuds[8] = NUDStartLayerforSettingG1Speed;
            ParameterNuds[9] = NudUniformPrintSpeed;
            ParameterNuds[10] = NUDFeedRateHigh;
            ParameterNuds[11] = NUDX1Center;
            ParameterNuds[12] = NUDY1Center;
            ParameterNuds[13] = NUDX2Width;
            ParameterNuds[14] = NUDY2Height;
            ParameterNuds[15] = NUDZStart;
            ParameterNuds[16] = NUMNumberOfZSteps;
            ParameterNuds[17] = NUDRaftToolNumber;
            ParameterNuds[18] = NUDFlowRateStart;
            ParameterNuds[19] = NUDDeltaFlow;
            ParameterNuds[20] = NUMZRapidClearance;
            ParameterNuds[21] = NUMStartAngle;
            ParameterNuds[22] = NUDSweepAngle;
            ParameterNuds[23] = NUDRaftGridSpace;
            ParameterNuds[24] = NUDAutoDamHead;
            ParameterNuds[25] = NUDAutoDamNextHead;
            ParameterNuds[26] = NUDAutoDamClearance;
            ParameterNuds[27] = NUDDPmm;
            ParameterNuds[28] = NUDPreFireTime;
            ParameterNuds[29] = NUDRasterFeedRate;
            ParameterNuds[30] = NudToolOffset;
            ParameterNuds[31] = NudZQStep;
            ParameterNuds[32] = NudZPos;
            ParameterNuds[33] = NudPitch;
            ParameterNuds[34] = NudHeadIndex;

            // These slots read controls inside panelBioScaffold, panelProbe, panelSlaConfig and
            // panelSubReceipe. A panel that is still null when this runs causes a
            // NullReferenceException.
            ParameterDefaultNuds[0] = panelBioScaffold.NUDScaffoldLinesX;
            ParameterDefaultNuds[1] = panelBioScaffold.NUDScaffoldLinesY;
            ParameterDefaultNuds[3] = panelBioScaffold.NUDScaffoldZLayers;
            ParameterDefaultNuds[4] = panelBioScaffold.NUDScaffoldLayerHeight;
            ParameterDefaultNuds[5] = panelBioScaffold.NudScaffoldXYLineSpace;
            ParameterDefaultNuds[6] = panelBioScaffold.NUDScaffoldCenterX;
            ParameterDefaultNuds[7] = panelBioScaffold.NUDScaffoldCenterY;
            ParameterDefaultNuds[8] = panelBioScaffold.NudScaffoldM660HeadOffset;
            // The repeat count and offset inputs belong to the composer itself, although they sit
            // between bio-scaffold slots.
            ParameterDefaultNuds[9] = NUDRepeatNumberX;
            ParameterDefaultNuds[10] = NUDRepeatNumberY;
            ParameterDefaultNuds[11] = NUDXRepeatOffset;
            ParameterDefaultNuds[12] = NUDYRepeatOffset;
            ParameterDefaultNuds[13] = panelBioScaffold.NUDScaffoldSkirtTimes;
            // Zebra head layers-per-cycle for heads 1–4 occupy slots 14–17, while head 5 is at
            // slot 36, so head number does not map to slot by a single offset.
            ParameterDefaultNuds[14] = NudZebraHead1LayersPerCycl;
            ParameterDefaultNuds[15] = NudZebraHead2LayersPerCycl;
            ParameterDefaultNuds[16] = NudZebraHead3LayersPerCycl;
            ParameterDefaultNuds[17] = NudZebraHead4LayersPerCycl;
            ParameterDefaultNuds[18] = NudZebraCycleRepeatTimes;
            ParameterDefaultNuds[19] = NudZebraCycleLayerZ;
            ParameterDefaultNuds[20] = NudZebraAutoLeadINStartX;
            ParameterDefaultNuds[21] = NudZebraAutoLeadINStartY;
            ParameterDefaultNuds[22] = NudZebraZStart;
            ParameterDefaultNuds[23] = NudZebraZEnd;
            ParameterDefaultNuds[24] = NudZebraStartTemp;
            ParameterDefaultNuds[25] = NudZebraDeltaTemp;
            // Probe scan inputs take slots 26–33; the probe Z increment is separate, at slot 54.
            ParameterDefaultNuds[26] = panelProbe.NUDProbeScanStartX;
            ParameterDefaultNuds[27] = panelProbe.NUDProbeScanStartY;
            ParameterDefaultNuds[28] = panelProbe.NUDProbeScanStopX;
            ParameterDefaultNuds[29] = panelProbe.NUDProbeScanStopY;
            ParameterDefaultNuds[30] = panelProbe.NUDProbeIncrementX;
            ParameterDefaultNuds[31] = panelProbe.NUDProbeIncrementY;
            ParameterDefaultNuds[32] = panelProbe.NUDProbeDwellTime;
            ParameterDefaultNuds[33] = panelProbe.NUDReadsPerXYLocation;
            ParameterDefaultNuds[34] = panelBioScaffold.NUDScaffoldPerimeterTimes;
            ParameterDefaultNuds[35] = panelBioScaffold.NUDScaffoldDensity;
            ParameterDefaultNuds[36] = NudZebraHead5LayersPerCycl;
            ParameterDefaultNuds[37] = panelBioScaffold.NUDScaffoldStartZ;
            ParameterDefaultNuds[38] = panelBioScaffold.NUDScaffoldSkirtSpace;
            ParameterDefaultNuds[39] = panelBioScaffold.NudScaffoldSkirtGap;
            ParameterDefaultNuds[40] = panelBioScaffold.NudScaffoldNozzleDiameter;
            ParameterDefaultNuds[41] = panelBioScaffold.NudScaffoldM721S;
            ParameterDefaultNuds[42] = panelBioScaffold.NudScaffoldM721E;
            ParameterDefaultNuds[43] = panelBioScaffold.NudScaffoldM721P;
            ParameterDefaultNuds[44] = panelBioScaffold.NudScaffoldM721I;
            ParameterDefaultNuds[45] = panelBioScaffold.NudScaffoldM721T;
            ParameterDefaultNuds[46] = NUDPocketCenterX;
            ParameterDefaultNuds[47] = NUDPocketCenterY;
            ParameterDefaultNuds[48] = NUDPocketDeltaX;
            ParameterDefaultNuds[49] = NUDPocketZStart;
            ParameterDefaultNuds[50] = NUDPocketDeltaY;
            ParameterDefaultNuds[51] = NUDPocketZFinal;
            ParameterDefaultNuds[52] = NUDPocketZFinal;
            ParameterDefaultNuds[53] = NUDPocketZIncrement;
            ParameterDefaultNuds[54] = panelProbe.NUDProbeIncrementZ;
            // SLA pitch, exposure, wait and opacity occupy slots 55–58 in that order.
            ParameterDefaultNuds[55] = panelSlaConfig.NudSLAPitchMicrons;
            ParameterDefaultNuds[56] = panelSlaConfig.NudSLAExposuureTime;
            ParameterDefaultNuds[57] = panelSlaConfig.NudSLAWaitTime;
            ParameterDefaultNuds[58] = panelSlaConfig.NudSLAOpacity;
            // Sub-recipe G1 speed n (01–05) is at slot 58+n and feed max n is at slot 63+n. For
            // example, speed 03 is at 61 and feed max 03 is at 66.
            ParameterDefaultNuds[59] = panelSubReceipe.NudSubReceipeG1Speed01;
            ParameterDefaultNuds[60] = panelSubReceipe.NudSubReceipeG1Speed02;
            ParameterDefaultNuds[61] = panelSubReceipe.NudSubReceipeG1Speed03;
            ParameterDefaultNuds[62] = panelSubReceipe.NudSubReceipeG1Speed04;
            ParameterDefaultNuds[63] = panelSubReceipe.NudSubReceipeG1Speed05;
            ParameterDefaultNuds[64] = panelSubReceipe.NudSubReceipeFeedMax01;
            ParameterDefaultNuds[65] = panelSubReceipe.NudSubReceipeFeedMax02;
            ParameterDefaultNuds[66] = panelSubReceipe.NudSubReceipeFeedMax03;
            ParameterDefaultNuds[67] = panelSubReceipe.NudSubReceipeFeedMax04;
            ParameterDefaultNuds[68] = panelSubReceipe.NudSubReceipeFeedMax05;
        }

        /// <summary>
        /// Fills four arrays in one pass: check boxes in slots 0–12, parameter combo boxes in 0–9,
        /// slicer profile combo boxes in 0–6, and text boxes in 0–19. Each array must be allocated
        /// and large enough beforehand, and the panels must already exist.
        /// </summary>
        public void InitializeCheckBoxArray()
        {
            //Initialize The CB array
            ParameterCheckBoxes[0] = cbGenerateONLYDrillCode;
            ParameterCheckBoxes[1] = cbCoolant;
            ParameterCheckBoxes[2] = cbTrackVectorOn4thAxis;
            ParameterCheckBoxes[3] = CBOffsetOnly;
            ParameterCheckBoxes[4] = cbDirection;
            // Slots 5 and 7–12 come from panelBioScaffold; the others are the composer's own check
            // boxes.
            ParameterCheckBoxes[5] = panelBioScaffold.cbScaffoldAddM660ToGcode;
            ParameterCheckBoxes[6] = cbZebraRoundTripGcode;
            ParameterCheckBoxes[7] = panelBioScaffold.chkScaffoldDensity;
            ParameterCheckBoxes[8] = panelBioScaffold.chkScaffoldLineSpace;
            ParameterCheckBoxes[9] = panelBioScaffold.cbScaffoldAvoidInternelJumpMode;
            ParameterCheckBoxes[10] = panelBioScaffold.cbScaffoldContinueMode;
            ParameterCheckBoxes[11] = panelBioScaffold.cbScaffoldRT;
            ParameterCheckBoxes[12] = panelBioScaffold.cbScaffoldAddG28Code;

            //Initialize The CMB array
            ParameterComboBoxes[0] = cmbHeadType;
            ParameterComboBoxes[1] = cmbHeadIndexPosition;
            ParameterComboBoxes[2] = cmbDrillMode;
            ParameterComboBoxes[3] = cmbInFill;
            ParameterComboBoxes[4] = panelBioScaffold.cmbScaffoldShapeType;
            ParameterComboBoxes[5] = panelBioScaffold.cmbScaffoldFillType;
            ParameterComboBoxes[6] = panelProbe.cmbPatternType;
            ParameterComboBoxes[7] = panelProbe.cmbProbeMode;
            // CBLoadParams is stored in the same combo array as the operation parameters, at slot
            // 8.
            ParameterComboBoxes[8] = CBLoadParams;
            ParameterComboBoxes[9] = panelSlaConfig.cmbSLALCDResolution;

            // Slicer profiles use their own array: print settings at 0, printer at 1, then
            // filament 1–5 at slots 2–6.
            SlicSettingsComboBoxes[0] = panelPrusaSlicerConfig.comboSlicePrintSettings;
            SlicSettingsComboBoxes[1] = panelPrusaSlicerConfig.comboSlicePrinterSettings;
            SlicSettingsComboBoxes[2] = panelPrusaSlicerConfig.comboSliceFilamentSettings1;
            SlicSettingsComboBoxes[3] = panelPrusaSlicerConfig.comboSliceFilamentSettings2;
            SlicSettingsComboBoxes[4] = panelPrusaSlicerConfig.comboSliceFilamentSettings3;
            SlicSettingsComboBoxes[5] = panelPrusaSlicerConfig.comboSliceFilamentSettings4;
            SlicSettingsComboBoxes[6] = panelPrusaSlicerConfig.comboSliceFilamentSettings5;


            // Custom commands 1–4 each take two adjacent slots, even for each move and odd for
            // after the XY layer. For example, custom 3 uses slots 4 and 5.
            ParameterTextBoxes[0] = txtCustom1ExcuteEachMove;
            ParameterTextBoxes[1] = txtCustom1ExcuteAfterXYLayer;
            ParameterTextBoxes[2] = txtCustom2ExcuteEachMove;
            ParameterTextBoxes[3] = txtCustom2ExcuteAfterXYLayer;
            ParameterTextBoxes[4] = txtCustom3ExcuteEachMove;
            ParameterTextBoxes[5] = txtCustom3ExcuteAfterXYLayer;
            ParameterTextBoxes[6] = txtCustom4ExcuteEachMove;
            ParameterTextBoxes[7] = txtCustom4ExcuteAfterXYLayer;
            ParameterTextBoxes[8] = panelSlaConfig.txtSLAGcodePath;
            ParameterTextBoxes[9] = panelSlaConfig.txtSLASequenceImageFolder;
            // Sub-recipe prefix n is at slot 9+n and postfix n at 14+n. For example, prefix 03 is
            // at 12 and postfix 03 is at 17.
            ParameterTextBoxes[10] = panelSubReceipe.txtSubReceipePrefix01;
            ParameterTextBoxes[11] = panelSubReceipe.txtSubReceipePrefix02;
            ParameterTextBoxes[12] = panelSubReceipe.txtSubReceipePrefix03;
            ParameterTextBoxes[13] = panelSubReceipe.txtSubReceipePrefix04;
            ParameterTextBoxes[14] = panelSubReceipe.txtSubReceipePrefix05;
            ParameterTextBoxes[15] = panelSubReceipe.txtSubReceipePostfix01;
            ParameterTextBoxes[16] = panelSubReceipe.txtSubReceipePostfix02;
            ParameterTextBoxes[17] = panelSubReceipe.txtSubReceipePostfix03;
            ParameterTextBoxes[18] = panelSubReceipe.txtSubReceipePostfix04;
            ParameterTextBoxes[19] = panelSubReceipe.txtSubReceipePostfix05;
        }

        /// <summary>
        /// This attribute is what is used by the logic to determine which operation
        /// is being used.
        /// </summary>
        public OperationMode Mode { get; set; }

        /// <summary>
        /// The getter returns the backing field unchanged. The setter stores every value, including
        /// null, so readers must allow for a null working object.
        /// </summary>
        public ActionObject WORKINGACTIONOBJECT
        {
            get
            {
                return _workingActionObject;
            }
            set
            {
                if (value == null)
                {
                    // A null assignment is only traced, not rejected; the field is still
                    // overwritten on the next line.
                    System.Diagnostics.Trace.WriteLine("null alert");
                }
                _workingActionObject = value;
            }
        }

    }
}
