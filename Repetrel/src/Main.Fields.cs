/*
 * Holds state shared by the partial Main form's handlers: static form and printer-settings
 * references, a printer command queue, the active editor, part and project paths, and the controls
 * the handlers fill.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Speech.Synthesis;
using Repetrel.Properties;
using Utils;
using WBrowser;
using SplashScreen;
using Repetrel.view;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Management;
using System.Linq.Expressions;
using System.Drawing.Imaging;
using System.Net.Cache;
using System.Security.Policy;
using System.Media;
using System.Data.Odbc;

namespace Repetrel
{
    public partial class Main : Form
    {


        /// <summary>
        /// Set by the editor mouse handlers to whichever FastColoredTextBox was last clicked.
        /// </summary>
        public FastColoredTextBoxNS.FastColoredTextBox CurrentRTB;
        public static Main main;
        public static FormPrinterSettings printerSettings;

        /// <summary>
        /// Handlers append printer command lines with AddLast, so commands keep the order they were
        /// queued in.
        /// </summary>
        public LinkedList<string> HotInjectCommands;

        private string currentPartDirectory;
        /// <summary>
        /// Filled from a part's Properties file; element 1 becomes the grid's description cell.
        /// </summary>
        private string[] PartWorkArray;

        /// <summary>
        /// When null or empty, saveProject asks for a file name before writing.
        /// </summary>
        public string projectLocation;  // curreently open project file location

        /// <summary>
        /// Disposed in Dispose only when disposing is true and it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ProjectComposer ProjectComposerControl1;
        public System.Windows.Forms.TabPage TPWebBrowser;
        public System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem OpenFileTMSI;
        public SerialCommTool serialCommTool1;
        private ToolStripButton tsbShowPictures;
        private ToolStripComboBox ComboBoxSearchItem;
        private DataGridView DgvPartsList;
        public DataGridView DGVExport;
        public CustomTools.ScrollableImagePanel PictureViewerEditor;
        public TabControl tabControlView;
        private FastColoredTextBoxNS.FastColoredTextBox FastRTBEditor1;
        public FastColoredTextBoxNS.FastColoredTextBox RTBGCodeEditor;
        private FastColoredTextBoxNS.FastColoredTextBox FastRTBEditor2;
        public ToolStripSplitButton TSBWorkLightStatus;
    }
}
