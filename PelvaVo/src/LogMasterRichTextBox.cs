/*
 * Shows coloured, time-stamped messages and data dumps in an HTML-capable rich text box and can
 * append the same text to one file per day on disk. Each public add*, Send* and Rcv* method picks
 * a colour and a category. It then checks that category's Show flag before calling addColorText
 * and its Log flag before calling Log, which ends at AppendToLogFile and opens the day file on
 * first use through OpenLogFileStream. Toolbar buttons, told apart by tooltip text, edit
 * formatting, load and save files, or re-render TextBuffer as ASCII, ESC-split segments, hex or a
 * small VT100 emulation that overwrites characters at insertIndex. serializeTool and DeSerialize
 * move the settings panel state into and out of one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using Utils;

namespace PelvaVo
{
	/// <summary>
	/// User control that shows coloured, time-stamped log lines in Rtb, can stream them to a daily
	/// text file, and interprets a small set of ESC [ terminal commands. Display and disk logging
	/// are gated separately by the Show* and Log* flags.
	/// </summary>
	public class LogMasterRichTextBox : UserControl
	{
		private Font CurrentFont;
		/// <summary>
		/// Set by ProcessSGR parameters 50 to 56, which map in order to 12, 14, 16, 18, 20, 24 and
		/// 28 points.
		/// </summary>
		private float CurrentFontSize;
		/// <summary>
		/// Holds ten names, which is why CSV_Columns_Count clamps its value at 10.
		/// </summary>
		public string[] CsvColumnNames = { "Column1", "Column2", "Column3", "Column4", "Column5", "Column6", "Column7", "Column8", "Column9", "Column10" };
		/// <summary>
		/// Written through CSV_Columns_Count, whose setter caps it at 10 to match the ten entries
		/// of CsvColumnNames.
		/// </summary>
		public int NumberOfCsvColumns = 0;
		/// <summary>
		/// Wraps InstallationPath, the base folder under which both save menu handlers build their
		/// "\Log Files\User Log ..." file names.
		/// </summary>
		public string InstallPath
		{
			get
			{
				return InstallationPath;
			}
			set
			{
				InstallationPath = value;
			}
		}
		/// <summary>
		/// Source text for the toolbar display modes (Ascii, telnet escape strings, binary, Sexify
		/// and VT100). The MoveTextToBuffer menu item or the host fills it. Each mode clears Rtb
		/// first and then stops when this is null.
		/// </summary>
		public string TextBuffer = "";
		/// <summary>
		/// Lowercase, so it does not override Object.ToString; it returns Rtb's plain text with all
		/// colour and font information dropped.
		/// </summary>
		public string toString()
		{
			return Rtb.Text;
		}
		/// <summary>
		/// DeSerialize uses it to push each saved string value into a checkbox or into the
		/// max-lines spinner.
		/// </summary>
		public SafeLoader SafeLoader = new SafeLoader();
		/// <summary>
		/// Each Show flag decides whether a category reaches the display, and each Log flag decides
		/// whether it reaches the log file. The two are independent, so a category can go to disk
		/// while hidden. At start every Show flag is on and every Log flag is off, matching the
		/// designer state of the boxes.
		/// </summary>
		public bool ShowEvents = true;
		public bool LogEvents = false;
		public bool ShowError = true;
		public bool LogError = false;
		public bool ShowData1 = true;
		public bool LogData1 = false;
		public bool ShowEventData = true;
		public bool LogEventData = false;
		public bool ShowTb1 = true;
		/// <summary>
		/// Kept equal to Rtb.WordWrap by WORD_WRAP and by the Word Wrap checkbox handler.
		/// </summary>
		public bool WordWrap = false;
		public string LogString = "";
		public string FileFilterstring = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*.*";
		/// <summary>
		/// Used only while LogFileIsOpen is true. The methods that close it either clear that flag
		/// or reopen the stream straight away.
		/// </summary>
		private StreamWriter LogFile;
		/// <summary>
		/// Host-supplied callback. Both the Apply settings button and the Apply Settings As Power
		/// On Default menu item pass it the serializeTool string, and both return early when it is
		/// null.
		/// </summary>
		public StringDelegate SaveLogSettings;
		public rtbDelegate ParseHighlightedText;
		public rtbDelegate ColorizeHighlightedText;
		/// <summary>
		/// Filled in by getDateTime just before a log file path is built; the initial values are
		/// only placeholders until then.
		/// </summary>
		private int YEAR = 2010;
		private int MONTH = 1;
		private int DAY = 1;
		/// <summary>
		/// ESC (0x1b) is the character that displayInTelnetEscapeStrings splits on, one line per
		/// segment.
		/// </summary>
		public char Escape = (char)0x1b;
		/// <summary>
		/// Becomes field 0 of the settings string built by serializeTool. It must contain no comma,
		/// or every later field would shift by one position when DeSerialize splits the string.
		/// </summary>
		public string PackerVersion = "Zalnotra LogMasterRichTextBox version 1.00";

		/// <summary>
		/// ProcessCursorMove stores the raw first token (row) in cursorLinePosition and the second
		/// token (column) in cursorRowPosition.
		/// </summary>
		public string cursorLinePosition = "";
		public string cursorRowPosition = "";
		/// <summary>
		/// 80 visible columns plus the newline that ClearTerminalScreen ends each row with.
		/// ProcessCursorMove relies on this to turn a row and column into a character index.
		/// </summary>
		private int NumberOfCharactersPerLine = 81;
		/// <summary>
		/// Character offset in Rtb where pasteText writes next. emulate resets it to 0 after each
		/// run.
		/// </summary>
		private int insertIndex = 0;
		/// <summary>
		/// Current terminal colours, which pasteText applies to each run it writes. ProcessSGR
		/// changes them and resetDisplayDefaults restores Cyan on Black.
		/// </summary>
		public Color CurrentForeColor = Color.Cyan;
		public Color CurrentBackColor = Color.Black;
		/// <summary>
		/// Set by SGR parameters 1 and 4, and put back to Regular by resetDisplayDefaults.
		/// </summary>
		private FontStyle CurrentFontStyle = FontStyle.Regular;
		/// <summary>
		/// pasteText assigns this font to richTextBoxDummy before every write, so all emulated text
		/// takes this face. SetVt100Font lets the user pick another.
		/// </summary>
		public Font Vt100Font = new Font("Courier New", 14, FontStyle.Bold);
		/// <summary>
		/// When set, pasteText swaps the fore and back colours.
		/// </summary>
		private bool ReverseVideo = false;
		public CheckBox checkBoxLogErrors;
		public CheckBox checkBoxLogEventData;
		public CheckBox checkBoxLogEvents;
		public CheckBox checkBoxShowEventData;
		public CheckBox checkBoxLogData1;
		public CheckBox checkBoxShowData1;
		public CheckBox checkBoxShowEvents;
		public CheckBox checkBoxShowErrors;
		public Label label8;
		public Label label4;
		public Label label3;
		public Label label2;
		public Label label1;
		public ToolTip toolTip1;
		private FontDialog fontDialog1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem showEventLogSettingsBoxToolStripMenuItem;
		private ToolStripMenuItem saveHighLightedTextToFileToolStripMenuItem;
		private ToolStripMenuItem saveEntireLogToFileToolStripMenuItem;
		private ToolStripMenuItem clearAllTextToolStripMenuItem;
		private ToolStripMenuItem startFileStreamToToolStripMenuItem;
		private ToolStripMenuItem stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem;
		private RichTextBox RTBTemp;
		private ToolStripMenuItem applySettingsAsDefaultToolStripMenuItem;
		public CheckBox checkBoxShowToolStrip;
		private ImageList imgList1;
		private SaveFileDialog sfd1;
		private OpenFileDialog ofd1;
		private ColorDialog colorDialog1;
		/// <summary>
		/// True from OpenLogFileStream until the next close. AppendToLogFile tests it to decide
		/// whether it must open the day file before writing.
		/// </summary>
		public bool LogFileIsOpen = false;
		public ToolBar tb1;
		private ToolBarButton tbbSeparator0;
		private ToolBarButton tbbOpen;
		private ToolBarButton tbbSave;
		private ToolBarButton tbbSeparator1;
		private ToolBarButton tbbLeft;
		private ToolBarButton tbbRight;
		private ToolBarButton tbbCenter;
		private ToolBarButton tbbParse;
		private ToolBarButton tbbSeparator3;
		private ToolBarButton tbbBold;
		private ToolBarButton tbbItalic;
		private ToolBarButton tbbUnderline;
		private ToolBarButton tbbSeparator4;
		private ToolBarButton tbbStrikeout;
		private ToolBarButton tbbSeparator5;
		private ToolBarButton tbbSuperScript;
		private ToolBarButton tbbSubScript;
		private ToolBarButton tbbSeparator6;
		private ToolBarButton tbbFont;
		private ToolBarButton tbbColor;
		/// <summary>
		/// The main display. Every add*, parse and emulation method writes here, and its
		/// right-click menu is contextMenuStrip1.
		/// </summary>
		public HtmlRichText.HtmlRichTextBox Rtb;
		/// <summary>
		/// Base folder for the two save menu handlers, which append "\Log Files\" and a
		/// time-stamped name to it.
		/// </summary>
		private string InstallationPath = @"c:\repetrel";
		/// <summary>
		/// Resolves to a "Log Files" folder beside the folder that holds the executable, e.g.
		/// ...\App\bin\app.exe gives ...\App\Log Files.
		/// </summary>
		public string DefaultLogDirectory = System.IO.Directory.GetParent(System.IO.Directory.GetParent(Application.ExecutablePath).FullName).FullName + "\\Log Files";
		/// <summary>
		/// Mirrored into textBoxDefaultFileName by DEFAULT_FILENAME. The Open and Save dialogs read
		/// the text box, not this field.
		/// </summary>
		public string DefaultFileName = "";
		/// <summary>
		/// Filter string for the Open and Save dialogs, written as pipe-separated pairs of display
		/// name and pattern. DEFAULT_FILETYPE also copies it into textBoxDefaultFileType.
		/// </summary>
		public string DefaultFileType = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*.*";
		/// <summary>
		/// Designer container that owns the tooltip, the context menu and the image list. Dispose
		/// releases it, and those components with it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The log stream is closed only on the disposing path and only when components exists.
			if (disposing && (components != null))
			{
				if (LogFileIsOpen)
					LogFile.Close();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//============================================================================
		public LogMasterRichTextBox()
		{
			// Must run first, because every later step here touches controls that it creates.
			InitializeComponent();

			// English is the starting language. Each SetToolTip call replaces the earlier text for
			// that control, so initializeGermanToolTips can switch language at any time.
			initializeEnglishToolTips();
			// The toolbar's visibility follows the designer state of the checkbox, because its
			// CheckedChanged handler does not fire during construction.
			tb1.Visible = checkBoxShowToolStrip.Checked;
		}
		/// <summary>
		/// Pushes the field values into the checkboxes. Each checkbox's CheckedChanged handler then
		/// writes the same value back to its field.
		/// </summary>
		public void setupLoggingCheckBoxes()
		{
			// Call this after changing the fields directly. Otherwise the boxes show old states,
			// and serializeTool, which reads the boxes rather than the fields, saves those old
			// values.
			checkBoxLogData1.Checked = LogData1;
			checkBoxLogEventData.Checked = LogEventData;
			checkBoxLogErrors.Checked = LogError;
			checkBoxLogEvents.Checked = LogEvents;
			checkBoxShowData1.Checked = ShowData1;
			checkBoxShowEventData.Checked = ShowEventData;
			checkBoxShowErrors.Checked = ShowError;
			checkBoxShowEvents.Checked = ShowEvents;
		}
		public void EnableALLLogging( string LogfolderPath )
		{
			// Closes any open stream so the next write reopens it under the new folder. Otherwise
			// writes would keep going to the old file.
			if( LogFileIsOpen )
				LogFile.Close();
			// Cleared even when no stream was open, so the next write goes through
			// OpenLogFileStream and builds its path from the new folder.
			LogFileIsOpen = false;
			// Only the field changes here; textBoxDefaultDirectory keeps its old text. A later
			// Apply settings click copies that text back into DefaultLogDirectory and replaces
			// this folder.
			DefaultLogDirectory = LogfolderPath;
			// Setting Checked raises the CheckedChanged handlers, and those set the matching Log*
			// fields.
			checkBoxLogData1.Checked = true;
			checkBoxLogEventData.Checked = true;
			checkBoxLogErrors.Checked = true;
			checkBoxLogEvents.Checked = true;
		}
		public void DisableALLLogging()
		{
			// The boxes are cleared first, so their handlers have already set every Log flag to
			// false by the time the stream is closed.
			checkBoxLogData1.Checked = false;
			checkBoxLogEventData.Checked = false;
			checkBoxLogErrors.Checked = false;
			checkBoxLogEvents.Checked = false;
			// After this, writes open a new stream only if a Log* flag is turned on again.
			if( LogFileIsOpen )
				LogFile.Close();
			LogFileIsOpen = false;
		}
		/// <summary>
		/// Appends text and colours exactly the appended run. The caret must already be at the end
		/// of the text, because bookmark is taken from SelectionStart before the append.
		/// </summary>
		public void addColorText( string textToAdd, Color TextColor )
		{
			int bookmark = Rtb.SelectionStart;
			int charsToColor = textToAdd.Length;

			Rtb.AppendText( textToAdd );
			Rtb.SelectionStart = bookmark;
			Rtb.SelectionLength = charsToColor;
			// Colours only the run just appended, from bookmark to bookmark + length, so earlier
			// text keeps its colours.
			Rtb.SelectionColor = TextColor;
			// Puts the caret back after the new text so the next call's bookmark points to the end
			// again.
			Rtb.SelectionStart = bookmark + charsToColor;
			// Compares the last line number against the Max # of Lines spinner (5 to 10000,
			// default 100).
			if( Rtb.GetLineFromCharIndex( Rtb.Text.Length - 1 ) > NudMaxLinesToDisplay.Value )
			{
				try
				{
					// Removes the first half of the characters, not of the lines, so the cut can
					// fall mid-line. For example, with 20000 characters the first 10000 are
					// deleted whatever lines they span.
					Rtb.SelectionStart = 0;
					Rtb.SelectionLength = Rtb.Text.Length / 2;
					Rtb.SelectedText = "";
					// Exceptions while trimming are swallowed so that logging never throws into
					// the caller.
					Rtb.SelectionStart = Rtb.Text.Length - 1;
					Rtb.ScrollToCaret();
				}
				catch
				{

				}
			}
		}
		public void Clear()
		{
			Rtb.Clear();
		}
		public void AppendText( string TextToAppend )
		{
			Rtb.AppendText( TextToAppend );
		}
		public void SelectAll()
		{
			Rtb.SelectAll();
		}
		public void SelectionColor( Color DesiredSelectionColor )
		{
			Rtb.SelectionColor = DesiredSelectionColor;
		}
		/// <summary>
		/// Same as the two-argument overload but also sets the font. It does not write to the log
		/// file.
		/// </summary>
		public void addColorText( string textToAdd, Color TextColor, Font DesiredFont )
		{
			int bookmark = Rtb.SelectionStart;
			int charsToColor = textToAdd.Length;
			Rtb.AppendText( textToAdd );
			Rtb.SelectionStart = bookmark;
			Rtb.SelectionLength = charsToColor;
			Rtb.SelectionColor = TextColor;
			Rtb.SelectionFont = DesiredFont;

			Rtb.SelectionStart = bookmark + charsToColor;
			// Same trim as the two-argument overload, but without a try block, so an exception
			// while trimming reaches the caller here.
			if( Rtb.GetLineFromCharIndex( Rtb.Text.Length - 1 ) > NudMaxLinesToDisplay.Value )
			{
				Rtb.SelectionStart = 0;
				Rtb.SelectionLength = Rtb.Text.Length / 2;
				Rtb.SelectedText = "";
				Rtb.SelectionStart = Rtb.Text.Length - 1;
				Rtb.ScrollToCaret();
			}
			// Leaves the caret at the very end so the next append lands in the right place.
			Rtb.SelectionStart = Rtb.Text.Length;
		}
		public void addErrorLog( string ErrorMessage )
		{
			// The time prefix is written even when ShowError is off, because addTime checks all
			// the Show and Log flags, not just the error ones.
			addTime();
			if( ShowError )
				addColorText( "\n" + ErrorMessage + "\n", Color.Fuchsia );
			if( LogError )
				Log( ErrorMessage );
		}
		/// <summary>
		/// Uses the same colour and the same ShowError/LogError gating as addErrorLog.
		/// </summary>
		public void addInfoLog( string InfoMessage )
		{
			// The info path has no flags of its own and shares ShowError and LogError, so hiding
			// errors also hides info messages.
			addTime();
			if( ShowError )
				addColorText( "\n" + InfoMessage + "\n", Color.Fuchsia );
			if( LogError )
				Log( InfoMessage );
		}
		/// <summary>
		/// Fields are not zero-padded, and semicolons separate the time parts because ':' is not
		/// allowed in Windows file names. For example 9:05:03.042 on 7 March 2024 gives "9;5;3;42 -
		/// 7,3,2024". The save menu handlers use this string as part of a file name.
		/// </summary>
		public string timeStamp()
		{
			// DateTime.Now is read separately for each field, so a boundary crossed mid-call can
			// mix values from two moments.
			string S = "";

			S += System.DateTime.Now.Hour.ToString() + ";";
			S += System.DateTime.Now.Minute.ToString() + ";";
			S += System.DateTime.Now.Second.ToString() + ";";
			S += System.DateTime.Now.Millisecond.ToString() + " - ";
			S += System.DateTime.Now.Day.ToString() + ",";
			S += System.DateTime.Now.Month.ToString() + ",";
			S += System.DateTime.Now.Year.ToString();

			return ( S );
		}

		/// <summary>
		/// Long time pattern of the current culture plus a trailing space, e.g. "14:05:03 " in many
		/// cultures.
		/// </summary>
		public string short_TimeStamp()
		{
			string R = String.Format( "{0:T}", DateTime.Now );
			R = R + " ";
			return ( R );
		}
		/// <summary>
		/// Month first, with no year and no milliseconds; e.g. "3,7,14;5;3;".
		/// </summary>
		public string hms_TimeStamp()
		{
			string S = "";

			S += System.DateTime.Now.Month.ToString() + ",";
			S += System.DateTime.Now.Day.ToString() + ",";
			S += System.DateTime.Now.Hour.ToString() + ";";
			S += System.DateTime.Now.Minute.ToString() + ";";
			S += System.DateTime.Now.Second.ToString() + ";";
			return ( S );
		}

		/// <summary>
		/// Same layout as timeStamp without milliseconds. The seconds keep their ';' before " - ",
		/// so 9:05:03 on 7 March 2024 gives "9;5;3; - 7,3,2024".
		/// </summary>
		public string timeStampWithoutMilliseconds()
		{
			string S = "";

			S += System.DateTime.Now.Hour.ToString() + ";";
			S += System.DateTime.Now.Minute.ToString() + ";";
			S += System.DateTime.Now.Second.ToString() + ";";
			S += " - ";
			S += System.DateTime.Now.Day.ToString() + ",";
			S += System.DateTime.Now.Month.ToString() + ",";
			S += System.DateTime.Now.Year.ToString();

			return ( S );
		}
		public void scrollToBottom()
		{
			// On an empty box this is -1.
			Rtb.SelectionStart = Rtb.TextLength - 1;
			Rtb.ScrollToCaret();
		}
		/// <summary>
		/// Send* methods use White and Rcv* methods use Red, so the two directions of an exchange
		/// differ by colour. The TD forms add a time prefix.
		/// </summary>
		public void SendEventData( string EventData )
		{
			addEventData( EventData, Color.White );
		}
		public void SendEventDataTD( string EventData )
		{
			addEventDataTD( EventData, Color.White );
		}
		public void RcvEventData( string EventData )
		{
			addEventData( EventData, Color.Red );
		}
		public void RcvEventDataTD( string EventData )
		{
			addEventDataTD( EventData, Color.Red );
		}
		/// <summary>
		/// Raw data goes to the string hex-dump overload of addDataToListBox, gated by ShowData1
		/// and LogData1.
		/// </summary>
		public void SendRawData( string EventData )
		{
			addDataToListBox( EventData, Color.White );
		}
		public void RcvRawData( string EventData )
		{
			addDataToListBox( EventData, Color.Red );
		}
		/// <summary>
		/// The display copy separates the time from the message with a space. The disk copy uses a
		/// comma so it reads as CSV, and passes "Csv" as the extension.
		/// </summary>
		public void AppendCSVLogTD( string EventMessage, Color DesiredColor )
		{
			if( ShowEvents )
				addColorText( "\n" + short_TimeStamp() + " " + EventMessage, DesiredColor );

			if( LogEvents )
				Log( short_TimeStamp() + "," + EventMessage + "\n", "Csv" );
		}
		/// <summary>
		/// No time and no newline are added. The caller controls line breaks, and display and disk
		/// receive the same text.
		/// </summary>
		public void addEventLog( string EventMessage, Color MessageColor )
		{
			if( ShowEvents )
				addColorText( EventMessage, MessageColor );
			if( LogEvents )
				Log( EventMessage );
		}
		/// <summary>
		/// Default colour Cyan. Display and disk both receive "\n&lt;time&gt; message", with the
		/// time from short_TimeStamp.
		/// </summary>
		public void addEventLogTD( string EventMessage )
		{
			if( ShowEvents )
				addColorText( "\n" + short_TimeStamp() + " " + EventMessage, Color.Cyan );
			if( LogEvents )
				Log( "\n" + short_TimeStamp() + " " + EventMessage );
		}
		public void addEventLogTD( string EventMessage, Color MsgColor, Font MsgFont )
		{
			if( ShowEvents )
				addColorText( "\n" + short_TimeStamp() + " " + EventMessage, MsgColor, MsgFont );
			if( LogEvents )
				Log( "\n" + short_TimeStamp() + " " + EventMessage );
		}
		public void addEventLogTD( string EventMessage, Color MsgColor )
		{
			if( ShowEvents )
				addColorText( "\n" + short_TimeStamp() + " " + EventMessage, MsgColor );
			if( LogEvents )
				Log( "\n" + short_TimeStamp() + " " + EventMessage );
		}
		/// <summary>
		/// Untimed Cyan form. Consecutive calls run together on one line unless the message carries
		/// its own newlines.
		/// </summary>
		public void addEventLog( string EventMessage )
		{
			if( ShowEvents )
				addColorText( EventMessage, Color.Cyan );
			if( LogEvents )
				Log( EventMessage );
		}
		/// <summary>
		/// Shared by addWhiteData, addBlueData and addRedData, which differ only in the colour they
		/// pass.
		/// </summary>
		public void addDataLog( string DataToAdd, Color DataColor )
		{
			if( ShowData1 )
				addColorText( DataToAdd, DataColor );
			if( LogData1 )
				Log( DataToAdd );
		}
		public void addDataLogTD( string DataToAdd, Color DataColor )
		{
			if( ShowData1 )
				addColorText( "\n" + short_TimeStamp() + " " + DataToAdd, DataColor );
			if( LogData1 )
				Log( "\n" + short_TimeStamp() + " " + DataToAdd );
		}
		public void addEventData( string DataToAdd )
		{
			addEventData( DataToAdd, Color.Cyan );
		}
		public void addEventData( string DataToAdd, Color DataColor )
		{
			if( ShowEventData )
				addColorText( DataToAdd, DataColor );
			if( LogEventData )
				Log( DataToAdd );
		}
		public void addEventDataTD( string DataToAdd )
		{
			addEventDataTD( DataToAdd, Color.Cyan );
		}
		/// <summary>
		/// Starts a new line only when Rtb does not already end with one, so consecutive calls do
		/// not leave blank lines.
		/// </summary>
		public void addEventDataTD( string DataToAdd, Color DataColor, bool time = true )
		{
			string S = "";

			// The newline test looks at Rtb, and the result is used for the disk copy too. While
			// ShowEventData is off Rtb stops growing, so the test keeps seeing whatever the
			// display last ended with.
			if( !( ( Rtb.Text.EndsWith( "\n" ) ) ) )
			{
				S = "\n";
			}
			// With time false the text passes unchanged apart from the optional leading newline.
			if( time )
				S = S + short_TimeStamp() + " " + DataToAdd;
			else
				S += DataToAdd;
			if( ShowEventData )
				addColorText( S, DataColor );
			if( LogEventData )
				Log( S );
		}
		/// <summary>
		/// Unlike the overload with the bool, this one always adds a leading newline, even when Rtb
		/// already ends with one.
		/// </summary>
		public void addEventDataTD( string DataToAdd, Color DataColor, Font DesiredFont )
		{
			if( ShowEventData )
				addColorText( "\n" + short_TimeStamp() + " " + DataToAdd, DataColor, DesiredFont );
			if( LogEventData )
				Log( "\n" + short_TimeStamp() + " " + DataToAdd );
		}
		/// <summary>
		/// Wired to checkBoxLogEventData in InitializeComponent, so this handler sets LogEventData.
		/// </summary>
		private void checkBoxLogData2_CheckedChanged( object sender, EventArgs e )
		{
			LogEventData = checkBoxLogEventData.Checked;
		}
		/// <summary>
		/// Wired to checkBoxShowEventData in InitializeComponent, so this handler sets
		/// ShowEventData.
		/// </summary>
		private void checkBoxShowData2_CheckedChanged( object sender, EventArgs e )
		{
			ShowEventData = checkBoxShowEventData.Checked;
		}
		private void checkBoxLogData1_CheckedChanged( object sender, EventArgs e )
		{
			LogData1 = checkBoxLogData1.Checked;
		}
		private void checkBoxLogEvents_CheckedChanged( object sender, EventArgs e )
		{
			LogEvents = checkBoxLogEvents.Checked;
		}
		private void checkBoxLogErrors_CheckedChanged( object sender, EventArgs e )
		{
			LogError = checkBoxLogErrors.Checked;
		}
		private void checkBoxShowData1_CheckedChanged( object sender, EventArgs e )
		{
			ShowData1 = checkBoxShowData1.Checked;
		}
		private void checkBoxShowEvents_CheckedChanged( object sender, EventArgs e )
		{
			ShowEvents = checkBoxShowEvents.Checked;
		}
		private void checkBoxShowErrors_CheckedChanged( object sender, EventArgs e )
		{
			ShowError = checkBoxShowErrors.Checked;
		}
		/// <summary>
		/// Writes a green "\n&lt;time&gt; " prefix when any Show flag is on, and logs it when any
		/// Log flag is on.
		/// </summary>
		public void addTime()
		{
			string S = "\n" + short_TimeStamp()
						  + " ";
			if( ShowEvents || ShowError || ShowData1 || ShowEventData )
				addColorText( S, Color.Lime );
			if( LogEvents || LogError || LogData1 || LogEventData )
				Log( S );
		}

		#region Log
		/// <summary>
		/// Default extension "txt". The call passes straight to the two-argument overload.
		/// </summary>
		public void Log( string textToLog )
		{
			Log( textToLog, "txt" );
		}
		/// <summary>
		/// Every Log overload ends up here.
		/// </summary>
		public void Log( string textToLog, string FileExtension )
		{
			AppendToLogFile( textToLog, FileExtension );
		}
		public void Log( byte[] textToLog )
		{

		}
		#endregion

		#region Append Raw Data to Log
		//============================================================================
		public void addWhiteData( string DataToAdd )
		{
			// Only the colour differs among these three helpers. Display and disk gating come from
			// ShowData1 and LogData1 inside addDataLog.
			addDataLog( DataToAdd, Color.White );
		}
		//============================================================================
		public void addBlueData( string DataToAdd )
		{
			addDataLog( DataToAdd, Color.Cyan );
		}
		//============================================================================
		public void addRedData( string DataToAdd )
		{
			addDataLog( DataToAdd, Color.Red );
		}
		//============================================================================
		public void addDataToListBox( byte[] dataToAdd, Color TextColor )
		{
			// Uses the whole array. Passing null throws on Length.
			addDataToListBox( dataToAdd, dataToAdd.Length, TextColor );
		}
		//============================================================================

		public void addDataToListBox( byte[] dataToAdd, int numberofcharcterstoadd, Color TextColor )
		{
			// Without an explicit box, the dump goes to Rtb.
			addDataToListBox( dataToAdd, numberofcharcterstoadd, TextColor, Rtb );
		}
		//============================================================================
		public void addDataToListBox( byte[] dataToAdd, int numberofcharcterstoadd, Color TextColor, RichTextBox printBox )
		{

			// Logging happens before the ShowData1 check, so data reaches disk even when it is
			// hidden.
			if( LogData1 )
				Log( dataToAdd );
			if( !ShowData1 )
				return;

			// Clamps the requested count so it cannot index past the array.
			if( numberofcharcterstoadd > dataToAdd.Length )
				numberofcharcterstoadd = dataToAdd.Length;

			// Each byte adds "xx " to the hex column s0 and one character to the ASCII column s1.
			// Bytes 32 to 127 print as themselves and all others as '.'. For example, 0x41 0x0A
			// gives "41 0a " and "A.".
			int ndx = 0;
			string s0 = "";
			string s1 = "";

			while( ndx < numberofcharcterstoadd )
			{
				s0 += string.Format( "{0:x2} ", (int)dataToAdd[ndx] );
				if( dataToAdd[ndx] >= 32 & dataToAdd[ndx] <= 127 )
				{
					s1 += ( (char)dataToAdd[ndx] ).ToString();
				}
				else
				{
					s1 += ".";
				}

				ndx++;
				// Flushes a full row every 8 bytes.
				if( ( ndx & 0x7 ) == 0 )
				{
					s0 += " ";
					// A full row is 8 hex groups of 3 characters plus one extra space in
					// TextColor, then the ASCII column and a newline in Cyan.
					addColorText( s0, TextColor );
					if( s1.Length > 8 )
					{
						// After an 8-byte flush s1 holds exactly 8 characters, so this branch does
						// not run.
						s1 += s1.Length.ToString();
					}
					addColorText( s1 + "\n", Color.Cyan );
					s0 = "";
					s1 = "";
				}
			}
			// Pads the final partial row so its ASCII column lines up with full rows. For example,
			// 3 bytes give cnt = 3*(8-3) = 15 and 14 dashes. When the count is a multiple of 8,
			// cnt is 24.
			int cnt = 3 * ( 8 - ( ndx & 0x7 ) );
			for( ndx = 0; ndx < cnt - 1; ndx++ )
			{
				s0 += "-";
			}

			s0 += "  ";
			addColorText( s0, TextColor );

			// The closing row is always written, even right after a full-row flush. So a dump of
			// 16 bytes ends with a row of 23 dashes and an empty ASCII column, and an empty input
			// gives only that row.
			s1 = s1 + "\n";
			addColorText( s1, Color.Cyan );

		}
		//============================================================================
		public void addDataToListBox( string dataString, Color TextColor )
		{
			// Same as the byte overload, but the source is a string, so each char is one cell.
			addDataToListBox( dataString, TextColor, Rtb );
		}
		//============================================================================
		public void addDataToListBox( string dataString, Color TextColor, RichTextBox printBox )
		{
			// The raw string is logged, not the hex dump, and it is logged even when ShowData1
			// hides the dump.
			if( LogData1 )
				Log( dataString );
			if( !ShowData1 )
				return;

			int ndx = 0;
			string s0 = "";
			string s1 = "";
			while( ndx < dataString.Length )
			{
				// {0:x2} sets a minimum width, so a char above 0xFF prints all its digits; for
				// example U+20AC gives "20ac " and its column shows '.'.
				s0 += string.Format( "{0:x2} ", (int)dataString[ndx] );
				if( dataString[ndx] >= 32 & dataString[ndx] <= 127 )
				{
					s1 += dataString[ndx].ToString();
				}
				else
				{
					s1 += ".";
				}

				ndx++;
				if( ( ndx & 0x7 ) == 0 )
				{
					s0 += " ";
					addColorText( s0, TextColor );
					addColorText( s1 + "\n", Color.Cyan );
					s0 = "";
					s1 = "";
				}
			}
			int cnt = 3 * ( 8 - ( ndx & 0x7 ) );
			for( ndx = 0; ndx < cnt - 1; ndx++ )
			{
				s0 += "-";
			}

			s0 += "  ";
			addColorText( s0, TextColor );

			s1 = s1 + "\n";
			addColorText( s1, Color.Cyan );

		}
		#endregion

		#region Properties
		/// <summary>
		/// The setter updates Rtb but not checkBoxWordWrap, so the box can show a different state
		/// until it is next clicked.
		/// </summary>
		public bool WORD_WRAP
		{
			get
			{
				return WordWrap;
			}
			set
			{
				WordWrap = value;
				Rtb.WordWrap = WordWrap;
			}
		}
		/// <summary>
		/// Setting Checked also fires checkBoxShowToolStrip_CheckedChanged, which sets tb1.Visible
		/// to the same value.
		/// </summary>
		public bool SHOW_ToolStrip
		{
			get
			{
				return ShowTb1;
			}
			set
			{
				ShowTb1 = value;
				checkBoxShowToolStrip.Checked = ShowTb1;
				tb1.Visible = ShowTb1;
			}
		}
		/// <summary>
		/// Each Show and Log property writes the field and then the box. The box's CheckedChanged
		/// handler writes the same value back, so field and box agree afterwards.
		/// </summary>
		public bool SHOW_RAW_DATA
		{
			get
			{
				return ShowData1;
			}
			set
			{
				ShowData1 = value;
				checkBoxShowData1.Checked = ShowData1;
			}
		}
		public bool SHOW_EVENT_DATA
		{
			get
			{
				return ShowEventData;
			}
			set
			{
				ShowEventData = value;
				checkBoxShowEventData.Checked = ShowEventData;
			}
		}
		public bool SHOW_EVENTS
		{
			get
			{
				return ShowEvents;
			}
			set
			{
				ShowEvents = value;
				checkBoxShowEvents.Checked = ShowEvents;
			}
		}
		public bool SHOW_ERRORS
		{
			get
			{
				return ShowError;
			}
			set
			{
				ShowError = value;
				checkBoxShowErrors.Checked = ShowError;
			}
		}
		public bool LOG_RAW_DATA
		{
			get
			{
				return LogData1;
			}
			set
			{
				LogData1 = value;
				checkBoxLogData1.Checked = LogData1;
			}
		}
		public bool LOG_EVENT_DATA
		{
			get
			{
				return LogEventData;
			}
			set
			{
				LogEventData = value;
				checkBoxLogEventData.Checked = LogEventData;
			}
		}
		public bool LOG_EVENTS
		{
			get
			{
				return LogEvents;
			}
			set
			{
				LogEvents = value;
				checkBoxLogEvents.Checked = LogEvents;
			}
		}
		public bool LOG_ERRORS
		{
			get
			{
				return LogError;
			}
			set
			{
				LogError = value;
				checkBoxLogErrors.Checked = LogError;
			}
		}
		/// <summary>
		/// Also updates the Default Directory text box, so a later Apply settings click keeps this
		/// folder. A stream that is already open keeps writing under its old folder until it is
		/// closed.
		/// </summary>
		public string LOG_Directory
		{
			get
			{
				return DefaultLogDirectory;
			}
			set
			{
				DefaultLogDirectory = value;
				textBoxDefaultDirectory.Text = DefaultLogDirectory;
			}
		}
		/// <summary>
		/// The text box copy is what the Open and Save dialogs use as their starting file name.
		/// </summary>
		public string DEFAULT_FILENAME
		{
			get
			{
				return DefaultFileName;
			}
			set
			{
				DefaultFileName = value;
				textBoxDefaultFileName.Text = value;
			}
		}
		public string DEFAULT_FILETYPE
		{
			get
			{
				return DefaultFileType;
			}
			set
			{
				DefaultFileType = value;
				textBoxDefaultFileType.Text = value;
			}
		}
		/// <summary>
		/// The setter does not touch richTextBoxDummy. pasteText assigns Vt100Font to it before
		/// every write, so the new font applies from the next write.
		/// </summary>
		public Font VT100_Font
		{
			get
			{
				return Vt100Font;
			}
			set
			{
				Vt100Font = value;
			}
		}
		/// <summary>
		/// Replaces the array reference. CSV_Columns_Count still caps at 10, whatever length the
		/// new array has.
		/// </summary>
		public string[] Csv_Column_NAMES
		{
			get
			{
				return CsvColumnNames;
			}
			set
			{
				CsvColumnNames = value;
			}
		}
		public int CSV_Columns_Count
		{
			get
			{
				return NumberOfCsvColumns;
			}
			set
			{
				// Capped at 10 to match the length of CsvColumnNames; negative values are stored
				// as given.
				if( value > 10 )
				{
					NumberOfCsvColumns = 10;
				}
				else
					NumberOfCsvColumns = value;
			}
		}
		#endregion
		private void richTextBox1_MouseDown( object sender, MouseEventArgs e )
		{

		}
		/// <summary>
		/// Sets the English tooltip text for the display and for each of the eight Show and Log
		/// checkboxes.
		/// </summary>
		public void initializeEnglishToolTips()
		{
			toolTip1.SetToolTip( Rtb, "This is the main display, Right click here to enable Settings window for different levels of display and Logging" );
			toolTip1.SetToolTip( checkBoxLogErrors, "Enables Error Logging To Disk" );
			toolTip1.SetToolTip( checkBoxLogEvents, "Enables Event Logging To Disk" );
			toolTip1.SetToolTip( checkBoxLogData1, "Enables Logging To Disk of Data level 1" );
			toolTip1.SetToolTip( checkBoxLogEventData, "Enables Logging To Disk of Data level 2" );
			toolTip1.SetToolTip( checkBoxShowEvents, "Enables Display of Events" );
			toolTip1.SetToolTip( checkBoxShowErrors, "Enables Display of Errors" );
			toolTip1.SetToolTip( checkBoxShowData1, "Enables Display of Data Level1" );
			toolTip1.SetToolTip( checkBoxShowEventData, "Enables Display of Data Level2" );
		}
		public void initializeGermanToolTips()
		{
			toolTip1.SetToolTip( Rtb, "Dies ist die Haupt-Display, rechts klicken Sie hier, um die Fenster Einstellungen für verschiedene Ebenen der Anzeige und Protokollierung" );
			toolTip1.SetToolTip( checkBoxLogErrors, "Aktiviert die Protokollierung Fehler auf der Festplatte" );
			toolTip1.SetToolTip( checkBoxLogEvents, "Aktiviert Ereignisprotokollierung auf die Festplatte" );
			toolTip1.SetToolTip( checkBoxLogData1, "Aktiviert die Protokollierung zur Festplatte von Daten Ebene 1" );
			toolTip1.SetToolTip( checkBoxLogEventData, "Aktiviert die Protokollierung zur Festplatte von Data-Ebene 2" );
			toolTip1.SetToolTip( checkBoxShowEvents, "Ermöglicht die Anzeige von Events" );
			toolTip1.SetToolTip( checkBoxShowErrors, "Ermöglicht die Anzeige von Fehlern" );
			toolTip1.SetToolTip( checkBoxShowData1, "Ermöglicht die Anzeige von Daten Level1" );
			toolTip1.SetToolTip( checkBoxShowEventData, "Ermöglicht die Anzeige von Daten level2" );
		}

		/// <summary>
		/// Right-clicking the Max # of Lines label opens a font picker for the main display.
		/// </summary>
		private void label8_MouseDown( object sender, MouseEventArgs e )
		{
			if( e.Button == System.Windows.Forms.MouseButtons.Right )
			{
				FontDialog fd = new FontDialog();
				fd.Font = Rtb.Font;
				if( !( fd.ShowDialog() == DialogResult.Cancel ) )
				{
					Rtb.Font = fd.Font;
				}

			}
		}
		#region Local RichTextBox handling
		/// <summary>
		/// Double-clicking the display erases all of its text.
		/// </summary>
		private void richTextBox1_DoubleClick( object sender, EventArgs e )
		{
			Rtb.Clear();
		}
		public NumericUpDown NudMaxLinesToDisplay;
		public Panel panelSettings;
		/// <summary>
		/// The panel starts hidden in the designer. This menu item and a double-click on the panel
		/// both flip its visibility.
		/// </summary>
		private void showEventLogSettingsBoxToolStripMenuItem_Click( object sender, EventArgs e )
		{
			panelSettings.Visible = !panelSettings.Visible;
		}

		private void saveHighLightedTextToFileToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// Both save handlers write under InstallationPath, not under DefaultLogDirectory.
			if( !PrepDirectory( InstallationPath + "\\Log Files\\" ) )
				return;

			// Copies the selection through the clipboard into RTBTemp, which replaces whatever the
			// user had on the clipboard.
			RTBTemp.Clear();
			Rtb.Copy();
			RTBTemp.Paste();
			// Selections shorter than 2 characters are not saved.
			if( RTBTemp.Text.Length < 2 )
				return;
			// The name has no extension, and timeStamp avoids ':', which Windows rejects in file
			// names.
			RTBTemp.SaveFile( InstallationPath + "\\Log Files\\User Log " + timeStamp(), RichTextBoxStreamType.PlainText );
		}
		private void saveEntireLogToFileToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if( !PrepDirectory( InstallationPath + "\\Log Files\\" ) )
				return;
			// Saves the whole display as plain text, so colours and fonts are not kept in the
			// file.
			Rtb.SaveFile( InstallationPath + "\\Log Files\\User Log " + timeStamp(), RichTextBoxStreamType.PlainText );
		}

		private void clearAllTextToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Rtb.Clear();
		}

		private void copyToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Rtb.Copy();
		}

		private void pasteToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Rtb.Paste();
		}

		private void cutToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Rtb.Cut();
		}

		private void showHideToolBarToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// Flipping Checked also runs checkBoxShowToolStrip_CheckedChanged, which sets
			// tb1.Visible as well. The next line gives the same result.
			checkBoxShowToolStrip.Checked = !( checkBoxShowToolStrip.Checked );
			tb1.Visible = checkBoxShowToolStrip.Checked;
		}

		#endregion
		/// <summary>
		/// Creates the folder if needed. Returns false, and reports the error in the display, when
		/// it cannot be created.
		/// </summary>
		public bool PrepDirectory( string DirectoryName )
		{
			try
			{
				// CreateDirectory also creates any missing parent folders, so one call covers a
				// nested path.
				if( !System.IO.Directory.Exists( DirectoryName ) )
				{
					System.IO.Directory.CreateDirectory( DirectoryName );
				}

				return true;
			}
			catch( Exception e )
			{
				// The failure goes through addErrorLog, so it appears only when ShowError is on
				// and reaches disk only when LogError is on.
				addErrorLog( "cannot find valid directory " + DirectoryName + " " + e.ToString() );
				return false;
			}
		}
		#region logfile
		/// <summary>
		/// Reads DateTime.Now once, so year, month and day always come from the same moment, unlike
		/// the field-by-field reads in timeStamp.
		/// </summary>
		public void getDateTime()
		{
			DateTime today = DateTime.Now;
			YEAR = today.Year;
			MONTH = today.Month;
			DAY = today.Day;
		}
		/// <summary>
		/// Refreshes the date fields and makes sure the folder exists. It does not open a stream.
		/// </summary>
		public void CreateLogFileDirectory( string LogFileDirectory )
		{
			getDateTime();
			if( !System.IO.Directory.Exists( LogFileDirectory ) )
			{
				System.IO.Directory.CreateDirectory( LogFileDirectory );
			}
		}
		public void AppendToLogFile( string MessageToLog )
		{
			AppendToLogFile( MessageToLog, "txt" );
		}
		/// <summary>
		/// Builds &lt;DefaultLogDirectory&gt;\&lt;year&gt;\&lt;month&gt;\&lt;day&gt;.txt with
		/// unpadded numbers, e.g. ...\2024\3\7.txt, and opens it for appending. The date is fixed
		/// when the stream opens, so a session that runs past midnight keeps writing to the first
		/// day's file.
		/// </summary>
		public bool OpenLogFileStream()
		{
			getDateTime();
			string year = YEAR.ToString();
			string month = MONTH.ToString();
			string day = DAY.ToString();
			string CurrDir = DefaultLogDirectory;
			if( !System.IO.Directory.Exists( CurrDir ) )
				System.IO.Directory.CreateDirectory( CurrDir );
			CurrDir = CurrDir + "\\" + year;
			if( !System.IO.Directory.Exists( CurrDir ) )
				System.IO.Directory.CreateDirectory( CurrDir );

			CurrDir = CurrDir + "\\" + month;
			if( !System.IO.Directory.Exists( CurrDir ) )
				System.IO.Directory.CreateDirectory( CurrDir );

			string FileName = CurrDir + "\\" + day + ".txt";
			// The true argument appends, so reopening on the same day keeps earlier entries.
			LogFile = new System.IO.StreamWriter( FileName, true );
			LogFileIsOpen = true;
			// Returns true whenever it returns. A failure to create a folder or open the file
			// throws to the caller instead of returning false.
			return true;
		}
		/// <summary>
		/// Opens the stream lazily on the first write after it was closed or never opened.
		/// </summary>
		public void AppendToLogFile( string MessageToLog, string FileExtension )
		{
			// Entries go through a StreamWriter without AutoFlush, so they reach disk when its
			// buffer fills or when the stream is closed.
			if( !LogFileIsOpen )
			{
				if( !OpenLogFileStream() )
					return;
			}
			// WriteLine already adds a line break, so each entry ends with two.
			LogFile.WriteLine( MessageToLog + "\n" );

		}
		#endregion
		/// <summary>
		/// Does nothing unless the host has assigned SaveLogSettings.
		/// </summary>
		private void applySettingsAsDefaultToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if( SaveLogSettings == null )
				return;
			SaveLogSettings( serializeTool() );
		}

		private void tb1_ButtonClick( object sender, ToolBarButtonClickEventArgs e )
		{
			// Buttons are told apart by their ToolTipText, so changing a tooltip in the designer
			// breaks its action.
			switch( e.Button.ToolTipText )
			{
				case "Bold":
					// SelectionFont is null when the selection spans several fonts, and such
					// selections are left unchanged.
					if( Rtb.SelectionFont != null )
					{
						// XOR flips only the one style bit and keeps the others. For example,
						// Bold|Italic ^ Bold gives Italic, and pressing again gives Bold|Italic
						// back.
						Rtb.SelectionFont = new Font(
							Rtb.SelectionFont,
							Rtb.SelectionFont.Style ^ FontStyle.Bold );
					}
					break;
				case "Italic":
					if( Rtb.SelectionFont != null )
					{
						Rtb.SelectionFont = new Font(
							Rtb.SelectionFont,
							Rtb.SelectionFont.Style ^ FontStyle.Italic );
					}
					break;
				case "Underline":
					if( Rtb.SelectionFont != null )
					{
						Rtb.SelectionFont = new Font(
							Rtb.SelectionFont,
							Rtb.SelectionFont.Style ^ FontStyle.Underline );
					}
					break;
				case "Strikeout":
					if( Rtb.SelectionFont != null )
					{
						Rtb.SelectionFont = new Font(
							Rtb.SelectionFont,
							Rtb.SelectionFont.Style ^ FontStyle.Strikeout );
					}
					break;
				// Superscript and subscript cancel each other; Pushed has already been toggled
				// when this runs.
				case "Super":
					if( tbbSuperScript.Pushed )
					{
						Rtb.SetSuperScript( true );
						Rtb.SetSubScript( false );
					}
					else
					{
						Rtb.SetSuperScript( false );
					}
					break;
				case "Sub":
					if( tbbSubScript.Pushed )
					{
						Rtb.SetSubScript( true );
						Rtb.SetSuperScript( false );
					}
					else
					{
						Rtb.SetSubScript( false );
					}
					break;
				case "Left":
					Rtb.SelectionAlignment = HorizontalAlignment.Left;
					break;
				case "Right":
					Rtb.SelectionAlignment = HorizontalAlignment.Right;
					break;
				case "Center":
					Rtb.SelectionAlignment = HorizontalAlignment.Center;
					break;
				case "Open":
					try
					{
						// The dialog's starting folder and name come from the settings text boxes,
						// not from DefaultLogDirectory or DefaultFileName.
						ofd1.Filter = DefaultFileType;
						ofd1.InitialDirectory = textBoxDefaultDirectory.Text;
						ofd1.FileName = textBoxDefaultFileName.Text;
						if( ofd1.ShowDialog() == DialogResult.OK &&
							ofd1.FileName.Length > 0 )
						{
							// ToLower makes the match ignore case, so Report.RTF loads as rich
							// text.
							string ext = System.IO.Path.GetExtension(
								ofd1.FileName).ToLower();
							if( ext == ".rtf" )
							{
								Rtb.LoadFile( ofd1.FileName,
									RichTextBoxStreamType.RichText );
							}
							else if( ext == ".txt" )
							{
								Rtb.LoadFile( ofd1.FileName,
									RichTextBoxStreamType.PlainText );
							}
							else if( ext == ".htm" || ext == ".html" )
							{
								// HTML is read as text and handed to the HtmlRichTextBox parser.
								// .rtf and .txt are loaded natively.
								System.IO.StreamReader r =
									System.IO.File.OpenText( ofd1.FileName );
								string src = r.ReadToEnd();
								r.Close();
								Rtb.AddHTML( src );
							}
						}
					}
					catch
					{
						// The catch covers the dialog, the extension check and the load itself.
						// The message names whatever file the dialog last held.
						MessageBox.Show( "There was an error loading " +
							"the file: " + ofd1.FileName );
					}
					break;
				case "Save":
					sfd1.Filter = DefaultFileType;
					sfd1.InitialDirectory = textBoxDefaultDirectory.Text;
					sfd1.FileName = textBoxDefaultFileName.Text;
					if( sfd1.ShowDialog() == DialogResult.OK &&
						sfd1.FileName.Length > 0 )
					{
						string ext = System.IO.Path.GetExtension(
							sfd1.FileName).ToLower();
						// Save and Open both choose the format from the extension alone; other
						// extensions do nothing.
						if( ext == ".rtf" )
						{
							// SaveFile with only a path writes rich text format, so colours and
							// fonts are kept.
							Rtb.SaveFile( sfd1.FileName );
						}
						else if( ext == ".txt" )
						{
							Rtb.SaveFile( sfd1.FileName,
								RichTextBoxStreamType.PlainText );
						}
						else if( ext == ".htm" || ext == ".html" )
						{
							try
							{
								string src = Rtb.GetHTML( true, true );
								// Deletes an existing file so CreateText starts it empty.
								if( System.IO.File.Exists( sfd1.FileName ) )
									System.IO.File.Delete( sfd1.FileName );
								System.IO.StreamWriter w =
									System.IO.File.CreateText( sfd1.FileName );
								w.Write( src );
								w.Close();
							}
							catch
							{
								MessageBox.Show( "There was an error saving" +
									" the file: " + sfd1.FileName );
							}
						}
					}
					break;
				case "Font":
					if( Rtb.SelectionFont != null )
						fontDialog1.Font = Rtb.SelectionFont;
					else
						fontDialog1.Font = Rtb.Font;

					if( fontDialog1.ShowDialog() == DialogResult.OK )
					{
						// With a mixed selection the new font is applied to the whole box instead.
						if( Rtb.SelectionFont != null )
							Rtb.SelectionFont = fontDialog1.Font;
						else
							Rtb.Font = fontDialog1.Font;
					}
					break;
				case "Color":
					colorDialog1.Color = Rtb.SelectionColor;
					if( colorDialog1.ShowDialog() == DialogResult.OK )
					{
						Rtb.SelectionColor = colorDialog1.Color;
					}
					break;
				case "Parse":
					ParseRtbAndColorize();
					break;
				case "Display in Ascii":
					// "Display in Ascii" and "Display in Sexify format" run the same steps: clear
					// the display and append TextBuffer unchanged.
					Rtb.Clear();
					// This returns before UpdateToolbar, so the toolbar state is not refreshed on
					// that path.
					if( TextBuffer == null )
						return;
					Rtb.AppendText( TextBuffer );
					break;
				case "Display Telnet Escape Strings":
					displayInTelnetEscapeStrings();
					break;
				case "Display Binary Data":
					displayInBinary();
					break;
				case "Display in Sexify format":
					Rtb.Clear();
					if( TextBuffer == null )
						return;
					Rtb.AppendText( TextBuffer );
					break;
				case "Display Vt100 Format":
					Rtb.Clear();
					if( TextBuffer == null )
						return;
					// Rtb is only cleared, not filled with the 25-row blank screen. Until ESC [ J
					// arrives, text grows from index 0, and a cursor move past the current length
					// makes pasteText skip writes.
					emulate( TextBuffer );
					break;
				default:
					break;
			}
			// Brings the toggle buttons in line with the selection's font, alignment and script
			// after each action.
			UpdateToolbar();
		}

		/// <summary>
		/// Shows TextBuffer with one line per ESC-separated segment. The ESC characters themselves
		/// are dropped.
		/// </summary>
		public void displayInTelnetEscapeStrings()
		{
			Rtb.Clear();
			if( TextBuffer == null )
				return;

			// Split keeps empty entries, so two ESC characters in a row give a blank line. For
			// example, "a\x1b\x1bb" shows "a", an empty line and "b".
			string[] S = TextBuffer.Split( Escape );
			foreach( string s in S )
			{
				Rtb.AppendText( s + "\n" );
			}
		}
		/// <summary>
		/// Shows TextBuffer as a hex dump. This only appears when ShowData1 is on.
		/// </summary>
		public void displayInBinary()
		{
			Rtb.Clear();
			if( TextBuffer == null )
				return;

			// RcvRawData draws a red hex dump through the string overload, and also logs the raw
			// text when LogData1 is on.
			RcvRawData( TextBuffer );
		}

		/// <summary>
		/// Interprets TextBuffer as terminal output starting at insertIndex.
		/// </summary>
		public void emulate( string S )
		{
			Rtb.SelectionColor = CurrentForeColor;
			processInputString( S );
			// After the last pasteText the caret sits just past the written text, so this colours
			// the next character Fuchsia and marks where the next write would land.
			Rtb.SelectionLength = 1;
			Rtb.SelectionColor = Color.Fuchsia;
			// The next emulation starts again at the top left.
			insertIndex = 0;
		}
		/// <summary>
		/// Re-renders the display line by line. Lines containing "&lt;title&gt;" keep only the text
		/// before the tag, and all other lines go to reformatlines. Fewer than two lines leaves the
		/// text as it is.
		/// </summary>
		public void ParseRtbAndColorize()
		{
			// A text ending in '\n' gives an empty last entry; it has no ';' fields, so
			// reformatlines drops it. Everything is rebuilt through ColorPaste, which uses the
			// clipboard.
			string[] S = Rtb.Text.Split( '\n' );
			if( S.Length < 2 )
				return;
			Rtb.Clear();
			int bookmark = Rtb.SelectionStart;
			int i = 0;
			for( int x = 0; x < S.Length; x++ )
			{
				i = S[x].IndexOf( "<title>" );
				// i > 0, so a tag at the very start of a line goes through reformatlines instead.
				if( i > 0 )
				{
					//we found a title
					ColorPaste( S[x].Substring( 0, i ), Color.White );
					Rtb.AppendText( "\n" );
				}
				else
				{
					reformatlines( S[x] );
				}
			}
		}
		/// <summary>
		/// Accepts only lines with exactly 5 ';'-separated fields whose first field is a
		/// 4-character number. For example "0123;12:00;ERR;Motor;stall" becomes "123 12:00 ERR   Motor&gt;
		/// stall". All other lines are dropped.
		/// </summary>
		public void reformatlines( string stringToParse )
		{
			//reformat time stream information:
			string[] S = stringToParse.Split( ';' );
			// A field that itself contains ';' yields six or more parts, so such a line is
			// dropped.
			if( S.Length == 5 )
			{
				int val; //value of our time stamp.
				// TryParse accepts a leading sign, so "-123" has 4 characters, passes, and prints
				// as -123.
				if( S[0].Length == 4 && int.TryParse( S[0], out val ) ) //we have a good time field:
				{
					// The leading-zero example above loses its zero because the value goes
					// through int.

					string EventType = S[2];
					string EventBody = S[3];
					string EventDetail = S[4];
					string Time = S[1];

					ColorPaste( val.ToString() + " ", Color.Lime );
					ColorPaste( Time + " ", Color.Cyan );
					ColorPaste( EventType + "   ", Color.Fuchsia );
					ColorPaste( EventBody + ">  ", Color.White );
					ColorPaste( EventDetail, Color.AntiqueWhite );
					Rtb.AppendText( "\n" );
					// The display is repainted after each accepted line, so parsing a long log
					// redraws once per line.
					Rtb.Refresh();
				}
			}
		}
		/// <summary>
		/// Inserts at the caret through the clipboard, so the user's clipboard content is
		/// overwritten. The caret ends after the inserted text.
		/// </summary>
		public void ColorPaste( string PasteString, Color PasteColor )
		{
			int charsToColor = PasteString.Length;
			// Clipboard.SetText rejects an empty string, hence the early return before it.
			if( charsToColor == 0 )
				return;
			int bookmark = Rtb.SelectionStart;
			Clipboard.SetText( PasteString );
			Rtb.Paste();
			Rtb.SelectionStart = bookmark;
			Rtb.SelectionLength = charsToColor;
			Rtb.SelectionColor = PasteColor;
			Rtb.SelectionStart = bookmark + charsToColor;
		}
		public void ColorPaste( string PasteString, Color PasteColor, Font PasteFont )
		{
			int charsToColor = PasteString.Length;
			int bookmark = Rtb.SelectionStart;
			Clipboard.SetText( PasteString );
			Rtb.Paste();
			Rtb.SelectionStart = bookmark;
			Rtb.SelectionLength = charsToColor;
			Rtb.SelectionColor = PasteColor;
			Rtb.SelectionFont = PasteFont;
			Rtb.SelectionStart = bookmark + charsToColor;
		}
		private void richTextBox1_SelectionChanged( object sender, EventArgs e )
		{
			// Skips the refresh while the HtmlRichTextBox is changing text itself.
			if( !Rtb.InternalUpdating )
				UpdateToolbar();
		}

		public void UpdateToolbar()
		{
			// SelectionFont is null for a selection that mixes fonts, so the box's base font
			// decides the button states then.
			Font font;
			if( Rtb.SelectionFont != null )
				font = Rtb.SelectionFont;
			else
				font = Rtb.Font;
			tbbBold.Pushed = font.Bold;
			tbbItalic.Pushed = font.Italic;
			tbbUnderline.Pushed = font.Underline;
			tbbStrikeout.Pushed = font.Strikeout;
			// The three comparisons leave at most one alignment button pushed.
			tbbLeft.Pushed = (Rtb.SelectionAlignment ==
				HorizontalAlignment.Left);
			tbbCenter.Pushed = (Rtb.SelectionAlignment ==
				HorizontalAlignment.Center);
			tbbRight.Pushed = (Rtb.SelectionAlignment ==
				HorizontalAlignment.Right);
			tbbSuperScript.Pushed = Rtb.IsSuperScript();
			tbbSubScript.Pushed = Rtb.IsSubScript();
		}

		private void checkBoxShowToolStrip_CheckedChanged( object sender, EventArgs e )
		{
			tb1.Visible = checkBoxShowToolStrip.Checked;
		}

		#region Terminal Controls for processing cursor movement, concelation, ???
		/// <summary>
		/// Fills 25 rows of 80 spaces, so cursor moves can overwrite characters in place.
		/// </summary>
		public void ClearTerminalScreen()
		{
			Rtb.Clear();
			for( int i = 0; i < 25; i++ )
			{
				Rtb.AppendText( "                                                                                \n" );
			}
		}
		/// <summary>
		/// Splits on ESC. A segment that starts with '[' is a command: the first character above
		/// 0x40 ends the parameters, and the rest is text. For example "[1;31mHello" runs 'm' with
		/// "1;31" and then pastes "Hello". Segments of 0 or 1 characters are ignored, which
		/// includes a lone character between two escapes.
		/// </summary>
		public void processInputString( string InputString )
		{
			//split string at each escape character.
			string s = "";
			string S2 = "";
			int ndx = 0;
			char endChar = '\x1';
			int endIndex = 0;
			string[] st1 = InputString.Split( new char[] { '\x1b' } );
			foreach( string A in st1 )
			{
				S2 = A;
				// Text that comes before the first ESC is pasted only if it is longer than one
				// character.
				if( A.Length > 1 )
				{
					if( A[0] == '[' )
					{
						ndx = 1;
						while( ndx < A.Length )
						{
							// 0x40 is '@', so letters end the parameter run while digits, ';' and
							// '?' stay in it. For example, in "[?25h" the command is 'h' and the
							// parameters are "?25".
							if( A[ndx] > 0x40 )
							{
								endChar = A[ndx];
								endIndex = ndx;
								s = A.Substring( 1, ndx - 1 );

								ProcessCommandString( endChar, s );
								if( A.Length > ndx )
								{
									// Text after the command letter is written at insertIndex,
									// which the command may just have moved, as with a cursor
									// position followed by text.
									S2 = A.Substring( ndx + 1 );
									pasteText( S2 );
								}
								break;
							}
							ndx++;
						}
					}
					else
					{
						// A segment after an ESC that does not start with '[' is written whole,
						// including its first character.
						pasteText( A );
					}
				}
			}
		}

		/// <summary>
		/// Overwrites S.Length characters at insertIndex with S, coloured through richTextBoxDummy
		/// and the clipboard, then advances insertIndex. When insertIndex is past the end of the
		/// text, nothing is written.
		/// </summary>
		public void pasteText( string S )
		{
			// insertIndex equal to the text length is allowed, so a write there extends the text
			// at its end.
			if( insertIndex > Rtb.Text.Length )
				return;

			// The clipboard is the carrier for the formatted text, so the user's clipboard is
			// lost.
			Clipboard.Clear();
			Clipboard.SetDataObject( S );

			// The dummy box gives the plain string Vt100Font and the current colours. Copy then
			// puts the formatted text on the clipboard, so Rtb.Paste keeps that formatting.
			richTextBoxDummy.Clear();
			richTextBoxDummy.Font = Vt100Font;
			richTextBoxDummy.Paste();

			richTextBoxDummy.SelectAll();
			if( ReverseVideo )
			{
				richTextBoxDummy.SelectionColor = CurrentBackColor;
				richTextBoxDummy.SelectionBackColor = CurrentForeColor;
			}
			else
			{
				richTextBoxDummy.SelectionColor = CurrentForeColor;
				richTextBoxDummy.SelectionBackColor = CurrentBackColor;
			}

			richTextBoxDummy.Copy();
			// Selecting S.Length characters before pasting makes the write overwrite rather than
			// insert. For example, with insertIndex 171 and "Hello", characters 171 to 175 are
			// replaced, and the box only grows when fewer characters exist there.
			Rtb.SelectionStart = insertIndex;
			Rtb.SelectionLength = S.Length;
			Rtb.Paste();
			insertIndex += S.Length;


		}
		/// <summary>
		/// Process the escape command strings: (t>, t>, u>, Z>, [>..n, [>..m,[>..H,[>..J,[>..K, [>..h, [>..l, [>..r
		/// </summary>
		/// <param name="Command"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public bool ProcessCommandString( char Command, string parameters )
		{
			// Returns true only for 'r' with a parameter starting with '?', through
			// ProcessRestoreDECSET. Every other command returns false, and processInputString does
			// not use the result.
			switch( Command )
			{

				// Document Style Commands
				case 'c':
					// 'c' and 'n' go to virtual methods with empty bodies here, so a subclass can
					// answer device attribute and status requests.
					ProcessDeviceAttributes( parameters );
					break;

				case 'm':
					ProcessSGR( parameters );
					break;

				case 'h':
				case 'l':
					return false;

				case 'r':
					// "?" parameters with 'r' are routed to the DECSET restore handler instead of
					// the scrolling region.
					if( parameters.Length > 0 && parameters[0] == '?' )
						return ProcessRestoreDECSET( parameters, Command );
					ProcessSetScrollingRegion( parameters );
					break;

				case 's':
					return false;

				case 'n':
					ProcessDeviceStatusReport( parameters );
					break;

				// Every one of these letters goes to ProcessCursorMove, which acts only on a
				// "row;column" pair, so one-number forms such as "5A" leave insertIndex as it was.
				case 'A':
				case 'B':
				case 'C':
				case 'D':
				case 'E':
				case 'F':
					ProcessCursorMove( parameters );
					break;

				case 'H':
					ProcessCursorMove( parameters );
					break;

				case 'f':
					ProcessCursorMove( parameters );
					break;

				// The parameter is not read, so every form of J blanks the whole 25-row screen.
				case 'J':
					ProcessEraseInDisplay( parameters );
					break;

				case 'K':
					ProcessEraseInLine( parameters );
					break;

				case 'L':
					ProcessInsertLines( parameters );
					break;

				case 'M':
					ProcessDeleteLines( parameters );
					break;
				default:
					return false;
			}
			return false;
		}

		/// <summary>
		/// change font size and style
		/// </summary>
		/// <param name="font"></param>
		/// <param name="fontSize"></param>
		/// <param name="Style"></param>
		/// <returns></returns>
		public static Font ChangeFont( Font font, float fontSize, FontStyle Style )
		{
			// A null font is returned as null. Otherwise the new font keeps the name, unit,
			// character set and vertical flag, and takes the given size and style.
			if( font != null )
			{
				float oldSize = font.Size;
				font = new Font( font.Name, fontSize,
				Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont );
			}
			return font;
		}
		private void reverseTextColor()
		{
			ReverseVideo = !( ReverseVideo );
		}
		private void resetDisplayDefaults()
		{
			ReverseVideo = false;
			CurrentFontStyle = FontStyle.Regular;
			CurrentForeColor = Color.Cyan;
			CurrentBackColor = Color.Black;
		}
		/// <summary>
		/// Applies each ';'-separated parameter in order. An empty parameter counts as 0 (reset),
		/// and a non-numeric one throws from Convert.ToInt32. Bold and underline replace the
		/// current style rather than adding to it.
		/// </summary>
		protected void ProcessSGR( string param )
		{
			int parm = 0;
			string[] sarr = param.Split( ';' );

			foreach( string s in sarr )
			{
				parm = s.Length == 0 ? 0 : Convert.ToInt32( s );

				// Codes with no case, such as 3, 5 or 38, fall through the switch and change
				// nothing.
				switch( parm )
				{
					case 0: // Off/Normal
						resetDisplayDefaults();
						break;
					case 1: // Bold
						CurrentFontStyle = FontStyle.Bold;
						break;
					case 2: // Off/Normal
						resetDisplayDefaults();
						break;
					case 4: // underline
						CurrentFontStyle = FontStyle.Underline;
						break;
					case 7: // Inverse
						// This toggles rather than sets, so two 7s in a row cancel out.
						reverseTextColor();
						break;
					case 24:  // off underline
						resetDisplayDefaults();
						break;
					case 28: // off/normal
						resetDisplayDefaults();
						break;
					case 30: //  Foregrounds
						CurrentForeColor = Color.Black;
						break;
					case 31: //  Foregrounds
						CurrentForeColor = Color.Red;
						break;
					case 32: //  Foregrounds
						CurrentForeColor = Color.Lime;
						break;
					case 33: //  Foregrounds
						CurrentForeColor = Color.Yellow;
						break;
					case 34: //  Foregrounds
						CurrentForeColor = Color.Blue;
						break;
					case 35: //  Foregrounds
						CurrentForeColor = Color.Magenta;
						break;
					case 36: //  Foregrounds
						CurrentForeColor = Color.Cyan;
						break;
					case 37: //  Foregrounds
						CurrentForeColor = Color.White;
						break;

					case 40: // Backgrounds	
						CurrentBackColor = Color.Black;
						break;
					case 41: // Backgrounds		
						CurrentBackColor = Color.Red;
						break;
					case 42: // Backgrounds	
						CurrentBackColor = Color.Lime;
						break;
					case 43: // Backgrounds	
						CurrentBackColor = Color.Yellow;
						break;
					case 44: // Backgrounds	
						CurrentBackColor = Color.Blue;
						break;
					case 45: // Backgrounds	
						CurrentBackColor = Color.Magenta;
						break;
					case 46: // Backgrounds	
						CurrentBackColor = Color.Cyan;
						break;
					case 47: // Backgrounds	
						CurrentBackColor = Color.White;
						break;
					case 50: //  Font Size
						CurrentFontSize = 12.0f;
						break;
					case 51: //  Font Size
						CurrentFontSize = 14.0f;
						break;
					case 52: //  Font Size
						CurrentFontSize = 16.0f;
						break;
					case 53: //  Font Size
						CurrentFontSize = 18.0f;
						break;
					case 54: //  Font Size
						CurrentFontSize = 20.0f;
						break;
					case 55: //  Font Size
						CurrentFontSize = 24.0f;
						break;
					case 56: //  Font Size
						CurrentFontSize = 28.0f;
						break;
				}
			}
		}

		protected virtual void ProcessDeviceAttributes( string param )
		{
		}

		protected virtual void ProcessDeviceStatusReport( string param )
		{

		}

		/// <summary>
		/// Handles only the "row;column" form, 1-based. For example "3;10" gives (3-1)*81 + (10-1)
		/// = 171. Any other token count leaves the cursor where it is, and non-numeric tokens
		/// throw.
		/// </summary>
		protected void ProcessCursorMove( string parameters )
		{
			string[] tokens = parameters.Split( ';' );
			// A bare "H" splits into one empty token, so the home command without parameters
			// leaves insertIndex unchanged.
			if( tokens.Length == 2 )
			{
				int line = Convert.ToInt32( tokens[0] );
				int column = Convert.ToInt32( tokens[1] );
				// The index is not checked against the text length. Row 30 on the 25-row screen
				// points past the end, so pasteText skips writes until a later move brings the
				// index back.
				int index = ( line - 1 ) * NumberOfCharactersPerLine + ( column - 1 );
				insertIndex = index;
				cursorLinePosition = tokens[0];
				cursorRowPosition = tokens[1];
			}
		}

		protected void ProcessEraseInDisplay( string param )
		{
			// Erase the Screen
			ClearTerminalScreen();
		}

		private void ProcessEraseInLine( string param )
		{
		}

		protected void SaveCursor()
		{

		}

		protected void RestoreCursor()
		{

		}

		protected void Index()
		{

		}

		protected void ReverseIndex()
		{

		}

		protected void ProcessSetScrollingRegion( string param )
		{
			//Can ignore, not used.
		}

		protected void ProcessNextLine()
		{

		}

		private bool ProcessDECSETMulti( string param, char code )
		{
			return true;
		}

		public bool ProcessDECSET( string param, char code )
		{
			// Returns true for "25" and "1" and false otherwise. No terminal state changes in
			// either case.
			if( param == "25" )
			{
				return true;
			}
			else if( param == "1" )
			{
				return true;
			}
			else
				return false;
		}

		public bool ProcessSetMode( string param, char code )
		{
			if( param == "4" )
			{
				// Not Implemented
				//	CSI 4 l	Replace Mode	Enables the mode in which new characters replace existing characters
				//	CSI 4 h	Insert Mode		Enables the mode in which new characters are inserted in the middle of a line while pushing existing characters to the right.
				return true;
			}
			else if( param == "20" )
			{
				// Not Implemented
				//	CSI 20 h	Automatic New Line (LNM)	Enables the mode that causes the LF, VT and FF characters and the Line Feed key to begin a new line.
				return true;
			}
			else
				return false;
		}

		public bool ProcessSaveDECSET( string param, char code )
		{
			return true;
		}
		public bool ProcessRestoreDECSET( string param, char code )
		{
			return true;
		}

		protected void ProcessInsertLines( string param )
		{

		}

		protected void ProcessDeleteLines( string param )
		{

		}
		#endregion

		private void moveTextToBufferToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// Copies Rtb.Text, so TextBuffer receives plain text with colours and fonts dropped.
			TextBuffer = Rtb.Text;
		}

		private ToolBarButton TbDisplayInAscii;
		private ToolBarButton TsbDisplayTelnetcmds;
		private ToolBarButton TbDisplayBinarydata;
		private ToolBarButton TbDisplaySexify;
		private ToolBarButton TbDisplayInVT100Format;
		/// <summary>
		/// Cancel keeps the old font. Any other dialog result applies the chosen font to both
		/// Vt100Font and the sample box.
		/// </summary>
		public void SetVt100Font()
		{

			FontDialog fd = new FontDialog();
			fd.Font = Vt100Font;
			if( !( fd.ShowDialog() == DialogResult.Cancel ) )
			{
				Vt100Font = fd.Font;
				richTextBoxDummy.Font = Vt100Font;
			}
		}

		private RichTextBox richTextBoxDummy;
		private ToolStripMenuItem moveTextToBufferToolStripMenuItem;

		/// <summary>
		/// Lets the user pick the VT100 font. The sample text is cut to the clipboard first and
		/// pasted back after the dialog.
		/// </summary>
		private void richTextBoxDummy_DoubleClick( object sender, EventArgs e )
		{
			richTextBoxDummy.SelectAll();
			richTextBoxDummy.Cut();
			SetVt100Font();
			richTextBoxDummy.Paste();
		}

		private void panelSettings_DoubleClick( object sender, EventArgs e )
		{
			panelSettings.Visible = !( panelSettings.Visible );
		}

		/// <summary>
		/// Settings are saved before DefaultLogDirectory takes the text box value. An open log
		/// stream keeps its current path until it is closed.
		/// </summary>
		private void buttonApplySettings_Click( object sender, EventArgs e )
		{
			// When no callback is assigned, the text box directory is not applied to
			// DefaultLogDirectory either.
			if( SaveLogSettings == null )
				return;
			SaveLogSettings( serializeTool() );
			DefaultLogDirectory = textBoxDefaultDirectory.Text;
		}
		private Button buttonApplySettings;
		public Label label7;
		private TextBox textBoxDefaultFileType;
		private TextBox textBoxDefaultFileName;
		private TextBox textBoxDefaultDirectory;
		public CheckBox checkBox2;
		public CheckBox checkBox1;
		public Label label6;
		public Label label5;

		#region DeSerializeString
		/// <summary>
		/// Returns the settings of this control as a comma separated string.
		/// </summary>
		/// <returns></returns>
		public string serializeTool()
		{
			// Field order: version, directory, file name, file type, LogData1, LogErrors,
			// LogEvents, LogEventData, LogData1 again, ShowErrors, ShowEvents, ShowEventData,
			// ShowData1, ShowToolStrip, checkBox2, checkBox1, WordWrap, max lines, 18 in all. A
			// comma inside any text box value would split into extra fields and shift the rest.
			string MasterSettingsString = PackerVersion;

			MasterSettingsString = MasterSettingsString + "," + textBoxDefaultDirectory.Text;
			MasterSettingsString = MasterSettingsString + "," + textBoxDefaultFileName.Text;
			MasterSettingsString = MasterSettingsString + "," + textBoxDefaultFileType.Text;

			MasterSettingsString = MasterSettingsString + "," + checkBoxLogData1.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxLogErrors.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxLogEvents.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxLogEventData.Checked.ToString();

			// Position 8 repeats checkBoxLogData1, and DeSerialize loads position 8 into the same
			// box, so the two positions stay in step.
			MasterSettingsString = MasterSettingsString + "," + checkBoxLogData1.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxShowErrors.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxShowEvents.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxShowEventData.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxShowData1.Checked.ToString();

			MasterSettingsString = MasterSettingsString + "," + checkBoxShowToolStrip.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBox2.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBox1.Checked.ToString();
			MasterSettingsString = MasterSettingsString + "," + checkBoxWordWrap.Checked.ToString();
			// NumericUpDown.Value is a decimal, so this writes it as whole digits such as "100",
			// which SafeLoader reads back into the spinner.
			MasterSettingsString = MasterSettingsString + "," + NudMaxLinesToDisplay.Value.ToString();
			return ( MasterSettingsString );
		}
		/// <summary>
		/// Reads the fields in the same order serializeTool writes them. Null or fewer than 10
		/// fields returns false with nothing applied. A shorter string applies a prefix of the
		/// settings and then returns false. Any exception is swallowed and reported as false.
		/// </summary>
		public bool DeSerialize( string MasterSettingsString )
		{
			try
			{
				int i = 0;
				if( MasterSettingsString == null )
					return false;

				string[] S = MasterSettingsString.Split( ',' );
				// The version field S[0] is read but not checked.
				if( S.Length < 10 )
					return false;

				string version = S[0];
				i++;

				textBoxDefaultDirectory.Text = S[i];
				i++;
				// Each step checks whether the next index exists. For example, a string of exactly
				// 10 fields applies everything through ShowErrors (index 9) and then returns
				// false.
				if( i == S.Length )
					return false;
				DefaultLogDirectory = textBoxDefaultDirectory.Text;

				textBoxDefaultFileName.Text = S[i];
				i++;
				if( i == S.Length )
					return false;

				textBoxDefaultFileType.Text = S[i];
				i++;
				if( i == S.Length )
					return false;

				// SafeLoader sets the control, so the matching CheckedChanged handler updates the
				// Log/Show flag.
				SafeLoader.Load( checkBoxLogData1, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxLogErrors, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxLogEvents, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxLogEventData, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxLogData1, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxShowErrors, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxShowEvents, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxShowEventData, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxShowData1, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxShowToolStrip, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBox2, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBox1, S[i] );
				i++;
				if( i == S.Length )
					return false;

				SafeLoader.Load( checkBoxWordWrap, S[i] );
				i++;
				if( i == S.Length )
					return false;

				// Only a string of 18 or more fields gets here; any fields after index 17 are
				// ignored.
				SafeLoader.Load( NudMaxLinesToDisplay, S[i] );
				return true;
			}
			catch( Exception )
			{
				return false;
			}
		}
		#endregion

		private void checkBoxWordWrap_CheckedChanged( object sender, EventArgs e )
		{
			// The chained assignment sets Rtb.WordWrap first and then copies the same value into
			// the WordWrap field.
			WordWrap = Rtb.WordWrap = checkBoxWordWrap.Checked;
		}

		private void startFileStreamToToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// Closing and reopening rebuilds the path from today's date and the current
			// DefaultLogDirectory, so this menu item moves a long session onto the current day's
			// file.
			if( LogFileIsOpen )
				LogFile.Close();
			OpenLogFileStream();
		}

		private void textBoxDefaultDirectory_TextChanged( object sender, EventArgs e )
		{

		}

		private void textBoxDefaultFileName_TextChanged( object sender, EventArgs e )
		{

		}

		private void textBoxDefaultFileType_TextChanged( object sender, EventArgs e )
		{

		}

		/// <summary>
		/// Closes the stream. The next logged line reopens it if any Log* flag is still on.
		/// </summary>
		private void stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if( LogFileIsOpen )
				LogFile.Close();
			LogFileIsOpen = false;
		}

		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem showHideToolBarToolStripMenuItem;
		public CheckBox checkBoxWordWrap;
		private ToolStripMenuItem selectAllAndCOPYToClipBoardToolStripMenuItem;

		private void selectAllAndCOPYToClipBoardToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// Leaves the whole text selected after copying it to the clipboard.
			Rtb.SelectAll();
			Rtb.Copy();
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LogMasterRichTextBox ) );
			this.contextMenuStrip1 = new ContextMenuStrip( this.components );
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAllTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showHideToolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showEventLogSettingsBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveHighLightedTextToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveEntireLogToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startFileStreamToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.applySettingsAsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveTextToBufferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelSettings = new System.Windows.Forms.Panel();
			this.checkBoxWordWrap = new System.Windows.Forms.CheckBox();
			this.richTextBoxDummy = new System.Windows.Forms.RichTextBox();
			this.buttonApplySettings = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxDefaultFileType = new System.Windows.Forms.TextBox();
			this.textBoxDefaultFileName = new System.Windows.Forms.TextBox();
			this.textBoxDefaultDirectory = new System.Windows.Forms.TextBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBoxShowToolStrip = new System.Windows.Forms.CheckBox();
			this.checkBoxShowData1 = new System.Windows.Forms.CheckBox();
			this.NudMaxLinesToDisplay = new System.Windows.Forms.NumericUpDown();
			this.checkBoxLogEventData = new System.Windows.Forms.CheckBox();
			this.RTBTemp = new System.Windows.Forms.RichTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.checkBoxLogErrors = new System.Windows.Forms.CheckBox();
			this.checkBoxLogEvents = new System.Windows.Forms.CheckBox();
			this.checkBoxShowEventData = new System.Windows.Forms.CheckBox();
			this.checkBoxLogData1 = new System.Windows.Forms.CheckBox();
			this.checkBoxShowEvents = new System.Windows.Forms.CheckBox();
			this.checkBoxShowErrors = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.imgList1 = new System.Windows.Forms.ImageList( this.components );
			this.sfd1 = new System.Windows.Forms.SaveFileDialog();
			this.ofd1 = new System.Windows.Forms.OpenFileDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tb1 = new System.Windows.Forms.ToolBar();
			this.tbbSeparator0 = new System.Windows.Forms.ToolBarButton();
			this.tbbOpen = new System.Windows.Forms.ToolBarButton();
			this.tbbSave = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.tbbLeft = new System.Windows.Forms.ToolBarButton();
			this.tbbRight = new System.Windows.Forms.ToolBarButton();
			this.tbbCenter = new System.Windows.Forms.ToolBarButton();
			this.tbbParse = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.tbbBold = new System.Windows.Forms.ToolBarButton();
			this.tbbItalic = new System.Windows.Forms.ToolBarButton();
			this.tbbUnderline = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator4 = new System.Windows.Forms.ToolBarButton();
			this.tbbStrikeout = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator5 = new System.Windows.Forms.ToolBarButton();
			this.tbbSuperScript = new System.Windows.Forms.ToolBarButton();
			this.tbbSubScript = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator6 = new System.Windows.Forms.ToolBarButton();
			this.tbbFont = new System.Windows.Forms.ToolBarButton();
			this.tbbColor = new System.Windows.Forms.ToolBarButton();
			this.TbDisplayInAscii = new System.Windows.Forms.ToolBarButton();
			this.TsbDisplayTelnetcmds = new System.Windows.Forms.ToolBarButton();
			this.TbDisplayBinarydata = new System.Windows.Forms.ToolBarButton();
			this.TbDisplaySexify = new System.Windows.Forms.ToolBarButton();
			this.TbDisplayInVT100Format = new System.Windows.Forms.ToolBarButton();
			this.Rtb = new HtmlRichText.HtmlRichTextBox();
			this.selectAllAndCOPYToClipBoardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.panelSettings.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.NudMaxLinesToDisplay ) ).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Font = new System.Drawing.Font( "Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size( 24, 24 );
			this.contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.clearAllTextToolStripMenuItem,
            this.showHideToolBarToolStripMenuItem,
            this.showEventLogSettingsBoxToolStripMenuItem,
            this.saveHighLightedTextToFileToolStripMenuItem,
            this.saveEntireLogToFileToolStripMenuItem,
            this.startFileStreamToToolStripMenuItem,
            this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem,
            this.applySettingsAsDefaultToolStripMenuItem,
            this.moveTextToBufferToolStripMenuItem,
            this.selectAllAndCOPYToClipBoardToolStripMenuItem} );
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size( 601, 416 );
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "copyToolStripMenuItem.Image" ) ) );
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C ) ) );
			this.copyToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler( this.copyToolStripMenuItem_Click );
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "pasteToolStripMenuItem.Image" ) ) );
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V ) ) );
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler( this.pasteToolStripMenuItem_Click );
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "cutToolStripMenuItem.Image" ) ) );
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X ) ) );
			this.cutToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.cutToolStripMenuItem.Text = "Cut";
			this.cutToolStripMenuItem.Click += new System.EventHandler( this.cutToolStripMenuItem_Click );
			// 
			// clearAllTextToolStripMenuItem
			// 
			this.clearAllTextToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "clearAllTextToolStripMenuItem.Image" ) ) );
			this.clearAllTextToolStripMenuItem.Name = "clearAllTextToolStripMenuItem";
			this.clearAllTextToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.clearAllTextToolStripMenuItem.Text = "Clear All Text";
			this.clearAllTextToolStripMenuItem.Click += new System.EventHandler( this.clearAllTextToolStripMenuItem_Click );
			// 
			// showHideToolBarToolStripMenuItem
			// 
			this.showHideToolBarToolStripMenuItem.Name = "showHideToolBarToolStripMenuItem";
			this.showHideToolBarToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.showHideToolBarToolStripMenuItem.Text = "Show/Hide ToolBar";
			this.showHideToolBarToolStripMenuItem.Click += new System.EventHandler( this.showHideToolBarToolStripMenuItem_Click );
			// 
			// showEventLogSettingsBoxToolStripMenuItem
			// 
			this.showEventLogSettingsBoxToolStripMenuItem.Name = "showEventLogSettingsBoxToolStripMenuItem";
			this.showEventLogSettingsBoxToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.showEventLogSettingsBoxToolStripMenuItem.Text = "Show/Hide Event Log Settings Box";
			this.showEventLogSettingsBoxToolStripMenuItem.Click += new System.EventHandler( this.showEventLogSettingsBoxToolStripMenuItem_Click );
			// 
			// saveHighLightedTextToFileToolStripMenuItem
			// 
			this.saveHighLightedTextToFileToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "saveHighLightedTextToFileToolStripMenuItem.Image" ) ) );
			this.saveHighLightedTextToFileToolStripMenuItem.Name = "saveHighLightedTextToFileToolStripMenuItem";
			this.saveHighLightedTextToFileToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.saveHighLightedTextToFileToolStripMenuItem.Text = "Save HighLighted Text to File";
			this.saveHighLightedTextToFileToolStripMenuItem.Click += new System.EventHandler( this.saveHighLightedTextToFileToolStripMenuItem_Click );
			// 
			// saveEntireLogToFileToolStripMenuItem
			// 
			this.saveEntireLogToFileToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "saveEntireLogToFileToolStripMenuItem.Image" ) ) );
			this.saveEntireLogToFileToolStripMenuItem.Name = "saveEntireLogToFileToolStripMenuItem";
			this.saveEntireLogToFileToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.saveEntireLogToFileToolStripMenuItem.Text = "Save To Default File \"c:\\repetrel\\Log Files\\ + Date Time\"";
			this.saveEntireLogToFileToolStripMenuItem.Click += new System.EventHandler( this.saveEntireLogToFileToolStripMenuItem_Click );
			// 
			// startFileStreamToToolStripMenuItem
			// 
			this.startFileStreamToToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "startFileStreamToToolStripMenuItem.Image" ) ) );
			this.startFileStreamToToolStripMenuItem.Name = "startFileStreamToToolStripMenuItem";
			this.startFileStreamToToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.startFileStreamToToolStripMenuItem.Text = "Start File Stream to \"c:\\repetrel\\Log Files\\+ Date Time\"";
			this.startFileStreamToToolStripMenuItem.Click += new System.EventHandler( this.startFileStreamToToolStripMenuItem_Click );
			// 
			// stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem
			// 
			this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem.Image" ) ) );
			this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem.Name = "stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem";
			this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem.Text = "Stop File Stream to \"c:\\repetrel\\Log Files\\+ Date Time\"";
			this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem.Click += new System.EventHandler( this.stopStartFileStreamTocWallyFilesWallyLogDateTimeToolStripMenuItem_Click );
			// 
			// applySettingsAsDefaultToolStripMenuItem
			// 
			this.applySettingsAsDefaultToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "applySettingsAsDefaultToolStripMenuItem.Image" ) ) );
			this.applySettingsAsDefaultToolStripMenuItem.Name = "applySettingsAsDefaultToolStripMenuItem";
			this.applySettingsAsDefaultToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.applySettingsAsDefaultToolStripMenuItem.Text = "Apply Settings As Power On Default";
			this.applySettingsAsDefaultToolStripMenuItem.Click += new System.EventHandler( this.applySettingsAsDefaultToolStripMenuItem_Click );
			// 
			// moveTextToBufferToolStripMenuItem
			// 
			this.moveTextToBufferToolStripMenuItem.Name = "moveTextToBufferToolStripMenuItem";
			this.moveTextToBufferToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.moveTextToBufferToolStripMenuItem.Text = "MoveTextToBuffer";
			this.moveTextToBufferToolStripMenuItem.Click += new System.EventHandler( this.moveTextToBufferToolStripMenuItem_Click );
			// 
			// panelSettings
			// 
			this.panelSettings.AutoScroll = true;
			this.panelSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelSettings.BackColor = System.Drawing.SystemColors.ControlText;
			this.panelSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSettings.Controls.Add( this.checkBoxWordWrap );
			this.panelSettings.Controls.Add( this.richTextBoxDummy );
			this.panelSettings.Controls.Add( this.buttonApplySettings );
			this.panelSettings.Controls.Add( this.label7 );
			this.panelSettings.Controls.Add( this.textBoxDefaultFileType );
			this.panelSettings.Controls.Add( this.textBoxDefaultFileName );
			this.panelSettings.Controls.Add( this.textBoxDefaultDirectory );
			this.panelSettings.Controls.Add( this.checkBox2 );
			this.panelSettings.Controls.Add( this.checkBox1 );
			this.panelSettings.Controls.Add( this.label6 );
			this.panelSettings.Controls.Add( this.label5 );
			this.panelSettings.Controls.Add( this.checkBoxShowToolStrip );
			this.panelSettings.Controls.Add( this.checkBoxShowData1 );
			this.panelSettings.Controls.Add( this.NudMaxLinesToDisplay );
			this.panelSettings.Controls.Add( this.checkBoxLogEventData );
			this.panelSettings.Controls.Add( this.RTBTemp );
			this.panelSettings.Controls.Add( this.label8 );
			this.panelSettings.Controls.Add( this.checkBoxLogErrors );
			this.panelSettings.Controls.Add( this.checkBoxLogEvents );
			this.panelSettings.Controls.Add( this.checkBoxShowEventData );
			this.panelSettings.Controls.Add( this.checkBoxLogData1 );
			this.panelSettings.Controls.Add( this.checkBoxShowEvents );
			this.panelSettings.Controls.Add( this.checkBoxShowErrors );
			this.panelSettings.Controls.Add( this.label2 );
			this.panelSettings.Controls.Add( this.label3 );
			this.panelSettings.Controls.Add( this.label1 );
			this.panelSettings.Controls.Add( this.label4 );
			this.panelSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSettings.ForeColor = System.Drawing.Color.Black;
			this.panelSettings.Location = new System.Drawing.Point( 0, 247 );
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size( 800, 240 );
			this.panelSettings.TabIndex = 516;
			this.panelSettings.Visible = false;
			this.panelSettings.DoubleClick += new System.EventHandler( this.panelSettings_DoubleClick );
			// 
			// checkBoxWordWrap
			// 
			this.checkBoxWordWrap.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxWordWrap.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxWordWrap.Checked = true;
			this.checkBoxWordWrap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWordWrap.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxWordWrap.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxWordWrap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxWordWrap.Font = new System.Drawing.Font( "Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxWordWrap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxWordWrap.Location = new System.Drawing.Point( 286, 99 );
			this.checkBoxWordWrap.MaximumSize = new System.Drawing.Size( 90, 24 );
			this.checkBoxWordWrap.MinimumSize = new System.Drawing.Size( 90, 24 );
			this.checkBoxWordWrap.Name = "checkBoxWordWrap";
			this.checkBoxWordWrap.Size = new System.Drawing.Size( 90, 24 );
			this.checkBoxWordWrap.TabIndex = 530;
			this.checkBoxWordWrap.Text = "Word Wrap";
			this.checkBoxWordWrap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxWordWrap.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxWordWrap.UseCompatibleTextRendering = true;
			this.checkBoxWordWrap.UseVisualStyleBackColor = false;
			this.checkBoxWordWrap.CheckedChanged += new System.EventHandler( this.checkBoxWordWrap_CheckedChanged );
			// 
			// richTextBoxDummy
			// 
			this.richTextBoxDummy.Location = new System.Drawing.Point( 286, 5 );
			this.richTextBoxDummy.Name = "richTextBoxDummy";
			this.richTextBoxDummy.Size = new System.Drawing.Size( 100, 26 );
			this.richTextBoxDummy.TabIndex = 529;
			this.richTextBoxDummy.Text = "";
			this.richTextBoxDummy.DoubleClick += new System.EventHandler( this.richTextBoxDummy_DoubleClick );
			// 
			// buttonApplySettings
			// 
			this.buttonApplySettings.BackColor = System.Drawing.Color.Yellow;
			this.buttonApplySettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonApplySettings.Font = new System.Drawing.Font( "Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.buttonApplySettings.Location = new System.Drawing.Point( 180, 5 );
			this.buttonApplySettings.Name = "buttonApplySettings";
			this.buttonApplySettings.Size = new System.Drawing.Size( 100, 26 );
			this.buttonApplySettings.TabIndex = 528;
			this.buttonApplySettings.Text = "Apply settings";
			this.buttonApplySettings.UseVisualStyleBackColor = false;
			this.buttonApplySettings.Click += new System.EventHandler( this.buttonApplySettings_Click );
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Black;
			this.label7.Font = new System.Drawing.Font( "Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label7.ForeColor = System.Drawing.Color.Aqua;
			this.label7.Location = new System.Drawing.Point( 3, 200 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 112, 19 );
			this.label7.TabIndex = 527;
			this.label7.Text = "Default File Type";
			// 
			// textBoxDefaultFileType
			// 
			this.textBoxDefaultFileType.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.textBoxDefaultFileType.Location = new System.Drawing.Point( 121, 197 );
			this.textBoxDefaultFileType.Name = "textBoxDefaultFileType";
			this.textBoxDefaultFileType.Size = new System.Drawing.Size( 241, 29 );
			this.textBoxDefaultFileType.TabIndex = 526;
			this.textBoxDefaultFileType.TextChanged += new System.EventHandler( this.textBoxDefaultFileType_TextChanged );
			// 
			// textBoxDefaultFileName
			// 
			this.textBoxDefaultFileName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.textBoxDefaultFileName.Location = new System.Drawing.Point( 121, 163 );
			this.textBoxDefaultFileName.Name = "textBoxDefaultFileName";
			this.textBoxDefaultFileName.Size = new System.Drawing.Size( 241, 29 );
			this.textBoxDefaultFileName.TabIndex = 525;
			this.textBoxDefaultFileName.TextChanged += new System.EventHandler( this.textBoxDefaultFileName_TextChanged );
			// 
			// textBoxDefaultDirectory
			// 
			this.textBoxDefaultDirectory.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.textBoxDefaultDirectory.Location = new System.Drawing.Point( 121, 129 );
			this.textBoxDefaultDirectory.Name = "textBoxDefaultDirectory";
			this.textBoxDefaultDirectory.Size = new System.Drawing.Size( 241, 29 );
			this.textBoxDefaultDirectory.TabIndex = 524;
			this.textBoxDefaultDirectory.TextChanged += new System.EventHandler( this.textBoxDefaultDirectory_TextChanged );
			// 
			// checkBox2
			// 
			this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox2.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBox2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox2.Font = new System.Drawing.Font( "Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox2.Location = new System.Drawing.Point( 111, 100 );
			this.checkBox2.MaximumSize = new System.Drawing.Size( 80, 24 );
			this.checkBox2.MinimumSize = new System.Drawing.Size( 80, 24 );
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size( 80, 24 );
			this.checkBox2.TabIndex = 523;
			this.checkBox2.Text = "AutoParse";
			this.checkBox2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBox2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBox2.UseCompatibleTextRendering = true;
			this.checkBox2.UseVisualStyleBackColor = false;
			// 
			// checkBox1
			// 
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBox1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox1.Font = new System.Drawing.Font( "Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBox1.Location = new System.Drawing.Point( 201, 100 );
			this.checkBox1.MaximumSize = new System.Drawing.Size( 80, 24 );
			this.checkBox1.MinimumSize = new System.Drawing.Size( 80, 24 );
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size( 80, 24 );
			this.checkBox1.TabIndex = 522;
			this.checkBox1.Text = "AutoLoad";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBox1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBox1.UseCompatibleTextRendering = true;
			this.checkBox1.UseVisualStyleBackColor = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Black;
			this.label6.Font = new System.Drawing.Font( "Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label6.ForeColor = System.Drawing.Color.Aqua;
			this.label6.Location = new System.Drawing.Point( 2, 167 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 115, 19 );
			this.label6.TabIndex = 521;
			this.label6.Text = "Default FileName";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Black;
			this.label5.Font = new System.Drawing.Font( "Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label5.ForeColor = System.Drawing.Color.Aqua;
			this.label5.Location = new System.Drawing.Point( 2, 133 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 113, 19 );
			this.label5.TabIndex = 520;
			this.label5.Text = "Default Directory";
			// 
			// checkBoxShowToolStrip
			// 
			this.checkBoxShowToolStrip.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxShowToolStrip.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxShowToolStrip.Checked = true;
			this.checkBoxShowToolStrip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowToolStrip.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxShowToolStrip.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxShowToolStrip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxShowToolStrip.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxShowToolStrip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxShowToolStrip.Location = new System.Drawing.Point( 3, 100 );
			this.checkBoxShowToolStrip.MaximumSize = new System.Drawing.Size( 100, 24 );
			this.checkBoxShowToolStrip.MinimumSize = new System.Drawing.Size( 100, 24 );
			this.checkBoxShowToolStrip.Name = "checkBoxShowToolStrip";
			this.checkBoxShowToolStrip.Size = new System.Drawing.Size( 100, 24 );
			this.checkBoxShowToolStrip.TabIndex = 519;
			this.checkBoxShowToolStrip.Text = "Show ToolStrip";
			this.checkBoxShowToolStrip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxShowToolStrip.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxShowToolStrip.UseCompatibleTextRendering = true;
			this.checkBoxShowToolStrip.UseVisualStyleBackColor = false;
			this.checkBoxShowToolStrip.CheckedChanged += new System.EventHandler( this.checkBoxShowToolStrip_CheckedChanged );
			// 
			// checkBoxShowData1
			// 
			this.checkBoxShowData1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxShowData1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxShowData1.Checked = true;
			this.checkBoxShowData1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowData1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxShowData1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxShowData1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxShowData1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxShowData1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxShowData1.Location = new System.Drawing.Point( 216, 73 );
			this.checkBoxShowData1.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowData1.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowData1.Name = "checkBoxShowData1";
			this.checkBoxShowData1.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowData1.TabIndex = 510;
			this.checkBoxShowData1.Text = "Show";
			this.checkBoxShowData1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxShowData1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxShowData1.UseCompatibleTextRendering = true;
			this.checkBoxShowData1.UseVisualStyleBackColor = false;
			this.checkBoxShowData1.CheckedChanged += new System.EventHandler( this.checkBoxShowData1_CheckedChanged );
			// 
			// NudMaxLinesToDisplay
			// 
			this.NudMaxLinesToDisplay.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.NudMaxLinesToDisplay.Increment = new decimal( new int[] {
            50,
            0,
            0,
            0} );
			this.NudMaxLinesToDisplay.Location = new System.Drawing.Point( 3, 3 );
			this.NudMaxLinesToDisplay.Maximum = new decimal( new int[] {
            10000,
            0,
            0,
            0} );
			this.NudMaxLinesToDisplay.Minimum = new decimal( new int[] {
            5,
            0,
            0,
            0} );
			this.NudMaxLinesToDisplay.Name = "NudMaxLinesToDisplay";
			this.NudMaxLinesToDisplay.Size = new System.Drawing.Size( 55, 26 );
			this.NudMaxLinesToDisplay.TabIndex = 517;
			this.NudMaxLinesToDisplay.Value = new decimal( new int[] {
            100,
            0,
            0,
            0} );
			// 
			// checkBoxLogEventData
			// 
			this.checkBoxLogEventData.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxLogEventData.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxLogEventData.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxLogEventData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxLogEventData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxLogEventData.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxLogEventData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxLogEventData.Location = new System.Drawing.Point( 145, 48 );
			this.checkBoxLogEventData.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogEventData.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogEventData.Name = "checkBoxLogEventData";
			this.checkBoxLogEventData.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogEventData.TabIndex = 511;
			this.checkBoxLogEventData.Text = "Log>Disk";
			this.checkBoxLogEventData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxLogEventData.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxLogEventData.UseCompatibleTextRendering = true;
			this.checkBoxLogEventData.UseVisualStyleBackColor = false;
			this.checkBoxLogEventData.CheckedChanged += new System.EventHandler( this.checkBoxLogData2_CheckedChanged );
			// 
			// RTBTemp
			// 
			this.RTBTemp.Location = new System.Drawing.Point( 252, 76 );
			this.RTBTemp.MaxLength = 8000;
			this.RTBTemp.Name = "RTBTemp";
			this.RTBTemp.Size = new System.Drawing.Size( 22, 12 );
			this.RTBTemp.TabIndex = 518;
			this.RTBTemp.Text = "";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Black;
			this.label8.Font = new System.Drawing.Font( "Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label8.ForeColor = System.Drawing.Color.White;
			this.label8.Location = new System.Drawing.Point( 60, 5 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 110, 19 );
			this.label8.TabIndex = 508;
			this.label8.Text = "<Max # of Lines";
			this.label8.MouseDown += new System.Windows.Forms.MouseEventHandler( this.label8_MouseDown );
			// 
			// checkBoxLogErrors
			// 
			this.checkBoxLogErrors.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxLogErrors.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxLogErrors.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxLogErrors.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxLogErrors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxLogErrors.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxLogErrors.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxLogErrors.Location = new System.Drawing.Point( 3, 48 );
			this.checkBoxLogErrors.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogErrors.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogErrors.Name = "checkBoxLogErrors";
			this.checkBoxLogErrors.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogErrors.TabIndex = 506;
			this.checkBoxLogErrors.Text = "Log>Disk";
			this.checkBoxLogErrors.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxLogErrors.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxLogErrors.UseCompatibleTextRendering = true;
			this.checkBoxLogErrors.UseVisualStyleBackColor = false;
			this.checkBoxLogErrors.CheckedChanged += new System.EventHandler( this.checkBoxLogErrors_CheckedChanged );
			// 
			// checkBoxLogEvents
			// 
			this.checkBoxLogEvents.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxLogEvents.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxLogEvents.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxLogEvents.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxLogEvents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxLogEvents.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxLogEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxLogEvents.Location = new System.Drawing.Point( 74, 48 );
			this.checkBoxLogEvents.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogEvents.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogEvents.Name = "checkBoxLogEvents";
			this.checkBoxLogEvents.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogEvents.TabIndex = 507;
			this.checkBoxLogEvents.Text = "Log>Disk";
			this.checkBoxLogEvents.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxLogEvents.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxLogEvents.UseCompatibleTextRendering = true;
			this.checkBoxLogEvents.UseVisualStyleBackColor = false;
			this.checkBoxLogEvents.CheckedChanged += new System.EventHandler( this.checkBoxLogEvents_CheckedChanged );
			// 
			// checkBoxShowEventData
			// 
			this.checkBoxShowEventData.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxShowEventData.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxShowEventData.Checked = true;
			this.checkBoxShowEventData.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowEventData.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxShowEventData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxShowEventData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxShowEventData.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxShowEventData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxShowEventData.Location = new System.Drawing.Point( 145, 73 );
			this.checkBoxShowEventData.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowEventData.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowEventData.Name = "checkBoxShowEventData";
			this.checkBoxShowEventData.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowEventData.TabIndex = 512;
			this.checkBoxShowEventData.Text = "Show";
			this.checkBoxShowEventData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxShowEventData.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxShowEventData.UseCompatibleTextRendering = true;
			this.checkBoxShowEventData.UseVisualStyleBackColor = false;
			this.checkBoxShowEventData.CheckedChanged += new System.EventHandler( this.checkBoxShowData2_CheckedChanged );
			// 
			// checkBoxLogData1
			// 
			this.checkBoxLogData1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxLogData1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxLogData1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxLogData1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxLogData1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxLogData1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxLogData1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxLogData1.Location = new System.Drawing.Point( 216, 48 );
			this.checkBoxLogData1.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogData1.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogData1.Name = "checkBoxLogData1";
			this.checkBoxLogData1.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxLogData1.TabIndex = 505;
			this.checkBoxLogData1.Text = "Log>Disk";
			this.checkBoxLogData1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxLogData1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxLogData1.UseCompatibleTextRendering = true;
			this.checkBoxLogData1.UseVisualStyleBackColor = false;
			this.checkBoxLogData1.CheckedChanged += new System.EventHandler( this.checkBoxLogData1_CheckedChanged );
			// 
			// checkBoxShowEvents
			// 
			this.checkBoxShowEvents.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxShowEvents.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxShowEvents.Checked = true;
			this.checkBoxShowEvents.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowEvents.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxShowEvents.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxShowEvents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxShowEvents.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxShowEvents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxShowEvents.Location = new System.Drawing.Point( 74, 73 );
			this.checkBoxShowEvents.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowEvents.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowEvents.Name = "checkBoxShowEvents";
			this.checkBoxShowEvents.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowEvents.TabIndex = 511;
			this.checkBoxShowEvents.Text = "Show";
			this.checkBoxShowEvents.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxShowEvents.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxShowEvents.UseCompatibleTextRendering = true;
			this.checkBoxShowEvents.UseVisualStyleBackColor = false;
			this.checkBoxShowEvents.CheckedChanged += new System.EventHandler( this.checkBoxShowEvents_CheckedChanged );
			// 
			// checkBoxShowErrors
			// 
			this.checkBoxShowErrors.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBoxShowErrors.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.checkBoxShowErrors.Checked = true;
			this.checkBoxShowErrors.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowErrors.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.checkBoxShowErrors.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
			this.checkBoxShowErrors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxShowErrors.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.checkBoxShowErrors.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxShowErrors.Location = new System.Drawing.Point( 3, 73 );
			this.checkBoxShowErrors.MaximumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowErrors.MinimumSize = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowErrors.Name = "checkBoxShowErrors";
			this.checkBoxShowErrors.Size = new System.Drawing.Size( 65, 24 );
			this.checkBoxShowErrors.TabIndex = 512;
			this.checkBoxShowErrors.Text = "Show";
			this.checkBoxShowErrors.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.checkBoxShowErrors.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.checkBoxShowErrors.UseCompatibleTextRendering = true;
			this.checkBoxShowErrors.UseVisualStyleBackColor = false;
			this.checkBoxShowErrors.CheckedChanged += new System.EventHandler( this.checkBoxShowErrors_CheckedChanged );
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Black;
			this.label2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label2.ForeColor = System.Drawing.Color.Lime;
			this.label2.Location = new System.Drawing.Point( 217, 34 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 63, 13 );
			this.label2.TabIndex = 514;
			this.label2.Text = "Raw Data";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Black;
			this.label3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label3.ForeColor = System.Drawing.Color.Lime;
			this.label3.Location = new System.Drawing.Point( 142, 34 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 71, 13 );
			this.label3.TabIndex = 515;
			this.label3.Text = "Event Data";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label1.ForeColor = System.Drawing.Color.Cyan;
			this.label1.Location = new System.Drawing.Point( 76, 29 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 64, 20 );
			this.label1.TabIndex = 513;
			this.label1.Text = "Events";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Black;
			this.label4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point( -6, 29 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 68, 20 );
			this.label4.TabIndex = 516;
			this.label4.Text = "  Errors";
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// imgList1
			// 
			this.imgList1.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imgList1.ImageStream" ) ) );
			this.imgList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList1.Images.SetKeyName( 0, "tb1-left24x24.ico" );
			this.imgList1.Images.SetKeyName( 1, "tb1-Middle24x24.ico" );
			this.imgList1.Images.SetKeyName( 2, "tb1-Right24x24.ico" );
			this.imgList1.Images.SetKeyName( 3, "Bold24x24.ico" );
			this.imgList1.Images.SetKeyName( 4, "Italic24x24.ico" );
			this.imgList1.Images.SetKeyName( 5, "Underline24x24.ico" );
			this.imgList1.Images.SetKeyName( 6, "Strikeout24x24.ico" );
			this.imgList1.Images.SetKeyName( 7, "" );
			this.imgList1.Images.SetKeyName( 8, "Fontselection24x24.ico" );
			this.imgList1.Images.SetKeyName( 9, "tb10-color.bmp" );
			this.imgList1.Images.SetKeyName( 10, "" );
			this.imgList1.Images.SetKeyName( 11, "SaveAs32x32.ico" );
			this.imgList1.Images.SetKeyName( 12, "SuperScript24x24.ico" );
			this.imgList1.Images.SetKeyName( 13, "SubScript24x24.ico" );
			this.imgList1.Images.SetKeyName( 14, "tb4-Colorize.bmp" );
			this.imgList1.Images.SetKeyName( 15, "AsciiDisplay.ico" );
			this.imgList1.Images.SetKeyName( 16, "VT100Display24x24.ico" );
			this.imgList1.Images.SetKeyName( 17, "BinaryDisplay24x24.ico" );
			this.imgList1.Images.SetKeyName( 18, "SexifyDisplay24x24.ico" );
			this.imgList1.Images.SetKeyName( 19, "telnetParseDisplay24x24.ico" );
			// 
			// sfd1
			// 
			this.sfd1.DefaultExt = "htm";
			this.sfd1.Filter = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*.*" +
				"";
			this.sfd1.Title = "Save As";
			// 
			// ofd1
			// 
			this.ofd1.DefaultExt = "htm";
			this.ofd1.Filter = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*.*" +
				"";
			this.ofd1.Title = "Open File";
			// 
			// tb1
			// 
			this.tb1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb1.Buttons.AddRange( new System.Windows.Forms.ToolBarButton[] {
            this.tbbSeparator0,
            this.tbbOpen,
            this.tbbSave,
            this.tbbSeparator1,
            this.tbbLeft,
            this.tbbRight,
            this.tbbCenter,
            this.tbbParse,
            this.tbbSeparator3,
            this.tbbBold,
            this.tbbItalic,
            this.tbbUnderline,
            this.tbbSeparator4,
            this.tbbStrikeout,
            this.tbbSeparator5,
            this.tbbSuperScript,
            this.tbbSubScript,
            this.tbbSeparator6,
            this.tbbFont,
            this.tbbColor,
            this.TbDisplayInAscii,
            this.TsbDisplayTelnetcmds,
            this.TbDisplayBinarydata,
            this.TbDisplaySexify,
            this.TbDisplayInVT100Format} );
			this.tb1.ButtonSize = new System.Drawing.Size( 16, 16 );
			this.tb1.Divider = false;
			this.tb1.DropDownArrows = true;
			this.tb1.ImageList = this.imgList1;
			this.tb1.Location = new System.Drawing.Point( 0, 0 );
			this.tb1.Name = "tb1";
			this.tb1.ShowToolTips = true;
			this.tb1.Size = new System.Drawing.Size( 800, 35 );
			this.tb1.TabIndex = 518;
			this.tb1.Wrappable = false;
			this.tb1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.tb1_ButtonClick );
			// 
			// tbbSeparator0
			// 
			this.tbbSeparator0.Name = "tbbSeparator0";
			this.tbbSeparator0.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbOpen
			// 
			this.tbbOpen.ImageIndex = 10;
			this.tbbOpen.Name = "tbbOpen";
			this.tbbOpen.ToolTipText = "Open";
			// 
			// tbbSave
			// 
			this.tbbSave.ImageIndex = 11;
			this.tbbSave.Name = "tbbSave";
			this.tbbSave.ToolTipText = "Save";
			// 
			// tbbSeparator1
			// 
			this.tbbSeparator1.Name = "tbbSeparator1";
			this.tbbSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbLeft
			// 
			this.tbbLeft.ImageIndex = 0;
			this.tbbLeft.Name = "tbbLeft";
			this.tbbLeft.ToolTipText = "Left";
			// 
			// tbbRight
			// 
			this.tbbRight.ImageIndex = 1;
			this.tbbRight.Name = "tbbRight";
			this.tbbRight.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbRight.ToolTipText = "Right";
			// 
			// tbbCenter
			// 
			this.tbbCenter.ImageIndex = 2;
			this.tbbCenter.Name = "tbbCenter";
			this.tbbCenter.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbCenter.ToolTipText = "Center";
			// 
			// tbbParse
			// 
			this.tbbParse.ImageIndex = 14;
			this.tbbParse.Name = "tbbParse";
			this.tbbParse.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbParse.ToolTipText = "Parse";
			// 
			// tbbSeparator3
			// 
			this.tbbSeparator3.Name = "tbbSeparator3";
			this.tbbSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbBold
			// 
			this.tbbBold.ImageIndex = 3;
			this.tbbBold.Name = "tbbBold";
			this.tbbBold.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbBold.ToolTipText = "Bold";
			// 
			// tbbItalic
			// 
			this.tbbItalic.ImageIndex = 4;
			this.tbbItalic.Name = "tbbItalic";
			this.tbbItalic.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbItalic.ToolTipText = "Italic";
			// 
			// tbbUnderline
			// 
			this.tbbUnderline.ImageIndex = 5;
			this.tbbUnderline.Name = "tbbUnderline";
			this.tbbUnderline.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbUnderline.ToolTipText = "Underline";
			// 
			// tbbSeparator4
			// 
			this.tbbSeparator4.Name = "tbbSeparator4";
			this.tbbSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbStrikeout
			// 
			this.tbbStrikeout.ImageIndex = 6;
			this.tbbStrikeout.Name = "tbbStrikeout";
			this.tbbStrikeout.ToolTipText = "Strikeout";
			// 
			// tbbSeparator5
			// 
			this.tbbSeparator5.Name = "tbbSeparator5";
			this.tbbSeparator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbSuperScript
			// 
			this.tbbSuperScript.ImageIndex = 12;
			this.tbbSuperScript.Name = "tbbSuperScript";
			this.tbbSuperScript.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbSuperScript.ToolTipText = "Super";
			// 
			// tbbSubScript
			// 
			this.tbbSubScript.ImageIndex = 13;
			this.tbbSubScript.Name = "tbbSubScript";
			this.tbbSubScript.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbSubScript.ToolTipText = "Sub";
			// 
			// tbbSeparator6
			// 
			this.tbbSeparator6.Name = "tbbSeparator6";
			this.tbbSeparator6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbFont
			// 
			this.tbbFont.ImageIndex = 8;
			this.tbbFont.Name = "tbbFont";
			this.tbbFont.ToolTipText = "Font";
			// 
			// tbbColor
			// 
			this.tbbColor.ImageIndex = 9;
			this.tbbColor.Name = "tbbColor";
			this.tbbColor.ToolTipText = "Color";
			// 
			// TbDisplayInAscii
			// 
			this.TbDisplayInAscii.ImageIndex = 15;
			this.TbDisplayInAscii.Name = "TbDisplayInAscii";
			this.TbDisplayInAscii.ToolTipText = "Display in Ascii";
			// 
			// TsbDisplayTelnetcmds
			// 
			this.TsbDisplayTelnetcmds.ImageIndex = 16;
			this.TsbDisplayTelnetcmds.Name = "TsbDisplayTelnetcmds";
			this.TsbDisplayTelnetcmds.ToolTipText = "Display Telnet Escape Strings";
			// 
			// TbDisplayBinarydata
			// 
			this.TbDisplayBinarydata.ImageIndex = 17;
			this.TbDisplayBinarydata.Name = "TbDisplayBinarydata";
			this.TbDisplayBinarydata.ToolTipText = "Display Binary Data";
			// 
			// TbDisplaySexify
			// 
			this.TbDisplaySexify.ImageIndex = 18;
			this.TbDisplaySexify.Name = "TbDisplaySexify";
			this.TbDisplaySexify.ToolTipText = "Display in Sexify format";
			// 
			// TbDisplayInVT100Format
			// 
			this.TbDisplayInVT100Format.ImageIndex = 19;
			this.TbDisplayInVT100Format.Name = "TbDisplayInVT100Format";
			this.TbDisplayInVT100Format.ToolTipText = "Display Vt100 Format";
			// 
			// Rtb
			// 
			this.Rtb.BackColor = System.Drawing.Color.Black;
			this.Rtb.ContextMenuStrip = this.contextMenuStrip1;
			this.Rtb.Csv_Column_NAMES = new string[] {
        "Column1",
        "Column2",
        "Column3",
        "Column4",
        "Column5",
        "Column6",
        "Column7",
        "Column8",
        "Column9",
        "Column10"};
			this.Rtb.CSV_Columns_Count = 0;
			this.Rtb.DEFAULT_FILENAME = "";
			this.Rtb.DEFAULT_FILETYPE = "Html Files|*.htm;*.html|Rich Text Files|*.rtf|Plain Text File|*.txt|All Files|*.*";
			this.Rtb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Rtb.Font = new System.Drawing.Font( "Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Rtb.ForeColor = System.Drawing.Color.Cyan;
			this.Rtb.Location = new System.Drawing.Point( 0, 35 );
			this.Rtb.LOG_Directory = "C:\\wally files\\Log Files";
			this.Rtb.LOG_ERRORS = false;
			this.Rtb.LOG_EVENT_DATA = false;
			this.Rtb.LOG_EVENTS = false;
			this.Rtb.LOG_RAW_DATA = false;
			this.Rtb.Name = "Rtb";
			this.Rtb.SHOW_ERRORS = true;
			this.Rtb.SHOW_EVENT_DATA = true;
			this.Rtb.SHOW_EVENTS = true;
			this.Rtb.SHOW_RAW_DATA = true;
			this.Rtb.Size = new System.Drawing.Size( 800, 452 );
			this.Rtb.TabIndex = 517;
			this.Rtb.Text = "";
			this.Rtb.WORD_WRAP = false;
			this.Rtb.WordWrap = false;
			// 
			// selectAllAndCOPYToClipBoardToolStripMenuItem
			// 
			this.selectAllAndCOPYToClipBoardToolStripMenuItem.Name = "selectAllAndCOPYToClipBoardToolStripMenuItem";
			this.selectAllAndCOPYToClipBoardToolStripMenuItem.Size = new System.Drawing.Size( 600, 30 );
			this.selectAllAndCOPYToClipBoardToolStripMenuItem.Text = "select All and COPY to clip board";
			this.selectAllAndCOPYToClipBoardToolStripMenuItem.Click += new System.EventHandler( this.selectAllAndCOPYToClipBoardToolStripMenuItem_Click );
			// 
			// LogMasterRichTextBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.panelSettings );
			this.Controls.Add( this.Rtb );
			this.Controls.Add( this.tb1 );
			this.Name = "LogMasterRichTextBox";
			this.Size = new System.Drawing.Size( 800, 487 );
			this.contextMenuStrip1.ResumeLayout( false );
			this.panelSettings.ResumeLayout( false );
			this.panelSettings.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.NudMaxLinesToDisplay ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion

		#region Delegate Declarations
		/// <summary>
		/// Receives the serializeTool string when the user applies settings as defaults.
		/// </summary>
		public delegate void StringDelegate( string SettingsString );
		/// <summary>
		/// Signature of the ParseHighlightedText and ColorizeHighlightedText fields, which take the
		/// RichTextBox to work on.
		/// </summary>
		public delegate void rtbDelegate( RichTextBox WorkBox );
		#endregion
	}
}
