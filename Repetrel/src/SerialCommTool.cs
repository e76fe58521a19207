/*
 * Links the application to a motion controller over a serial port, inside a WinForms user control.
 * A 5 ms timer calls SerialInputPreProcessor. It first runs CheckforMessagestoSend, which writes
 * queued lines in priority order: hot injects, then warm injects, then in-memory job lines, then
 * lines streamed from a file. Flow is limited by acknowledgeCounter, the count of sent lines not
 * yet acknowledged. It then reads the bytes that have arrived. On the main port, single control
 * characters are handled as acknowledges or events, and the rest is built into lines for the print
 * panel. On an auxiliary port, each line is fed back as a hot-inject command. A 500 ms timer
 * refreshes indicators and counters, flushes buffered display text and sends a keep-alive string.
 * Port name and baud rate come from application settings and are saved only after a successful
 * open.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using PelvaVo;


namespace Repetrel
{
	[System.Drawing.ToolboxBitmap(typeof(SerialCommTool),"GeIconyellow16x16.ico")]
    public partial class SerialCommTool : UserControl
	{
		//***************************************************************************************************************
		public delegate void HyrelMessageDelegate(string command);
		public HyrelMessageDelegate            ProcessZalnotraMessage;
		/// <summary>
		/// Opened by InitializeDataLogFile while the Log button is checked. writeToSerialPort
		/// appends each transmitted string to it, and on an auxiliary port the receive path appends
		/// each completed line.
		/// </summary>
		public System.IO.StreamWriter          DataLogFile;
        public delegate void SimpleDelegate();

        /// <summary>
        /// Raised from SerialInputPreProcessor on the main port when the bytes 0x02, 0x03 and 0x01
        /// arrive (move pause, layer pause, continue). A delegate left null is simply skipped.
        /// </summary>
        public SimpleDelegate PausedOnEndOfMove;
        public SimpleDelegate PausedOnEndOfLayer;
        public SimpleDelegate ContinueAfterPause;

        /// <summary>
        /// When true, incoming control characters are not interpreted and CheckforMessagestoSend
        /// sends nothing. Received lines become hot-inject commands, and settings and log file use
        /// the auxiliary names.
        /// </summary>
        public bool                            AuxComport = false; // if not a single main hardware port
	    public string                          CurrentLogFile = @"c:\LogFiles\temp";
	    public bool                            DataLogFileIsOpen=false;
	    /// <summary>
	    /// Counts 500 ms ticks while connected. When it passes 120 (about a minute), timer1_Tick
	    /// writes ComWatchDogString and resets it to 0.
	    /// </summary>
	    public int                             ComWatchDog=0;
	    /// <summary>
	    /// Holds this placeholder until LoadCommSetting or a COM menu choice stores a real port
	    /// name. initializePort passes it unchanged to the port.
	    /// </summary>
	    public string                          selectedCOMPort = "-1";
		public int                             selectedBaudRate = -1;

		/// <summary>
		/// Gate for writeToSerialPort. It is set only after Open succeeds in initializePort, and
		/// cleared on close, on a failed open or on a write exception.
		/// </summary>
		public bool                            serialPortOK = false;
		public bool                            ShowRecievedcharacters = false;
		public bool                            ShowSentcharacters = false;
		public bool                            ShowTextWithHex = false;

		public string                          t1Red;
		public string                          t1Blue;
		public string                          t1Black;
		public Font                            Fontbold;
		public Font                            Fontregular;
		public StreamReader                    BigJobStreamReader;
		public string[]                        NextJobString;


		CommPorts DEFAULTCOMMPORT;
	    /// <summary>
	    /// Setting the enum also stores its text form in defaultCommPort.
	    /// </summary>
	    public 	CommPorts   DEFAULT_COMMPORT
	    {
	        get { return DEFAULTCOMMPORT; }
	        set
	        {
                DEFAULTCOMMPORT = value;
                defaultCommPort = DEFAULTCOMMPORT.ToString();
	        }
	    }
	    public string DEFAULT_BAUDRATE{ get { return defaultBaudRate; } set { defaultBaudRate = value; } }
	    /// <summary>
	    /// The setter also pushes the value into the log box's numeric control, so logBox1 must
	    /// already exist.
	    /// </summary>
	    public int                             MaxLinesToDisplay
		{
			get { return MaxNumberOfLinesToDisplay; }
			set
			{
				MaxNumberOfLinesToDisplay=value;
				logBox1.NudMaxLinesToDisplay.Value = MaxNumberOfLinesToDisplay;
			}
		}

		/// <summary>
		/// Collects received lines between timer1 ticks. timer1_Tick prints it in red and then
		/// empties it.
		/// </summary>
		public string        recievedDataToDisplay  = "";    
		/// <summary>
		/// Collects transmitted text between timer1 ticks. timer1_Tick prints it in white and then
		/// empties it.
		/// </summary>
		public string        SentDataToDisplay      = "";    

		public int           PrintingLineNumber     = 0;
		/// <summary>
		/// Last whole-percent value given to the progress bar, so the bar is written only when the
		/// percentage changes.
		/// </summary>
		public float         ProgressBarPrintJobValue = 0;

	    /// <summary>
	    /// Divisor for job progress; it should hold the number of JobString lines before streaming
	    /// starts.
	    /// </summary>
	    public float         JobStringLength        = 0;

		public string        versionMessage         = "Hydra Print Control V1.0";
	    public string        firmwareRevision       = "NA";

		private Label        labelTransmitIndicator;
		private Label        labelReceiveIndicator;
		System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Drives all sending and receiving through SerialInputPreProcessor. It is public, so it
		/// can be stopped or started from outside.
		/// </summary>
		public System.Windows.Forms.Timer timerSerialProcessor;
		//***************************************************************************************************************
		
		private System.ComponentModel.IContainer components = null;
        public System.IO.Ports.SerialPort serialPort1;

		private System.Windows.Forms.ToolTip toolTip1;
		public bool         Expand = true;


		public LogMasterRichTextBox logBox1;
		

		public char RawDataStart  = (char)0x11; 
		public char RawDataResetBuffer   = (char)0x10; 
		public char S                    = 'S';
		public char K                    = 'K';
		public char CR                   = (char)0x0d;

		/// <summary>
		/// These hold the same values that SerialInputPreProcessor tests as literals 0x01, 0x02 and
		/// 0x03 for the continue and pause callbacks.
		/// </summary>
		public char RunResumeGoCharacter = '\x1'; // for running Marlin
		public char PauseAtEndOfMoveCharacter = '\x2'; // for Marlin
		public char PauseAtEndOfLayerCharacter = '\x3'; // for Marlin

		/// <summary>
		/// Each one received lowers acknowledgeCounter by one. The SYNC button sends one to the
		/// controller.
		/// </summary>
		public char Ascii_ACK            = '\x6';
		public char Ping                 = '\x7';
		public char lineFeed             = (char)0x0D;

		public string Ascii_ACKString    = (char)0x0c + "";
		/// <summary>
		/// Keep-alive payload written by timer1_Tick; the constructor fills it in.
		/// </summary>
		public string ComWatchDogString  = "";

		public string stringAsciiOutput = "";
		public string hexOutPutString = "";

		/// <summary>
		/// Cleared by sendPing and set by recievedPingReply when a 0x07 arrives.
		/// </summary>
		public bool  pingReplyReceived = false;

		public bool  WaitForAcknowledgeFlag = false;
		public int   WaitingForBootLoaderToRegisterBeforeStartingfirmwareUpdate = 0;
		/// <summary>
		/// Lines sent and not yet acknowledged. It rises once per line sent and falls once per ACK
		/// received, never below 0. Job and file lines stop at 10, warm injects stop above 10, and
		/// hot injects ignore it.
		/// </summary>
		public int   acknowledgeCounter    = 0;
		/// <summary>
		/// Running totals shown on the two labels. HardResetPrinterCommunications and the SYNC
		/// button set both back to 0.
		/// </summary>
		public int   acknowledgesReceived = 0;
		public int   acknowledgesSent = 0;

		/// <summary>
		/// Value last written to LabelAckCounter, so the label is rewritten only when the counter
		/// changes.
		/// </summary>
		public int   lastKnowacknowledgeCounter  = 0;

		/// <summary>
		/// The keep-alive and indicator logic in timer1_Tick runs only while this is true. A failed
		/// write clears it, and so does a tick that finds the port closed.
		/// </summary>
		public bool  connected       = false;
		public bool  acknowledged    = false;
		
		public bool  PrintingFromFile    = false;
		
		/// <summary>
		/// NextStringToSendIndex starts at 0, so this one-line default is taken on the first pass
		/// through CheckforMessagestoSend. Comment stripping then drops it; with stripping off, it
		/// is sent as ";Empty".
		/// </summary>
		public string[] JobString = ";Empty".Split('\n');
		/// <summary>
		/// HardResetPrinterCommunications parks this at 99999999 so the length test fails and no
		/// more job lines are sent.
		/// </summary>
		public int NextStringToSendIndex=0;




		/// <summary>
		/// Blocks job and file lines only. Hot and warm injects are checked before this flag.
		/// </summary>
		public bool  PauseJobFlag  = false;
		
		public bool  stripCommentsBeforeSendingCode = true;

		/// <summary>
		/// StripCommentsIfCheckedandSend adds the comment part of each outgoing M0, M792, M793 or
		/// M794 line to the matching list. ClearAllMessageList empties all four.
		/// </summary>
		public LinkedList<string> M0MessageList=new LinkedList<string>();
		public LinkedList<string> M792ActionList=new LinkedList<string>();
		public LinkedList<string> M793ShellCommandList=new LinkedList<string>();
		public LinkedList<string> M794ShellCommandList=new LinkedList<string>();
		
		public  bool     WaitForRawDatabufferToClearOn407=false;


	    /// <summary>
	    /// getchar reads this as a 4096-byte ring. receivePointer2 is the read index and
	    /// receivePointer1 the write index; equal values mean empty.
	    /// </summary>
	    public byte[]    serialport1receivebuffer = new byte[4096];
        public int       receivePointer1       = 0;
        public int       receivePointer2       = 0;
        private int      lastRcvPointer        = 0;

        public int       lastcommand           = 0;
        /// <summary>
        /// Value of the last single-character command written by sendSingleCharacterCommand or
        /// sendZupZdn.
        /// </summary>
        public int       lastCommandSent       = 0;


		public int       instringFlag      = 0;
		
		public int       xmitIndicator     = 0;
		public int       rcvIndicator      = 0;
		public int       Button1PressedTimer  = 0;
		public int       Button2PressedTimer  = 0;
		public int       Button3PressedTimer  = 0;
		public int       Button4PressedTimer  = 0;

		public string    defaultCommPort   = "OFF";
		public string    defaultBaudRate   = "38400";
		public int       MaxNumberOfLinesToDisplay = 200;

		public int       binaryDownloadFlag = 0;

		
		//*******************************************************************************************
		//
		//   PC Hyperterminal interface support
		//
		//*******************************************************************************************
		
		public byte[] commandreceivebuffer = new byte[4096];
        public int    commandPointer1 = 0;
        public int    commandPointer2 = 0;
        /// <summary>
        /// Cleared by getchar when the ring is empty, and decremented once by each purgeToCR.
        /// </summary>
        public int    commandWaitingFlag = 0;
        private Button button3;
        private CheckBox CB0x01Delta_X_Y_ScaleFactor;
        private CheckBox CB0x02NotUsed;
        private CheckBox CB0x04AdjustedFeedRate;
        private CheckBox CB0x08Steps_NL;
        private CheckBox CB0x40FlowInfo;
        private CheckBox CB0x20FlowEinfo;
        private CheckBox CB0x80SendExtrusionInfo;
        private CheckBox CB0x10LookAhead;
        private CheckBox CBShowTransmitCharacters;
        private CheckBox CBShowRecieveCharacters;
        private CheckBox CBShowHex;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem COMToolStripMenuItem;
        private ToolStripMenuItem BAUDToolStripMenuItem;
        private ToolStripMenuItem TSMI_9600_Baud;
        private ToolStripMenuItem TSMI_19200_Baud;
        private ToolStripMenuItem TSMI_38400_Baud;
        private ToolStripMenuItem TSMI_115200_Baud;
        private ToolStripMenuItem applyToolStripMenuItem;
        private ToolStripMenuItem pINGToolStripMenuItem;
        private ToolStripMenuItem rEFRESHToolStripMenuItem;
        private Label LabelAckCounter;
        private CheckBox cb0x0200SaveCrashData;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        public Label labelAcknowledesReceviedSinceHardReset;
        public Label labelAcknowledesSentSinceHardReset;
        private Button button1;
        public CheckBox CBStripComments;
        public  CheckBox CBAddChecksum;
        public  CheckBox CBLogToFile;


        /// <summary>
        /// Partial received line carried across ticks until a CR or LF arrives.
        /// </summary>
        public string incomingstring = "";
		
		/// <summary>
		/// InitializeComponent must run first, because the next two calls rebuild and relabel menu
		/// items. AuxComport is still false here, so the main-port settings are loaded. Setting
		/// AuxComport later does not reload them; LoadCommSetting must be called again.
		/// </summary>
		public SerialCommTool()
		{
			InitializeComponent();
			loadAvailableSerialPorts();
			LoadCommSetting();
			ComWatchDogString += (char)14;  // single ASCII of 14 with no CR
        }


        public void ClearAllMessageList()
        {
            M0MessageList.Clear();
            M792ActionList.Clear();
            M793ShellCommandList.Clear();
            M794ShellCommandList.Clear();
        }
		//****************************************************************************
		//                         initializePort
		//******************************************************************************/
		
		public bool initializePort()
		{
            if (serialPort1.IsOpen)
                serialPort1.Close();
			serialPortOK = false;
			logBox1.addEventLogTD(serialPort1.PortName + " Disabled\n");
			
			try
			{
				if (serialPort1.IsOpen)
				{
					serialPort1.Close();
				}
				serialPort1.BaudRate = selectedBaudRate;
				serialPort1.PortName = selectedCOMPort;
				serialPort1.Open();
				
				serialPortOK = true;
				logBox1.addEventLog("Serial port " + serialPort1.PortName + " opened at " +serialPort1.BaudRate.ToString()+"\n");
                return true;
			}
			catch
			{
				serialPortOK = false;
				logBox1.addEventLogTD("Printer Serial Port " + serialPort1.PortName + " Failed to Open\n");
                return false;
			}
		}

		public void closeSerialPort()
		{

			if (serialPort1.IsOpen)
				serialPort1.Close();
			serialPortOK = false;
		}
		
		/// <summary>
		/// Drops the string silently while serialPortOK is false. After a write, it may append the
		/// string to the log file, lights the transmit arrow, and either shows hex at once or
		/// queues the text for timer1_Tick. A write exception shows a message box and clears
		/// serialPortOK and connected, so later writes are dropped until initializePort succeeds
		/// again.
		/// </summary>
		public void writeToSerialPort(string s)
		{
			if(!serialPortOK)  return;
			try // sending via a different thread means that COM port may close
				// anytime, so don't wait for confirmation of that status
			{
				if (serialPort1.IsOpen)
				{
					serialPort1.Write(s);

                    if (CBLogToFile.Checked)
                    {
                        if (DataLogFile != null)
                        {
                            if (DataLogFileIsOpen)
                            {
                                DataLogFile.Write(s);
                            }
                        }
                    }

                    // timer1_Tick counts this down while connected: the arrow turns lime on the
                    // next tick and gray three ticks later, about 1.5 s in all.
                    xmitIndicator = 4;
					// With hex on, the text goes straight to the raw view and is not queued for
					// timer1_Tick.
					if (ShowTextWithHex)
					{
						logBox1.SendRawData(s);
					}
					else if (logBox1.Visible & ShowSentcharacters)
					{
						SentDataToDisplay += s; // these will be picked up once every tick and displayed
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("errorWriting to Serial Port "+e.ToString());

				serialPortOK=false;
				connected=false;
			}
		}
        

        /// <summary>
        /// Writes each element separately with nothing between them, so { "G1", "X5" } goes out as
        /// "G1X5".
        /// </summary>
        public void writeToSerialPort(string[] s)
		{
			for(int i=0; i<s.Length; i++)
			{
				writeToSerialPort(s[i]);
			}
		}
		/// <summary>
		/// Each number is written as decimal text with no separator, so { 12, 34 } goes out as
		/// "1234".
		/// </summary>
		public void writeToSerialPort(int[] s)
		{
			for(int i=0; i<s.Length; i++)
			{
				writeToSerialPort(s[i].ToString());
			}
		}


        /// <summary>
        /// Kept empty because all reading is done by polling in SerialInputPreProcessor on the UI
        /// timer.
        /// </summary>
        public void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
		
		}
		//*******************************************************************************************
		//
		//                  Serial Processor
		//
		//*******************************************************************************************/
		private void timerSerialProcessor_Tick(object sender, EventArgs e)
		{
		    SerialInputPreProcessor();
		}

		/// <summary>
		/// Strips trailing LFs, adds the UTF-8 byte values together and appends "*", the decimal
		/// sum and an LF. For example, "abc\n" has the bytes 97+98+99=294 and becomes "abc*294\n".
		/// A trailing CR is not trimmed and is counted in the sum.
		/// </summary>
		public string checksummedString(string WorkString)
        {
        	int sum = 0;
        	string outString = WorkString.TrimEnd('\n');
        	byte[] asciiBytes = System.Text.Encoding.UTF8.GetBytes(outString);
        	foreach (byte b in asciiBytes)
        	{
            	sum += b;
        	}
        	outString = outString + "*" + sum + "\n";
        	return outString;
        }

        /// <summary>
        /// Does nothing on an auxiliary port. Each call sends at most one hot inject and then
        /// returns, even when acknowledgeCounter is high. Otherwise it sends at most one warm
        /// inject, and only while 10 or fewer lines are outstanding. Job lines and then file lines
        /// go out next, as many as fit below 10 outstanding, unless paused.
        /// </summary>
        public void CheckforMessagestoSend()
        {
            if (AuxComport)
                return;

            string WorkStringToSend;

            while (Main.main.HotInjectCommands.Count > 0)
            {
                // Hot injects are sent with a leading tab and a trailing LF, and they bump the
                // acknowledge counters like any other line.
                WorkStringToSend = "\t" + Main.main.HotInjectCommands.First.Value + "\n";
                Main.main.HotInjectCommands.RemoveFirst();
                WaitForAcknowledgeFlag = true;
                acknowledgeCounter++;
                acknowledgesSent++;

                if (CBAddChecksum.Checked)
                    WorkStringToSend = checksummedString(WorkStringToSend);

                writeToSerialPort(WorkStringToSend);
                return;
            }
            // Hot injects above bypass this limit. With 11 or more lines outstanding, nothing else
            // is sent this tick.
            if (acknowledgeCounter > 10) return;

            while (Main.main.WarmInjectCommands.Count > 0)
            {
                WorkStringToSend = Main.main.WarmInjectCommands.First.Value + "\n";
                Main.main.WarmInjectCommands.RemoveFirst();
                WaitForAcknowledgeFlag = true;
                acknowledgeCounter++;
                acknowledgesSent++;

                if (CBAddChecksum.Checked)
                    WorkStringToSend = checksummedString(WorkStringToSend);

                writeToSerialPort(WorkStringToSend);
                return;
            }

			if (PauseJobFlag == true ) 
				return;

			//================== NR JobString Printing ================
			while (JobString.Length > NextStringToSendIndex && acknowledgeCounter < 10)
			{
				string GcodeStringToSend = JobString[NextStringToSendIndex];
			    NextStringToSendIndex++;
			    // The division is done in float and truncated to a whole percent. For example,
			    // index 50 of JobStringLength 200 gives 0.25, which becomes 25.
			    float newVal = (int) (100f*(float) (NextStringToSendIndex/JobStringLength));
			    if(newVal!=ProgressBarPrintJobValue)
			    {
			        Main.main.ProgressBarPrintJob.Value = newVal;
			        ProgressBarPrintJobValue = newVal;
			    }
			    // The kill-job control is enabled only for jobs longer than two lines.
			    if(JobString.Length>2)
			        Main.main.toolKillJob.Enabled = true;
			    
				PrintingLineNumber++;
				
		        StripCommentsIfCheckedandSend (GcodeStringToSend);
			}
            // File streaming runs after the in-memory lines, in the same call, and only when
            // acknowledgeCounter is still below 10.
            if (PrintingFromFile)
            {
                // Without a reader, the file print is marked finished and streaming stops.
                if (BigJobStreamReader == null)
                {
                    Main.main.printPanel.PrintInProgress = false;
                    PrintingFromFile = false;
                    return;
                }

                //================== big File Send Loop ================
                while (acknowledgeCounter < 10)
                {
                    string GcodeStringToSend = BigJobStreamReader.ReadLine();
                    Main.main.toolKillJob.Enabled = true;
                    {
                        // At end of stream it returns but leaves PrintingFromFile set and the
                        // reader open, so later ticks read null again.
                        // HardResetPrinterCommunications is what clears the flag and closes the
                        // reader.
                        if (GcodeStringToSend == null)
                        {
                            return;
                        }

                    }
                    PrintingLineNumber++;
                    StripCommentsIfCheckedandSend(GcodeStringToSend);
                }
            }
		} // end checkfor Messages

		/// <summary>
		/// Sends 0x08 when the port is open and zeroes all acknowledge counts. It replaces the job
		/// with a single line and parks the index past it, so nothing more is sent. It then closes
		/// any file reader; the reader reference itself is kept.
		/// </summary>
		public	void HardResetPrinterCommunications()
		{
			if(serialPort1.IsOpen)
				writeToSerialPort("\x8"); 

			acknowledgesSent=0;
			acknowledgesReceived=0;
			WaitForAcknowledgeFlag = false;
			acknowledgeCounter = 0;
			WaitingForBootLoaderToRegisterBeforeStartingfirmwareUpdate = 0;
			PauseJobFlag  = false;
			JobString = "empty".Split(';');
			NextStringToSendIndex = 99999999;
			if(PrintingFromFile)
			{
				PrintingFromFile = false;
                if (BigJobStreamReader == null)
                    return;
				BigJobStreamReader.Close();
				
			}
		}

		/// <summary>
		/// True only while streaming from a file with fewer than 7 lines outstanding; otherwise
		/// false.
		/// </summary>
		public bool SerialPortIsRunningSLow()
		{
			if(PrintingFromFile)
			{
				if(acknowledgeCounter < 7)
					return(true);
			}

			return(false);
		}

		/// <summary>
		/// True while streaming from a file or while unsent lines remain in JobString.
		/// </summary>
		public bool PrintJobRunning()
		{
			if (PrintingFromFile)
				return(true);
			else if (JobString.Length > NextStringToSendIndex)
				return(true);
			else
				return(false);
		}

		/// <summary>
		/// M0, M792, M793 and M794 lines store their comment text, from the ';' onward, or an empty
		/// string when there is none. The line still goes out. For example, "M0 ;Insert part" adds
		/// ";Insert part" to M0MessageList. With stripping on, comments are then cut off; an LF is
		/// ensured and the line is sent.
		/// </summary>
		public void StripCommentsIfCheckedandSend(string GcodeStringToSend)
		{
			if(GcodeStringToSend.StartsWith("M"))
			{
			    int foundcomment = GcodeStringToSend.IndexOf(";");
			    string comment = "";
			    if(foundcomment > 0)
			        comment = GcodeStringToSend.Substring(GcodeStringToSend.IndexOf(";"));

			   if(GcodeStringToSend.StartsWith("M0"))
                {
                    M0MessageList.AddLast(comment);
                }
                if (GcodeStringToSend.StartsWith("M792"))
                {
                    M792ActionList.AddLast(comment);
                }
                if (GcodeStringToSend.StartsWith("M793"))
                {
                    M793ShellCommandList.AddLast(comment);
                }
                if (GcodeStringToSend.StartsWith("M794"))
                {
                    M794ShellCommandList.AddLast(comment);
                }
			} //end if M

			if (stripCommentsBeforeSendingCode)
			{
				// A whole-line comment is dropped here, so it costs no acknowledge.
				if (GcodeStringToSend.StartsWith(";"))
					return;
				// For example, "G1 X5 ;move" becomes "G1 X5 \n"; the space before the ';' is kept.
				if(GcodeStringToSend.IndexOf(";") > 0)
				{
					GcodeStringToSend = GcodeStringToSend.Substring(0,GcodeStringToSend.IndexOf(";"))+"\n";
				}
			}
			
			if (!(GcodeStringToSend.EndsWith("\n")))
				GcodeStringToSend += "\n";

			SendStringToPrinterDirect (GcodeStringToSend);
		}

		/// <summary>
		/// Adds the checksum if chosen, then writes. It raises the outstanding and sent counts
		/// whether or not writeToSerialPort actually wrote.
		/// </summary>
		public void SendStringToPrinterDirect(string stringToSend)
		{
            if (CBAddChecksum.Checked)
                stringToSend = checksummedString(stringToSend);

            writeToSerialPort(stringToSend);
            acknowledgeCounter++;
			acknowledgesSent++;
			WaitForAcknowledgeFlag = true;
		}
		//*******************************************************************************************
		//
		//
		//                  Serial Input Pre Processor
		//
		//
		//*******************************************************************************************/
		
		public void SerialInputPreProcessor()
		{
            // Returns before any sending when the port is closed, so the queues are left as they
            // are.
            if (!serialPort1.IsOpen) return;

			// Sending runs before reading, so ACKs read below only free slots for the next tick.
			CheckforMessagestoSend();

            String s = "";
			char[] ca;
            int numberOfBytes;
			try
			{
				numberOfBytes = serialPort1.BytesToRead;

				if(numberOfBytes < 1) 
					return;

				// ReadExisting decodes with the port's Encoding, which is ASCII by default, so
				// bytes above 127 come in as '?'.
				s = serialPort1.ReadExisting();
			}
			catch(Exception e)
			{
				logBox1.addErrorLog("Error with printer serial port " + e.ToString());
				return;
			}

			ca = s.ToCharArray();
			if(ca.Length == 0) return;

			rcvIndicator = 4;

			
            
			for(int i = 0; i < ca.Length; i++)
			{
				// On the main port, each control character handled here is consumed and never
				// added to the line text.
				if (AuxComport == false)
				{
				    if (ca[i] == Ascii_ACK)
				    {

				        WaitForAcknowledgeFlag = false;
				        acknowledgeCounter--;
				        acknowledgesReceived++;
				        // Clamps at 0, so an extra ACK, for example one after a hard reset, cannot
				        // make the count negative.
				        if (acknowledgeCounter < 0)
				            acknowledgeCounter = 0;
				        continue;
				    }
				    if (ca[i] == 0x01)
				    {
				        ContinueAfterPause?.Invoke();
				        continue;
				    }
				    if (ca[i] == 0x02)
				    {
				        PausedOnEndOfMove?.Invoke();
				        continue;
				    }
				    if (ca[i] == 0x03)
				    {
				        PausedOnEndOfLayer?.Invoke();
				        continue;
				    }
				    if (ca[i] == 0x04)
				    {
				        // The controller's 0x04 is answered with a single 0x07.
				        sendSingleCharacterCommand("init char sent  (0x7)", 7);
				        continue;
				    }
				    if (ca[i] == 0x07)
				    {
				        recievedPingReply();
				        continue;
				    }
				    if (ca[i] == 0x09)
				    {
				        Main.main.KillPrintJob();
				        logBox1.addErrorLog("received Remote Job Kill from motion controller 0x9\n");
				        continue;
				    }
				}

				// Every other character is kept, including the CR or LF that ends the line. For
				// example, "ok\r\n" is sent on as "ok\r" and then as a separate line holding just
				// "\n".
				incomingstring = incomingstring + ca[i];
				if(ca[i]==0x0a || ca[i]==0x0d)
				{
				    if (logBox1.Visible & ShowRecievedcharacters)
				        recievedDataToDisplay += incomingstring;


					if (AuxComport == true)
					{
                        if (CBLogToFile.Checked)
                        {
                            if (DataLogFileIsOpen)
                            {
                                DataLogFile.Write(incomingstring);
                            }
                        }
                        Main.main.HotInjectCommand(incomingstring);
						incomingstring = "";
					}
					else  // not AUX main printer port
					{
                        // With no print panel, the rest of this read is dropped and incomingstring
                        // is kept, so the next input adds to it.
                        if(Main.main.printPanel == null)
                            return;

                        Main.main.printPanel.ProcessZalnotraMessage(incomingstring);

                        incomingstring = "";
                    }// end not AUX port


				}
			}
		}
        public void recievedPingReply()
		{
			logBox1.addEventLogTD("Ping Reply recieved 0x7\n", System.Drawing.Color.Lime);
			pingReplyReceived = true;
		}

		//****************************************************************************
		//                         setButtonBackColor
		//
		// sets a button back color to dim gray or lime green
		// to update status display
		//
		//********************************************************/
		
		public void setButtonBackColor(Button ButtonToColor, char StatusCharacter )
		{
			if(StatusCharacter == '0')
			{
				ButtonToColor.BackColor = System.Drawing.Color.DimGray;
			}
			else
			{
				ButtonToColor.BackColor = System.Drawing.Color.Lime;
			}
		}
		
		//****************************************************************************
		//                         setLabelColor
		//
		// sets a label color to dim gray or lime green
		// to update status display
		//
		//********************************************************/
		
		public  void setLabelColor(Label labelToColor, char StatusCharacter )
		{
			if(StatusCharacter == '0')
			{
				labelToColor.ForeColor = System.Drawing.Color.DimGray;
			}
			else
			{
				labelToColor.ForeColor = System.Drawing.Color.Lime;
			}
		}
		/// <summary>
		/// The reverse of setLabelColor: '1' gives dim gray and any other character gives lime.
		/// </summary>
		public void setLabelColorInverted(Label labelToColor, char StatusCharacter )
		{
			if(StatusCharacter == '1')
			{
				labelToColor.ForeColor = System.Drawing.Color.DimGray;
			}
			else
			{
				labelToColor.ForeColor = System.Drawing.Color.Lime;
			}
		}

		
		
		//*******************************************************************************************
		//
		//                  getchar - serialPort2 input processor
		//
		//*******************************************************************************************/
		public byte getchar() 
		{
			byte data = 0x0a;
			if(receivePointer2 == receivePointer1) 
			{
				commandWaitingFlag = 0;
				return data; // return LF which causes timeout if 
			}
			data = serialport1receivebuffer[(receivePointer2)];
            receivePointer2++; receivePointer2%= 4096;
			return data;
		}
		//*******************************************************************************************
		//
		//                  Serial processor 1 timeout
		//
		//*******************************************************************************************/
		private void timer1_Tick(object sender, EventArgs e)
		{		
			if(connected == true)
			{
				ComWatchDog++;

				if(ComWatchDog > 120)
				{
					writeToSerialPort(ComWatchDogString);
					ComWatchDog = 0;
				}


				if(rcvIndicator > 0)
				{
                        rcvIndicator--;
				    
					if (rcvIndicator == 3)
						labelReceiveIndicator.ForeColor = Color.Lime;
					if (rcvIndicator == 0)
						labelReceiveIndicator.ForeColor = Color.DimGray;
				}



				if(xmitIndicator > 0)
				{
					xmitIndicator--;
					
						if (xmitIndicator == 3)
						labelTransmitIndicator.ForeColor = Color.Lime;
					if (xmitIndicator == 0)
						labelTransmitIndicator.ForeColor = Color.DimGray;
				}
			}

            if (receivePointer1 != lastRcvPointer)
            {
                if (this.Visible)
                {
                    lastRcvPointer = receivePointer1;
                }
            }






			
			// The outstanding-count label is rewritten only when the value changes.
			if(acknowledgeCounter != lastKnowacknowledgeCounter)
			{
			    LabelAckCounter.Text = ("" + acknowledgeCounter);
                lastKnowacknowledgeCounter = acknowledgeCounter;
			    
			    
			}

		    labelAcknowledesReceviedSinceHardReset.Text = ("" + acknowledgesReceived);
		    labelAcknowledesSentSinceHardReset.Text = ("" +acknowledgesSent);
			
			// A closed port clears connected and leaves any buffered display text waiting until
			// the port reopens.
			if(serialPort1.IsOpen == false)
			{
				connected = false;
				return;
			}
			
			// Buffered text is discarded even when showing is switched off, so it cannot build up.
			if(SentDataToDisplay.Length>0)
			{
				if(ShowSentcharacters)
				{
					logBox1.addColorText(SentDataToDisplay,Color.White);
					if(ShowTextWithHex)
					{
						logBox1.SendRawData(SentDataToDisplay);
					}
				}
				SentDataToDisplay = "";
			}

			if(recievedDataToDisplay.Length > 0)
			{
				if (ShowRecievedcharacters)
				{
					logBox1.addColorText(recievedDataToDisplay, Color.Red);
					if (ShowTextWithHex)
					{
						logBox1.RcvRawData(recievedDataToDisplay);
					}
				}
				recievedDataToDisplay = "";
			}
		}
		
		//*******************************************************************************************
		//
		//
		//                     Operational Buttons against Buffer
		//
		//
		//*******************************************************************************************/
		private void buttonTestPing_Click(object sender, EventArgs e)
		{
			sendPing();
		}

        /// <summary>
        /// Checks that the port is open, then writes one character with the given code; for
        /// example, 7 sends 0x07. The notification is logged even if writeToSerialPort drops the
        /// character because serialPortOK is false.
        /// </summary>
        public void sendSingleCharacterCommand(string NotificationString, int CharacterValue)
		{
			if (serialPort1.IsOpen == false)
			{
				logBox1.addErrorLog("SerialPort Not Open\n");
				return;
			}
			
			string outString = "";
			outString += (char)CharacterValue;
			writeToSerialPort(outString);
			logBox1.addEventLogTD(NotificationString+"\n");
			lastCommandSent = CharacterValue;
		}

		public  void sendPing()
		{
			pingReplyReceived = false;
			sendSingleCharacterCommand("Sending PING command 0x7",7);
		}
		public  void RequestStatisticsFromMotionController()
		{
			sendSingleCharacterCommand("Requesting Motion Statistics  (0x5)",5);
		}

		/// <summary>
		/// Same shape as sendSingleCharacterCommand; the character code is included in the log
		/// text.
		/// </summary>
		public  void sendZupZdn(int UpDownValue)
		{
		    if (serialPort1.IsOpen == false)
		    {
		        logBox1.addErrorLog("SerialPort Not Open\n");
		        return;
		    }

		    string outString = "";
		    outString += (char) UpDownValue;
		    writeToSerialPort(outString);
		    logBox1.addEventLogTD("Sending ZUpDown" + UpDownValue + "\n");
		    lastCommandSent = UpDownValue;
		}
		/// <summary>
		/// Reads bytes until an LF or an empty ring (which also returns LF), then marks one waiting
		/// command as used.
		/// </summary>
		public void purgeToCR()
	    {
   			byte data;
			for(data = getchar(); data != 0x0a; data = getchar())
			{

			}
			commandWaitingFlag--;
			
		}

		
		


        

        //*******************************************************************************************
		//
		//
		//                     Set Comm paramaters from controls
		//
		//
		//*************************************************************/
		private void buttonSetCommPorts_Click(object sender, EventArgs e)
		{
			initializePort();
            if (serialPort1.IsOpen)
            {
                System.Media.SystemSounds.Beep.Play();
                SaveCommSetting();
            }

            if (serialPort1.IsOpen == false )
                System.Media.SystemSounds.Exclamation.Play();

        }
		
		//**************************************************
		//
		//  Tool Tips
		//
		//
		//************************************************************/
		public void initializeToolTips(int ToolTipLanguage)
		{
		}
		
		public void initializeToolTips()
		{
		}
		
		public void initializeEnglishToolTips()
		{
		}

		public void initializeGermanToolTips()
		{
		}
		//*******************************************************************************************
		//
		//
		//                     Test Functions
		//
		//
        //*************************************************************/
        public static string dummystring = "1234123123123131313123";
 		public static int testcount = 0;
 		public static bool cr = true;

		/// <summary>
		/// Writes straight to the port with no checksum, newline or acknowledge accounting.
		/// </summary>
		public void 	SendCommand(string stringToSend)
		{
            writeToSerialPort(stringToSend);
		}

		private void CBShowTransmitCharacters_CheckedChanged(object sender, EventArgs e)
		{
			ShowSentcharacters = CBShowTransmitCharacters.Checked;
		}

		private void labelReceiveIndicator_Click(object sender, EventArgs e)
        {
		    logBox1.Rtb.Clear();
            logBox1.addColorText(versionMessage, System.Drawing.Color.Fuchsia);
        }

		private void CBShowRecieveCharacters_CheckedChanged(object sender, EventArgs e)
		{
			ShowRecievedcharacters = CBShowRecieveCharacters.Checked;
		}

		/// <summary>
		/// Shared handler for all nine bit check boxes; each checked box adds its bit and the total
		/// goes out as one M797 command. For example, 0x01, 0x10 and 0x200 checked gives
		/// 1+16+512=529, sent as "M797 S529". Bit 0x100 has no box.
		/// </summary>
		private void CB0x01Delta_X_Y_ScaleFactor_CheckedChanged(object sender, EventArgs e)
		{
			int setting = 0;
			if (CB0x01Delta_X_Y_ScaleFactor.Checked) setting += 0x01;
			if (CB0x02NotUsed.Checked) setting += 0x02;
			if (CB0x04AdjustedFeedRate.Checked) setting += 0x04;
			if (CB0x08Steps_NL.Checked) setting += 0x08;
			if (CB0x10LookAhead.Checked) setting += 0x10;
			if (CB0x20FlowEinfo.Checked) setting += 0x20;
			if (CB0x40FlowInfo.Checked) setting += 0x40;
			if (CB0x80SendExtrusionInfo.Checked) setting += 0x80;
            if (cb0x0200SaveCrashData.Checked) setting += 0x200;
			Main.main.HotInjectCommand("M797 S" + setting);
		}

		private void CBShowHex_CheckedChanged(object sender, EventArgs e)
		{
			ShowTextWithHex = CBShowHex.Checked;
		}

		private void logBox1_DoubleClick(object sender, EventArgs e)
		{
			logBox1.Clear();
		}

	    //********************************************************************
	    //            BAUD Rate Selection Handlers
	    //********************************************************************
        public void setBaudRate(int desiredBaudRate)
	    {
	        selectedBaudRate = desiredBaudRate;
	        BAUDToolStripMenuItem.Text = desiredBaudRate+"";
	    }

	    private void TSMI_1200_Baud_Click(object sender, EventArgs e)
	    {
	        setBaudRate(1200);
	    }

	    private void TSMI_4800_Baud_Click(object sender, EventArgs e)
	    {
           setBaudRate(4800);
	    }

	    private void TSMI_9600_Baud_Click(object sender, EventArgs e)
	    {
	        setBaudRate(9600);
		}

	    private void TSMI_19200_Baud_Click(object sender, EventArgs e)
	    {
	        setBaudRate(19200);
		}

	    private void TSMI_38400_Baud_Click(object sender, EventArgs e)
	    {
	        setBaudRate(38400);
		}

	    private void TSMI_115200_Baud_Click(object sender, EventArgs e)
	    {
	        setBaudRate(115200);
		}

	    /// <summary>
	    /// Menu item labelled "1200".
	    /// </summary>
	    private void toolStripMenuItem2_Click(object sender, EventArgs e)
	    {
            setBaudRate(1200);
        }

	    /// <summary>
	    /// Menu item labelled "2400".
	    /// </summary>
	    private void toolStripMenuItem3_Click(object sender, EventArgs e)
	    {
	        setBaudRate(2400);
		}

	
	    //********************************************************************
	    //            Serial Port Selection Handlers
	    //********************************************************************
        private void applyToolStripMenuItem_Click(object sender, EventArgs e)
	    {
	        Trace.WriteLine("Apply");
            initializePort();
            if (serialPort1.IsOpen)
            {
                System.Media.SystemSounds.Beep.Play();
                SaveCommSetting();
            }

            if (serialPort1.IsOpen == false)
                System.Media.SystemSounds.Exclamation.Play();
        }

        private void pINGToolStripMenuItem_Click(object sender, EventArgs e)
	    {
	        Trace.WriteLine("Ping");
            sendPing();
        }

	    public void loadAvailableSerialPorts(object sender, EventArgs e)
	    {
	        loadAvailableSerialPorts();
	    }
	    /// <summary>
	    /// Clears the COM drop-down, which also removes the designer's REFRESH item, and adds one
	    /// entry per port the system reports. Each entry uses comPortSelectionEventHandler.
	    /// </summary>
	    public void loadAvailableSerialPorts()
	    {
	        string[] portList = SerialPort.GetPortNames();

	        COMToolStripMenuItem.DropDownItems.Clear();
	        ToolStripMenuItem tsmi;
	        foreach (string port in portList)
	        {
	            tsmi = new ToolStripMenuItem(port, null, comPortSelectionEventHandler);
	            tsmi.Font = new Font("Times New Roman", 28, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
	            COMToolStripMenuItem.DropDownItems.Add(tsmi);
	        }
	    }

	    /// <summary>
	    /// Only records and shows the chosen name; Apply opens the port.
	    /// </summary>
	    public void comPortSelectionEventHandler(Object sender, EventArgs e)
        {
            selectedCOMPort = ((ToolStripMenuItem)sender).Text;
			COMToolStripMenuItem.Text = selectedCOMPort;
        }


        //**********************************************************************************
        //
        //             Save and Load Comm Ports
        //
        //**********************************************************************************

        public void SaveCommSetting()
        {
            if (AuxComport)
            {
                Properties.Settings.Default.AuxPrinterBaudRate = selectedBaudRate + "";
                Properties.Settings.Default.AuxComportName = selectedCOMPort;
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.PrinterBaudRate = selectedBaudRate + "";
                Properties.Settings.Default.ComportName = selectedCOMPort;
                Properties.Settings.Default.Save();
            }
        }


        private void LoadCommSetting(Object sender, EventArgs e)
        {
            LoadCommSetting();
        }

        /// <summary>
        /// A setting that is not a number throws here; the error is traced and selectedBaudRate and
        /// both menu labels stay unchanged. A null setting converts to 0.
        /// </summary>
        public void LoadCommSetting()
        {
            try
            {
                if (AuxComport)
                {
                    selectedBaudRate = Convert.ToInt32(Properties.Settings.Default.AuxPrinterBaudRate);
                    selectedCOMPort = Properties.Settings.Default.AuxComportName;
                }
                else
                {
                    selectedBaudRate = Convert.ToInt32(Properties.Settings.Default.PrinterBaudRate);
                    selectedCOMPort = Properties.Settings.Default.ComportName;
                }
                COMToolStripMenuItem.Text = selectedCOMPort;
                setBaudRate(selectedBaudRate);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
        }

        private void rEFRESHToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rescans the ports each time the COM menu is pressed, so newly attached ports show up.
        /// </summary>
        private void COMToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
					loadAvailableSerialPorts();
				}

        private void CBStripComments_CheckedChanged(object sender, EventArgs e)
        {
            {
                stripCommentsBeforeSendingCode = CBStripComments.Checked;
            }
        }

        private void labelTransmitIndicator_Click(object sender, EventArgs e)
        {
            RequestStatisticsFromMotionController();
        }

        private void button1_MouseClick(object sender, MouseEventArgs e)
        {
            sendSingleCharacterCommand("g", 7);
            System.Media.SystemSounds.Exclamation.Play();
        }

        private void TSMIPingAuxPort_Click(object sender, EventArgs e)
        {
            SendCommand("g\n");
            System.Media.SystemSounds.Exclamation.Play();
        }

        /// <summary>
        /// On the main port only, sends one ACK character and zeroes the sent and received totals.
        /// acknowledgeCounter is left as it is.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            char c = Ascii_ACK;
            string s = "";
            if (AuxComport == false)
            {
                s += c;
                writeToSerialPort(s);
                acknowledgesSent = 0;
                acknowledgesReceived = 0;
            }
        }

        /// <summary>
        /// Runs only while the Log box is checked. It closes any previous log writer, creates the
        /// folder if needed and rotates old logs. Because rotation moves any existing base file
        /// away, the writer then opens an empty base file.
        /// </summary>
        public void InitializeDataLogFile()
        {
            string lastFilePath = "C:\\ComLogFiles\\MainDataXmitLog";
            if (AuxComport == true)
                lastFilePath = "C:\\ComLogFiles\\AuxDataReceiveLog";

            if (CBLogToFile.Checked)
            {
                if (DataLogFile != null)
                {
                    DataLogFile.Close();
                    DataLogFile.Dispose();
                    DataLogFileIsOpen = false;
                }
                if (!Directory.Exists("C:\\ComLogFiles"))
                    Directory.CreateDirectory("C:\\ComLogFiles");

                RenameComLogFiles(lastFilePath);
                DataLogFile = new StreamWriter(lastFilePath,true);
                DataLogFileIsOpen = true;
            }
        }

        /// <summary>
        /// Shifts oldest first so each target name is free: 5 is deleted, 4 becomes 5, down to the
        /// base file becoming 1. This keeps the current file plus five older ones.
        /// </summary>
        public void RenameComLogFiles(string rootFileName)
        {
            if (System.IO.File.Exists(rootFileName + "5"))
                System.IO.File.Delete(rootFileName + "5");
            if (System.IO.File.Exists(rootFileName + "4"))
                System.IO.File.Move(rootFileName + "4",rootFileName +"5");
            if (System.IO.File.Exists(rootFileName + "3"))
                System.IO.File.Move(rootFileName + "3", rootFileName + "4");
            if (System.IO.File.Exists(rootFileName + "2"))
                System.IO.File.Move(rootFileName + "2", rootFileName + "3");
            if (System.IO.File.Exists(rootFileName + "1"))
                System.IO.File.Move(rootFileName + "1", rootFileName + "2");
            if (System.IO.File.Exists(rootFileName ))
                System.IO.File.Move(rootFileName, rootFileName+"1");
        }

        /// <summary>
        /// Unchecking does not close the file. Writes stop because writeToSerialPort and the
        /// receive path test CBLogToFile.Checked.
        /// </summary>
        private void CBLogToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (CBLogToFile.Checked)
            {
                InitializeDataLogFile();
            }
        }
    }

}
