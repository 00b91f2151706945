/*
 * Lets the user choose lock options, user slots, a manager combination and a master code, saves
 * and loads those choices as XML under the common documents folder, and sends them to a lock over
 * a serial port. A transmit starts in btnTransmit_Click, which opens the port, attaches
 * port_OnReceiveData, starts a 10-second timer and shows a modal ProgrammingLockInteraction
 * dialog. The receive handler parses the lock's power-up text on the serial thread. When the lock
 * sends CR LF '?', the handler detaches itself and queues ProgramTheLock on the form's thread.
 * ProgramTheLock builds each record, checksums and converts it to ASCII hex with
 * ConvertToAsciiValueByteArray, and sends it through port_SendCommand, which waits in Response for
 * an acknowledgement. The check box handlers enforce three rules: exactly one Disable option is
 * checked, the override implies user 9, and dual mode keeps at least one user checked.
 */
namespace JalviBex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Linq;
    using System.Text;
    using System.IO.Ports;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.IO;
    using JalviBex.Properties;

    //--------------------------------------------------------------------------------------------------------------
    // Description:  LanvoVo Setpu Software.  This program is used for programming the user codes for communication 
    //               with the LanvoVo Electronica Lock
    //--------------------------------------------------------------------------------------------------------------
    public partial class LanvoVoSetup : Form
    {
        #region Global Defines...
        //-------------------------------
        //-- Defined Variables/trings/types
        //-------------------------------
        private SerialPort m_serPort = new SerialPort();
        /// <summary>
        /// Port name that Open assigns to the serial port. When it is empty, transmitting stops
        /// with a message. It is set from Default.xml at load, from the Configuration menu, or from
        /// a loaded configuration file.
        /// </summary>
        private string m_strPort = "";
        /// <summary>
        /// Loop counter that SaveConfiguration and LoadConfiguration use while walking users 2 to
        /// 9. Neither method reads its value after its loop ends.
        /// </summary>
        private int m_nUser;
        /// <summary>
        /// Count of bytes collected so far into the receive buffer of the current Response call.
        /// Response resets it to zero at the start of each wait, so replies are never carried over
        /// from one command to the next.
        /// </summary>
        private int m_nCount;
        /// <summary>
        /// Set by port_OnReceiveData when the model characters in the power-up report do not match.
        /// While it is true, programming is not started. btnTransmit_Click clears it at the start
        /// of every attempt.
        /// </summary>
        private bool m_bWrongLock;
        /// <summary>
        /// Out value of the Mutex constructor. It is false when another process already holds the
        /// named mutex, and the Load handler then shows a message and exits.
        /// </summary>
        private bool m_bIsNew;
        // Held while the program runs; a local would be collected and release the mutex.
        private Mutex m_mtxRunningApplication;
        /// <summary>
        /// True only while the report request waits for its reply. Response then treats any
        /// received byte as success instead of looking for CR LF '?'. ProgramTheLock clears it
        /// before the combination records are sent.
        /// </summary>
        private bool m_bDoingReset;
        /// <summary>
        /// Keeps WorkerThread looping. It is set to true just before that thread starts.
        /// </summary>
        private bool m_bDoWork;
        /// <summary>
        /// Set by port_OnReceiveData when a '?' follows CR LF. It is reset at the start of each
        /// call and again after ProgramTheLock has been queued, so one '?' leads to one programming
        /// run.
        /// </summary>
        private bool m_bProgramLock;
        /// <summary>
        /// Success flag for the command currently being sent. port_SendCommand clears it before
        /// each write, Response sets it when the expected reply arrives, and port_SendCommand reads
        /// it afterwards to decide between true and false.
        /// </summary>
        private bool m_bLockProgrammedSuccess;
        /// <summary>
        /// While false, incoming bytes are parsed as the power-up report. ProgramTheLock sets it to
        /// true, which also ends WorkerThread. Response sets it back to false on a timeout, and
        /// btnTransmit_Click clears it for each new attempt.
        /// </summary>
        private bool m_bPowerupReportDone;
        /// <summary>
        /// Derived from the lock control word in the power-up report. When it is true,
        /// ProgramTheLock copies the same bit into the second configuration byte, so the lock keeps
        /// the setting it reported.
        /// </summary>
        private bool m_bEKeyIsBeingUsed;

        /// <summary>
        /// Fixed value placed at index 6 of the ten-byte configuration record.
        /// </summary>
        private byte m_byLockConfigurationErrorCount = 4;
        /// <summary>
        /// Left at its default of zero and placed at index 7 of the configuration record.
        /// </summary>
        private byte m_byByteUnused;
        /// <summary>
        /// Zero-valued slot that occupies the last index of every record.
        /// ConvertToAsciiValueByteArray overwrites it with the checksum. Because the checksum sum
        /// is taken over the whole array while this slot is still zero, the slot adds nothing to
        /// that sum.
        /// </summary>
        private byte m_byChecksumPlaceHolder;
        /// <summary>
        /// Length byte of the four-byte user enable record: length, user number, control word,
        /// checksum.
        /// </summary>
        private byte m_byLockComboCommandLength = 4;
        /// <summary>
        /// Command byte at index 1 of the configuration record.
        /// </summary>
        private byte m_byLockConfigurationCommand = 0x10;
        /// <summary>
        /// Command byte at index 1 of the report request record.
        /// </summary>
        private byte m_byRequestReportCommand = 0x11;
        /// <summary>
        /// Matches the ten elements of m_byLockConfigurationFullCommandString. Adding or removing a
        /// byte in that array also requires changing this value.
        /// </summary>
        private byte m_byLockConfigurationCommandLength = 10;
        /// <summary>
        /// Length of the eight-byte combination record: length, user number, five code bytes,
        /// checksum. Both the manager record and the master record use it.
        /// </summary>
        private byte m_byComboCommandLength = 8;
        /// <summary>
        /// Length of the three-byte report request: length, command, checksum.
        /// </summary>
        private byte m_byRequestReportCommandLength = 3;

        /// <summary>
        /// These three arrays each hold the last record built, already converted to ASCII hex.
        /// port_SendCommand writes whichever array matches the command type, so each array must be
        /// rebuilt before its command is sent.
        /// </summary>
        private byte[] m_byRequestReportCommandFullString;
        private byte[] m_byLockComboCommand;
        private byte[] m_byLockConfigurationFullCommandString;

        /// <summary>
        /// Created anew for each transmit and shown modally. Both the serial receive thread and the
        /// form's thread update its text through UpdateLabel.
        /// </summary>
        private ProgrammingLockInteraction frmMessageBox;

        /// <summary>
        /// Folder identifier passed to SHGetFolderPath. It is always combined with
        /// CSIDL_FLAG_CREATE.
        /// </summary>
        public const int CSIDL_COMMON_DOCUMENTS = 0x002e; // All Users\Documents
        public const int CSIDL_FLAG_CREATE = 0x8000;      // new for Win2K, or this in to force creation of folder


        /// <summary>
        /// Fills the StringBuilder with the folder path. Callers here do not check the returned
        /// status and use whatever text the buffer holds.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetFolderPath", SetLastError = true)]
        public static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, StringBuilder pszPath);

        #endregion  // Global Defines

        //--------------------------------------------------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------------------------------------------------
        public LanvoVoSetup()
        {
            // Only builds the controls. The default settings and the saved port are applied later,
            // in LanvoVoSetup_Load.
            this.InitializeComponent();
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Start program
        //
        //--------------------------------------------------------------------------------------------------------------
        private void LanvoVoSetup_Load(object sender, EventArgs e)
        {
            // The first argument asks for initial ownership of the named mutex, so this instance
            // holds the mutex for as long as the field keeps it alive. A second copy receives
            // m_bIsNew false.
            m_mtxRunningApplication = new Mutex(true, "JalviBex", out m_bIsNew);
            if (!m_bIsNew)
            {
                System.Windows.Forms.MessageBox.Show(Resources.strApplicationAlreadyRunning);
                // Asks the application to exit after the message. No return statement follows, so
                // the rest of this handler still runs.
                Application.Exit();
            }

            // Initialize the defaults                
            // Disable Opening Only
            chbxDisableOpeningOnly.Checked = true; // Default

            // Time Delay 
            numDelayPeriod.Enabled = false;    // Default
            // Both period fields start disabled because the Time Delay On box starts unchecked.
            // This matches what chbxTimeDelayOn_CheckedChanged does when that box is unchecked.
            numOpenPeriod.Enabled = false;     // Default

            // Silent Alarm
            chbxSilentAlarm.Checked = true;    // Default

            // Combination 6-9 digits long
            txtManager.MaxLength = 6;
            // MaxLength 6 matches the default and minimum value of numComboLength.
            // numComboLength_ValueChanged replaces both MaxLength and Text whenever the length
            // changes.
            txtManager.Text = Resources.strDefaultManagerCode;
            
            // Override Code - 8 digits
            txtControlCode.Text = Resources.strDefaultControlCode;
            
            // Restore the saved COM port from XML
            string strPath;
            // Capacity of 260 characters for the path that SHGetFolderPath writes.
            StringBuilder sb = new StringBuilder(260);

            // CSIDL_FLAG_CREATE makes the shell create the common documents folder if missing. The
            // LanvoVo subfolder is created only by SaveConfiguration.
            SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DOCUMENTS | CSIDL_FLAG_CREATE, IntPtr.Zero, 0, sb);
            // Same folder that SaveConfiguration creates and LoadConfiguration browses. Only the
            // file named Default.xml is read here.
            strPath = sb.ToString() + "\\LanvoVo";

            // Only the text of the first Comport element is used from Default.xml. The other
            // settings in that file are not applied at startup.
            if( File.Exists(strPath + "\\Default.xml") )
            {
                XmlDocument XmlDoc = new XmlDocument();
                // A null resolver stops the document from fetching external DTDs or entities while
                // it loads.
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(strPath + "\\Default.xml");
                XmlNodeList xnList = XmlDoc.GetElementsByTagName("Comport");
                if ((xnList != null) && (xnList.Count > 0))
                {
                    m_strPort = xnList[0].InnerText;
                }
            }

            // intialize the tooltips
            InitializeTooltips();
        }// LanvoVoSetup_Load

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Saves the combination and lock setting
        //
        //--------------------------------------------------------------------------------------------------------------
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Same action as File > Save in the menu.
            SaveConfiguration();
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Loads the user combos
        //
        //--------------------------------------------------------------------------------------------------------------
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Same action as File > Load in the menu.
            LoadConfiguration();
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Transmits the program from the combos screen and lock configuration to the lock 
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void btnTransmit_Click(object sender, EventArgs e)
        {
            // Any exception during setup or from the dialog shows one generic message. The finally
            // block always detaches the receive handler and hides the dialog.
            try
            {
                // Cleared so the receive handler parses the power-up report of this attempt, and
                // a wrong lock reported in an earlier attempt does not stop this one.
                m_bPowerupReportDone = false;
                m_bWrongLock = false;
                // An empty port name stops the transmit. The finally block still removes the
                // handler, and removing a delegate that was never added leaves the event
                // unchanged.
                if (m_strPort.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(Resources.strMsgSelectCOMPort);
                    return;
                }

                // Open closes and reconfigures the port and discards any pending input before data
                // is expected.
                if (!m_serPort.IsOpen)
                {
                    if (!Open())
                    {
                        return;
                    }
                }

                // Subscribed for each transmit; port_OnReceiveData removes it again when the lock
                // reports '?', and the finally below when the dialog closes before that.
                m_serPort.DataReceived += new SerialDataReceivedEventHandler(this.port_OnReceiveData);

                // The first label asks the user to press 0 on the lock's keypad. The lock's reply
                // drives port_OnReceiveData.
                frmMessageBox = new ProgrammingLockInteraction();
                frmMessageBox.UpdateLabel(Resources.strPress0onKeypad, Resources.strTo, Resources.strStartTransmission, Color.DodgerBlue);

                // The thread spins until ProgramTheLock sets m_bPowerupReportDone. If the dialog
                // is cancelled, it is aborted below.
                Thread oThread = new Thread(new ThreadStart(this.WorkerThread));
                m_bDoWork = true;
                oThread.Start();
                // If no report bytes arrive within 10000 ms, timer1_Tick shows a communication
                // problem. port_OnReceiveData disables the timer once more than one byte is
                // waiting.
                timer1.Interval = 10000;
                timer1.Enabled = true;
                // Blocks here while the lock is programmed.
                DialogResult nResult = frmMessageBox.ShowDialog();
                
                // On Cancel, the port is closed and the spinning thread is aborted. Any other
                // dialog result goes straight to the finally block.
                if (nResult == DialogResult.Cancel)
                {
                    m_serPort.Close();
                    oThread.Abort();
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(Resources.strProblemWithTransmit);
            }
            finally
            {
                // The handler may already be gone, because port_OnReceiveData removes it on seeing
                // '?'. Removing it twice does no harm.
                m_serPort.DataReceived -= new SerialDataReceivedEventHandler(this.port_OnReceiveData);
                if (frmMessageBox != null)
                {
                    // The dialog is only hidden here. A new one is created on the next transmit.
                    frmMessageBox.Hide();
                }
            }

        }// btnTransmit_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Closes the program
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void btnQuit_Click(object sender, EventArgs e)
        {
            // Ends the application, the same way the File > Quit menu item does.
            Application.Exit();
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Select all users.  Sets all the check boxes checked
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Each assignment raises that box's CheckedChanged event. The handlers for users 3 to
            // 9 act only when a box becomes unchecked, and the handler for user 2 only ever
            // checks, so checking all eight causes no further changes.
            chbxUser2.Checked = true;
            chbxUser3.Checked = true;
            chbxUser4.Checked = true;
            chbxUser5.Checked = true;
            chbxUser6.Checked = true;
            chbxUser7.Checked = true;
            chbxUser8.Checked = true;
            chbxUser9.Checked = true;

        }// btnSelectAll_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Disables All Access during Time Delay.  Opening is allowed during Manager and Master Code use
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxDisableAllAccess_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps exactly one of the two Disable boxes checked. For example, when All Access is
            // checked, Opening Only is unchecked. Its handler then sets All Access to true, which
            // it already is, so no further event fires and the cycle stops.
            if (chbxDisableAllAccess.Checked)
            {
                chbxDisableOpeningOnly.Checked = false;
            }
            else
            {
                chbxDisableOpeningOnly.Checked = true;
            }

        }// chbxDisableAllAccess_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Disables Opening Only during Time Delay.  Opening is not allowed during Manager and Master Code use.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxDisableOpeningOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the All Access handler. Unchecking Opening Only by hand checks All Access,
            // so the two boxes can never both be clear.
            if (chbxDisableOpeningOnly.Checked)
            {
                chbxDisableAllAccess.Checked = false;
            }
            else
            {
                chbxDisableAllAccess.Checked = true;
            }

        }// chbxDisableOpeningOnly_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Override Time Delay and Open Window During Time Delay.  User 9 to be programmed into
        //               lock requires it to be active during this event.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxTimeDelayOverride_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the override forces user 9 on. Unchecking the override leaves user 9 as it
            // is. The user 9 handler clears the override when user 9 is unchecked, so the override
            // is never on without user 9.
            if (chbxTimeDelayOverride.Checked)
            {
                chbxUser9.Checked = true;
            }

        }// chbxTimeDelayOverride_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 2.  User must be programmed when Dual is enabled.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser2_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking. In dual mode with users 3 to 9 all clear, an
            // attempt to uncheck user 2 immediately checks it again. That event reaches this
            // handler once more and finds the box already checked.
            if (chbxDualMode.Checked)
            {
                if (!chbxUser3.Checked && !chbxUser4.Checked && !chbxUser5.Checked && !chbxUser6.Checked && !chbxUser7.Checked &&
                    !chbxUser8.Checked && !chbxUser9.Checked)
                {
                    chbxUser2.Checked = true;
                }
            }

        }// chbxUser2_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 3.  User 2 is checked when Dual is enabled and no other user is selected.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser3_CheckedChanged(object sender, EventArgs e)
        {
            // Example: dual mode is on and only user 5 is checked. If the user unchecks 5, no user
            // remains, so user 2 is checked to keep one user in dual mode. Checking a box, or
            // unchecking it outside dual mode, does nothing.
            if (!chbxUser3.Checked)
            {
                if ((chbxDualMode.Checked))
                {
                    if (!chbxUser2.Checked && !chbxUser4.Checked && !chbxUser5.Checked && !chbxUser6.Checked && !chbxUser7.Checked &&
                        !chbxUser8.Checked && !chbxUser9.Checked)
                    {
                        chbxUser2.Checked = true;
                    }
                }
            }

        }// chbxUser3_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 4.  User 2 is checked when Dual is enabled and no other user is selected.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser4_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the user 3 handler. The list of other boxes tested leaves out user 4
            // itself and includes user 2.
            if (!chbxUser4.Checked)
            {
                if ((chbxDualMode.Checked))
                {
                    if (!chbxUser2.Checked && !chbxUser3.Checked && !chbxUser5.Checked && !chbxUser6.Checked && !chbxUser7.Checked &&
                        !chbxUser8.Checked && !chbxUser9.Checked)
                    {
                        chbxUser2.Checked = true;
                    }
                }
            }

        }// chbxUser4_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 5.  User 2 is checked when Dual is enabled and no other user is selected.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser5_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when user 5 becomes unchecked in dual mode and no other user box is
            // checked.
            if (!chbxUser5.Checked)
            {
                if ((chbxDualMode.Checked))
                {
                    if (!chbxUser2.Checked && !chbxUser3.Checked && !chbxUser4.Checked && !chbxUser6.Checked && !chbxUser7.Checked &&
                        !chbxUser8.Checked && !chbxUser9.Checked)
                    {
                        chbxUser2.Checked = true;
                    }
                }
            }

        }// chbxUser5_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 6.  User 2 is checked when Dual is enabled and no other user is selected.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser6_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when user 6 becomes unchecked in dual mode and no other user box is
            // checked.
            if (!chbxUser6.Checked)
            {
                if ((chbxDualMode.Checked))
                {
                    if (!chbxUser2.Checked && !chbxUser3.Checked && !chbxUser4.Checked && !chbxUser5.Checked && !chbxUser7.Checked &&
                        !chbxUser8.Checked && !chbxUser9.Checked)
                    {
                        chbxUser2.Checked = true;
                    }
                }
            }

        }// chbxUser6_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 7.  User 2 is checked when Dual is enabled and no other user is selected.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser7_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when user 7 becomes unchecked in dual mode and no other user box is
            // checked.
            if (!chbxUser7.Checked)
            {
                if ((chbxDualMode.Checked))
                {
                    if (!chbxUser2.Checked && !chbxUser3.Checked && !chbxUser4.Checked && !chbxUser5.Checked && !chbxUser6.Checked &&
                        !chbxUser8.Checked && !chbxUser9.Checked)
                    {
                        chbxUser2.Checked = true;
                    }
                }
            }

        }// chbxUser7_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 8.  User 2 is checked when Dual is enabled and no other user is selected.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser8_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when user 8 becomes unchecked in dual mode and no other user box is
            // checked.
            if (!chbxUser8.Checked)
            {
                if ((chbxDualMode.Checked))
                {
                    if (!chbxUser2.Checked && !chbxUser3.Checked && !chbxUser4.Checked && !chbxUser5.Checked && !chbxUser6.Checked &&
                        !chbxUser7.Checked && !chbxUser9.Checked)
                    {
                        chbxUser2.Checked = true;
                    }
                }
            }

        }// chbxUser8_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  User 9 is the Time Delay Override and Open Window During Time Delay.  Unchecking it turns off
        //               the override.  User 2 is checked when Dual is enabled and no other user is selected.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxUser9_CheckedChanged(object sender, EventArgs e)
        {
            // The override is cleared first, whether or not dual mode is on. The override handler
            // does nothing on unchecking, so this step causes no further changes before the dual
            // mode test.
            if (!chbxUser9.Checked)
            {
                chbxTimeDelayOverride.Checked = false;
                if ((chbxDualMode.Checked))
                {
                    if (!chbxUser2.Checked && !chbxUser3.Checked && !chbxUser4.Checked && !chbxUser5.Checked && !chbxUser6.Checked &&
                        !chbxUser7.Checked && !chbxUser8.Checked)
                    {
                        chbxUser2.Checked = true;
                    }
                }
            }
        }// chbxUser9_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Determines if Dual is enabled and at least user 2 is checked.  
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxDualMode_CheckedChanged(object sender, EventArgs e)
        {
            // Only turning dual mode on has an effect. The loop stops at the first checked user
            // from 2 to 9. If none is found, user 2 is checked. Turning dual mode off changes no
            // user boxes.
            if (chbxDualMode.Checked)
            {
                bool bUserChecked = false;
                for (int nCount = 2; nCount <= 9; nCount++)
                {
                    switch (nCount)
                    {
                        case 2:
                            if (chbxUser2.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                        case 3:
                            if (chbxUser3.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                        case 4:
                            if (chbxUser4.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                        case 5:
                            if (chbxUser5.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                        case 6:
                            if (chbxUser6.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                        case 7:
                            if (chbxUser7.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                        case 8:
                            if (chbxUser8.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                        case 9:
                            if (chbxUser9.Checked)
                            {
                                bUserChecked = true;
                            }
                            break;
                    }
                    if (bUserChecked)
                    {
                        break;
                    }
                }

                if (!bUserChecked)
                {
                    chbxUser2.Checked = true;
                }
            }

        }// chbxDualMode_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Control Code box digit verification
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void txtControlCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits and backspace (character code 8). Setting Handled discards every
            // other key. ProgramTheLock later requires exactly 8 characters in this box.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }

        }// txtControlCode_KeyPress

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Manager Combo box digit verification
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void txtManager_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit and backspace filter as the control code box. ProgramTheLock requires the
            // manager text length to equal numComboLength.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }

        }// txtManager_KeyPress

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Combination Length Changed.  
        //               When the combinationj length changes the manager text box is reset to a default code.
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
         private void numComboLength_ValueChanged(object sender, EventArgs e)
        {
            // When the combo length changes manager code must change
            txtManager.MaxLength = (int)numComboLength.Value;
            // The control's range is 6 to 9, so Substring stays within this nine-digit string. For
            // example, length 7 gives "1234567".
            string strDefaultCode = "123456789";
            txtManager.Text = strDefaultCode.Substring(0, (int)numComboLength.Value);

        }// numComboLength_ValueChanged

        //--------------------------------------------------------------------------------------------------------------
         // Description:  Open RS232 Port
         //
         // Parameters:   none
         //
         // Returns:      none
         //
         //--------------------------------------------------------------------------------------------------------------
        private bool Open()
        {
            // Returns true when the port is open and drained. It returns false after showing a
            // message when the port name is invalid, the port is busy, or opening fails in some
            // other way.
            bool bReturn;
            try
            {
                if (m_serPort.IsOpen)
                {
                    m_serPort.Close();
                }
                // Uses the current m_strPort, so a port picked from the menu takes effect the next
                // time the port is opened.
                m_serPort.PortName = m_strPort;
                // 1200 baud, 8 data bits, no parity, one stop bit, no handshake. DTR and RTS are
                // raised.
                m_serPort.BaudRate = 1200;
                m_serPort.ReadTimeout = 250;
                m_serPort.DataBits = 8;
                m_serPort.Handshake = Handshake.None;
                m_serPort.Parity = Parity.None;
                m_serPort.DtrEnable = true;
                m_serPort.RtsEnable = true;
                m_serPort.StopBits = StopBits.One;
                // A threshold of 1 raises DataReceived as soon as any byte arrives. This is why
                // port_OnReceiveData first checks BytesToRead.
                m_serPort.ReceivedBytesThreshold = 1;
                m_serPort.Open();
                // Pending input is discarded and then read out until a read returns nothing. Only
                // data that arrives after this point reaches the report parser.
                m_serPort.DiscardInBuffer();

                String sTemp;
                do
                {
                    sTemp = m_serPort.ReadExisting();
                } while (sTemp.Length > 0);

                bReturn = true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(Resources.strCouldNotOpenCOMPort);
                bReturn = false;
            }

            return bReturn;
        }// Open

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Communication routine
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void port_OnReceiveData(object sender, SerialDataReceivedEventArgs e)
        {
            //--- Power up report is sent back in ASCII format.  Example: <CR><LF>SN 30/1-2063
            // Const   Description                                                              Byte count
            // <CR>    Carriage Return 0D                                                           1
            // <LF>    Line Feed 0A                                                                 1
            // SN      ACSII letters SN.                                                            2
            // Space   Space 20                                                                     1
            // 3       Model Number 3 - Tall Steel Version or 5 - 2000 Max Gun Safe Version         1
            // 0       Always ACSII 0                                                               1
            // /       Slash                                                                        1
            // 1       Firmware Number can be any value from 0 to 9 not counting 255                1
            // -       Dash                                                                         1
            // 2063    Four digit serial number. Not limited to 2063.  Can be HEX value             4
            // <CR>    Carriage Return 0D                                                           1
            // <LF>    Line Feed 0A                                                                 1
            // >       Constant                                                                     1
            // @       Constant                                                                     1
            // FF      Low lock control word                                                        2
            // FF      High lock control word                                                       2
            //
            // Total Length                                                                        21
            // 
            // Example Lock Bytes:  
            //                                                                 0D0A 534E 2033 302F 312D 3230 3633 0D0A 3E40 FFFF <---- Test 1
            //                                                                 0D0A 534E 2033 302F 312D 3230 3633 0D0A 3E40 D7FF
            //                                               0D0A 534E 2033 302F 312D320D0A3D 3A47 3940                         <--- SmartKey

            int j = 0;
            // nReturn counts the CR LF pairs found during this call. j is the next free index in
            // byLockControlWord, which grows one byte at a time.
            int nReturn = 0;
            byte[] byLockControlWord = new byte[0];

            // Reset on every call, so only a '?' seen in this call can start programming.
            m_bProgramLock = false;

            // The report is parsed only until ProgramTheLock has begun. After that, replies are
            // read by Response instead of here.
            if (!m_bPowerupReportDone)
            {
                if (!m_serPort.IsOpen)
                {
                    if (!Open())
                    {
                        return;
                    }
                }

                // One byte or fewer waiting returns early. The next DataReceived event calls this
                // method again with more data.
                if (m_serPort.BytesToRead <= 1)  // No need to respond if there is nothing there other than CR
                {
                    return;
                }

                // Data has arrived, so the 10-second no-response alarm started by
                // btnTransmit_Click is stopped.
                timer1.Enabled = false;
                // Reads until the buffer is empty, or until the break on '?' further down.
                while (m_serPort.BytesToRead != 0)
                {
                    int nValue = m_serPort.ReadByte();
                    // Bytes are kept only after the third CR LF pair of this call, up to the next
                    // CR. The byte right after each CR LF is already consumed as nStartCode below,
                    // so it is never kept.
                    if (nReturn == 3)  // Get starting at last line feed
                    {
                        if (nValue != (int)LockResponseBytes.CarriageReturn)  // 0x0D <Carriage Return> is end character
                        {
                            // Get Lock control word
                            Array.Resize(ref byLockControlWord, byLockControlWord.Length + 1);
                            byLockControlWord[j] = Convert.ToByte(nValue);
                            j++;
                        }
                    }

                    // A CR triggers extra reads: one for the LF, then one for the start code.
                    // Those bytes are consumed here and not seen again by the outer loop.
                    if (nValue == (int)LockResponseBytes.CarriageReturn)  // 0x0D <Carriage Return>
                    {
                        int nfound = m_serPort.ReadByte();
                        if (nfound == (int)LockResponseBytes.LineFeed)  // 0x0A <Line Feed>
                        {
                            nReturn++;
                            int nStartCode = m_serPort.ReadByte();  // Start code

                            // The S, N and space characters are checked in turn. If any of them
                            // does not match, the checks stop without raising an error. The model
                            // characters are checked only after all three match.
                            if (nStartCode == (int)LockResponseBytes.SerialNumberCharacterS)  // 0x53 <S>
                            {
                                nfound = m_serPort.ReadByte(); // 0x4E <N>
                                if (nfound == (int)LockResponseBytes.SerialNumberCharacterN)
                                {
                                    int nSpace = m_serPort.ReadByte();  // 0x20 <Space>
                                    if (nSpace == (int)LockResponseBytes.Space)
                                    {
                                        int nModelNumber = m_serPort.ReadByte();
                                        // A first model character other than the expected one, or
                                        // a wrong second character, marks the wrong lock and
                                        // returns. Programming cannot start until the next
                                        // transmit clears m_bWrongLock.
                                        if (nModelNumber == (int)LockResponseBytes.FirstCharacterOfFamilyCode)  // Model 3
                                        {
                                            nModelNumber = m_serPort.ReadByte();  // 0x30 ASCII '0'
                                            if (nModelNumber != (int)LockResponseBytes.SecondCharacterOfFamilyCode)
                                            {
                                                frmMessageBox.UpdateLabel(Resources.strThisIs, Resources.strNot, Resources.strAnLanvoVoLock, Color.Red);
                                                m_bWrongLock = true;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            frmMessageBox.UpdateLabel(Resources.strThisIs, Resources.strNot, Resources.strAnLanvoVoLock, Color.Red);
                                            m_bWrongLock = true;
                                            return;
                                        }
                                    }
                                }
                            }

                            // A '?' right after CR LF means the lock is ready to be programmed.
                            // The handler detaches so that the acknowledgements for the records go
                            // to Response and are not parsed as report text.
                            if (nStartCode == (int)LockResponseBytes.QuestionMark)  // 0x3F '?'
                            {
                                // Start programming the lock
                                m_bProgramLock = true;
                                m_serPort.DataReceived -= new SerialDataReceivedEventHandler(this.port_OnReceiveData);
                                break;
                            }
                        }
                    }
                }
            }

            // Runs only after a '?' in this call, and only if the model check did not fail earlier
            // in the same attempt.
            if (m_bProgramLock && !m_bWrongLock)
            {
                // Cleared before the control word is examined, so a value from an earlier transmit
                // cannot carry over.
                m_bEKeyIsBeingUsed = false;

                // More than two collected bytes are needed. The last two are taken as ASCII hex
                // digits: for example "D7" parses to the byte 0xD7. That byte is masked with the
                // EKey bit, and the flag is set only if that bit is present.
                if (byLockControlWord.Length > 2)
                {
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    string sTransmitString = encoding.GetString(byLockControlWord, byLockControlWord.Length - 2, 2);
                    // The collected array is reused for the parsed byte. Index 0 holds it, and the
                    // remaining bytes stay zero.
                    Array.Clear(byLockControlWord, 0, byLockControlWord.Length);
                    byLockControlWord[0] = byte.Parse(sTransmitString.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    byLockControlWord[0] &= (byte)ConfigurationBits.EKeyIsBeingUsed;
                    if (byLockControlWord[0] == (byte)ConfigurationBits.EKeyIsBeingUsed)
                    {
                        m_bEKeyIsBeingUsed = true;
                    }
                }
                frmMessageBox.UpdateLabel(Resources.strLockIs, Resources.strBeing, Resources.strProgrammed, Color.DodgerBlue);
                // The controls and dialogs that ProgramTheLock uses belong to the form's thread.
                this.BeginInvoke(new MethodInvoker(this.ProgramTheLock));
                // Cleared so that a later call does not queue ProgramTheLock again without a new
                // '?'.
                m_bProgramLock = false;
            }

        }// port_OnReceiveData

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Working thread for timer
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void WorkerThread()
        {
            // Busy loop with no sleep. It returns as soon as m_bPowerupReportDone becomes true. If
            // m_bDoWork becomes false first, it ends without waiting.
            while (m_bDoWork)
            {
                if (m_bPowerupReportDone)
                {
                    return;
                }
            }
        }// WorkerThread

         //--------------------------------------------------------------------------------------------------------------
         // Description:  Start the transmit to lock which includes Combos, Lock Configuration and Request report.
         //
         // Parameters:   none
         //
         // Returns:      none
         //
         //--------------------------------------------------------------------------------------------------------------
        private void ProgramTheLock()
        {
            // Sends the manager (user 1), users 2-9, the master (user 0), the configuration and
            // the report request in that order, each waiting for its acknowledgement. The first
            // failure stops the sequence and leaves the remaining records unsent. port_OnReceiveData
            // hands it to the form's thread, which it keeps busy until the sequence ends.
            frmMessageBox.UpdateLabel(Resources.strCommunications, Resources.strHave, Resources.strBegun, Color.DodgerBlue);

            // Setting this stops report parsing in port_OnReceiveData and lets WorkerThread
            // return.
            m_bPowerupReportDone = true;
            // Cleared so that the combination and configuration replies must end in CR LF '?' to
            // count as success.
            m_bDoingReset = false;

            // Define variables
            bool bSendData;
            byte[] byManagerCode;
            string strManagerCode;
            int nComboLength;
            // Value between 6 and 9, from the numeric control's range.
            nComboLength = (int)numComboLength.Value;  // 6-9
            int nOpenPeriod;
            int nDelayPeriod;
            byte byUserComboCommand;
            byte byOpenPeriod;
            byte byDelayPeriod;
            byte byLockConfigurationPolarity;
            byte byLockConfigureManagerCodeLength;
            byte byByteOneLockConfiguration;
            byte[] byControlCode;
            string strControlCode;

            // Ensure that the manager combination is of the right length
            strManagerCode = txtManager.Text;
            // The check runs before any record is sent, so a wrong length sends nothing. The
            // return happens before the try, so the finally block that closes the port does not
            // run on this path.
            if (strManagerCode.Length != nComboLength)
            {
                System.Windows.Forms.MessageBox.Show(Resources.strManagerComboLength);
                return;
            }

            // Error checking to ensure the control code is of right length
            if (txtControlCode.Text.Length != 8)
            {
                System.Windows.Forms.MessageBox.Show(Resources.strIncorrectControlCodeLength);
                return;
            }

            try
            {
                // User 1. Manager
                int nUser = 1;
                // Convert.ToByte of the decimal string gives the number itself. User 1 becomes the
                // byte 0x01, not the ASCII character '1'.
                byUserComboCommand = Convert.ToByte(nUser.ToString());
                // Worked example: manager "123456" becomes "555123456" after the first pad, then
                // "7555123456" after the second. Reading those ten digits as hex gives the bytes
                // 0x75 0x55 0x12 0x34 0x56.
                strManagerCode = strManagerCode.PadLeft(9, '5');
                // First character of combo must be 7
                strManagerCode = strManagerCode.PadLeft(10, '7');
                // A ten-digit string always yields exactly five bytes, so indexes 0-4 below are in
                // range.
                byManagerCode = HexStringToByteArray(strManagerCode);
                // Eight bytes: length, user number, five code bytes, checksum slot.
                m_byLockComboCommand = new byte[] { m_byComboCommandLength, byUserComboCommand, byManagerCode[0], byManagerCode[1],
                    byManagerCode[2], byManagerCode[3], byManagerCode[4], m_byChecksumPlaceHolder };
                // Fills the checksum at the last index and returns the record as ASCII hex text.
                // This doubles its size, so the eight bytes become sixteen.
                m_byLockComboCommand = ConvertToAsciiValueByteArray(this.m_byLockComboCommand, this.m_byLockComboCommand.Length - 1);
                bSendData = port_SendCommand(CommandType.Lock_Combo_Command);
                if (!bSendData)
                {
                    return;
                }

                // Users 2-9
                for (nUser = 2; nUser <= 9; nUser++)
                {
                    byUserComboCommand = Convert.ToByte(nUser.ToString());
                    // Starts from the cleared value and adds either the enabled bits or the
                    // not-enabled bits, depending on the user's check box.
                    byte byUserControlWord = (byte)ClearByte.InitializeByte;
                    switch (nUser)
                    {
                        case 2:
                            if (chbxUser2.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                        case 3:
                            if (chbxUser3.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                        case 4:
                            if (chbxUser4.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                        case 5:
                            if (chbxUser5.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                        case 6:
                            if (chbxUser6.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                        case 7:
                            if (chbxUser7.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                        case 8:
                            if (chbxUser8.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                        case 9:
                            if (chbxUser9.Checked)
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserEnabled;
                            }
                            else
                            {
                                byUserControlWord |= (byte)UserEnabledOrNot.UserNotEnabled;
                            }
                            break;
                    }

                    // Four-byte record: length, user number, control word, checksum slot. Each
                    // user from 2 to 9 is sent whether or not its box is checked.
                    this.m_byLockComboCommand = new byte[] { m_byLockComboCommandLength, byUserComboCommand, byUserControlWord,
                    m_byChecksumPlaceHolder };
                    m_byLockComboCommand = ConvertToAsciiValueByteArray(this.m_byLockComboCommand, this.m_byLockComboCommand.Length - 1);
                    bSendData = port_SendCommand(CommandType.Lock_Combo_Command);
                    if (!bSendData)
                    {
                        return;
                    }
                }

                // Master
                int nMaster = 0;
                // The master record uses user number 0.
                byUserComboCommand = Convert.ToByte(nMaster.ToString());
                strControlCode = txtControlCode.Text;
                // Pad to 9 digits with 5
                strControlCode = strControlCode.PadLeft(9, '5');
                // First character of combo must be 7
                strControlCode = strControlCode.PadLeft(10, '7');
                // An 8-digit code gets one '5' and then a '7'. For example, "12345678" becomes
                // "7512345678", which gives the bytes 0x75 0x12 0x34 0x56 0x78.
                byControlCode = HexStringToByteArray(strControlCode);
                this.m_byLockComboCommand = new byte[] { m_byComboCommandLength, byUserComboCommand, byControlCode[0], byControlCode[1],
                    byControlCode[2], byControlCode[3], byControlCode[4], m_byChecksumPlaceHolder };
                m_byLockComboCommand = ConvertToAsciiValueByteArray(this.m_byLockComboCommand, this.m_byLockComboCommand.Length - 1);
                bSendData = port_SendCommand(CommandType.Lock_Combo_Command);
                if (!bSendData)
                {
                    return;
                }

                // Lock Configuration Command
                nOpenPeriod = 0;
                nDelayPeriod = 0;
                if (chbxTimeDelayOn.Checked)
                {
                    // Period are valid
                    nDelayPeriod = (int)numDelayPeriod.Value;
                    nOpenPeriod = (int)numOpenPeriod.Value;
                }
                // Round-tripping through a string keeps the numeric value. For example, 15 becomes
                // the byte 0x0F.
                byOpenPeriod = Convert.ToByte(nOpenPeriod.ToString());
                byDelayPeriod = Convert.ToByte(nDelayPeriod.ToString());

                // Lock Configurations Polarity
                byLockConfigurationPolarity = (byte)ClearByte.InitializeByte;
                if (chbxTimeDelayOverride.Checked)  // Override Time Delay and Open Window During Time Delay
                {
                    byLockConfigurationPolarity |= (byte)ModeBits.TimeDelayOverride;
                }
                if (chbxDualMode.Checked)
                {
                    byLockConfigurationPolarity |= (byte)ModeBits.DualMode;
                }
                if (chbxSilentAlarm.Checked)
                {
                    byLockConfigurationPolarity |= (byte)ModeBits.SilentAlarm;
                }
                // The combination length, 6 to 9, is sent as its numeric byte value.
                byLockConfigureManagerCodeLength = Convert.ToByte(nComboLength.ToString());

                // Byte 2 Configuration
                byByteOneLockConfiguration = (byte)ConfigurationBits.PreSetupModeEnded;

                if (chbxDisableAllAccess.Checked)
                {
                    byByteOneLockConfiguration |= (byte)ConfigurationBits.DisableInputDenyAccess;
                }
                if (chbxControlCodeCapability.Checked)
                {
                    byByteOneLockConfiguration |= (byte)ConfigurationBits.ControlCodeCapability;
                }
                if (m_bEKeyIsBeingUsed)
                {
                    // Bypass combination changing by E key when it is present
                    byByteOneLockConfiguration |= (byte)ConfigurationBits.EKeyIsBeingUsed;
                }

                // Byte order: length, command, open period, delay period, mode bits, code length,
                // error count, unused byte, second configuration byte, checksum slot.
                this.m_byLockConfigurationFullCommandString = new byte[] { m_byLockConfigurationCommandLength,
                    m_byLockConfigurationCommand, byOpenPeriod, byDelayPeriod, byLockConfigurationPolarity,
                    byLockConfigureManagerCodeLength, m_byLockConfigurationErrorCount, m_byByteUnused, byByteOneLockConfiguration,
                    m_byChecksumPlaceHolder };

                m_byLockConfigurationFullCommandString = ConvertToAsciiValueByteArray(
                    this.m_byLockConfigurationFullCommandString, this.m_byLockConfigurationFullCommandString.Length - 1);
                bSendData = port_SendCommand(CommandType.Lock_Configuration_Command);
                if (!bSendData)
                {
                    return;
                }

                // Request Report Command, <Cr>, <Line Feed>, 0x3F | <CR> | <LF> | ? Request new report from lock
                this.m_byRequestReportCommandFullString = new byte[] { m_byRequestReportCommandLength, m_byRequestReportCommand,
                    m_byChecksumPlaceHolder };

                m_byRequestReportCommandFullString = ConvertToAsciiValueByteArray(this.m_byRequestReportCommandFullString,
                    this.m_byRequestReportCommandFullString.Length - 1);
                bSendData = port_SendCommand(CommandType.Request_Report_Command);
                if (!bSendData)
                {
                    return;
                }

                // Reached only if every record was acknowledged.
                frmMessageBox.UpdateLabel("", Resources.strLockHasBeenProgrammed, "", Color.DodgerBlue);
            }
            catch (Exception err)
            {
                // Exceptions rethrown by HexStringToByteArray or port_SendCommand end up here
                // after those methods have shown their own message.
                System.Windows.Forms.MessageBox.Show("Error. " + err.Message);
            }
            finally
            {
                // The port is closed on every outcome once the try has started. The next transmit
                // reopens it through Open.
                m_serPort.Close();
            }

        }// ProgramTheLock

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Checksum
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private byte CalculateChecksum(byte[] byByteArrayToCalculateChecksumOn)
        {
            try
            {
                // Starts from the initialization constant and adds every byte modulo 256. It then
                // applies XOR 0xFF and adds 1, which negates the sum. For example, a sum of 0x30
                // gives 0xCF and then 0xD0, and 0x30 + 0xD0 wraps to 0. The constant plus all
                // bytes plus the checksum is therefore 0 modulo 256.
                byte byChecksumReturned = (byte)ChecksumCalculationBytes.CRC_Initialization;

                for (int i = 0; i < byByteArrayToCalculateChecksumOn.Length; i++)
                {
                    byChecksumReturned = (byte)(byChecksumReturned + byByteArrayToCalculateChecksumOn[i]);
                }
                byChecksumReturned = (byte)(byChecksumReturned ^ 0xFF);
                byChecksumReturned = (byte)(byChecksumReturned + 1);

                return byChecksumReturned;
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
                return 0;
            }
        }// CalculateChecksum

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Converts to Hex
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private string ByteArrayToHexString(byte[] byByteArrayToConvert)
        {
            try
            {
                // Returns a string with the byte array converted to hex
                StringBuilder builder = new StringBuilder(byByteArrayToConvert.Length * 3);
                // Each byte becomes two hex digits, padded with a leading zero. For example, 0x0A
                // becomes "0A". The whole string is upper-cased at the end.
                foreach (byte data in byByteArrayToConvert)
                {
                    builder.Append(Convert.ToString(data, 16).PadLeft(2, '0'));
                }
                return builder.ToString().ToUpper();
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
                return null;
            }
        }// ByteArrayToHexString

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Convert strings from hex to bytes
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private byte[] HexStringToByteArray(string strStringToConvert)
        {
            // Spaces are removed, then each pair of characters becomes one byte. An odd length
            // makes the last Substring call throw. Callers here always pass an even length: ten
            // digits, or ASCII hex text, which has two characters per code.
            try
            {
                // Ensure the string is clean of whitespace first (since there's no graceful way to handle such unwanted chars)
                strStringToConvert = strStringToConvert.Replace(" ", "");
                // Create byte array (size is half the length of the string)
                byte[] hexAsBytes = new byte[strStringToConvert.Length / 2];
                for (int index = 0; index < strStringToConvert.Length; index += 2)
                {
                    // Put it in the array and move to the next one
                    hexAsBytes[index / 2] = Convert.ToByte(strStringToConvert.Substring(index, 2), 16);
                }

                // Return it
                return hexAsBytes;
            }
            catch (Exception err)
            {
                // Shows the message and then rethrows, so the caller's catch also runs.
                System.Windows.Forms.MessageBox.Show(err.Message); throw err;
            }
        }// HexStringToByteArray

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Send command to Lock
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private bool port_SendCommand(CommandType ctCommand)
        {
            try
            {
                // The call blocks while Response waits for up to 2.5 seconds, so the wait cursor
                // is shown until the finally block restores it.
                Cursor.Current = Cursors.WaitCursor;

                // The port may have been closed by a Cancel or by an earlier ProgramTheLock, so it
                // is reopened here when needed.
                if (!m_serPort.IsOpen)
                {
                    bool bOpen = Open();
                    if (bOpen == false)
                    {
                        System.Windows.Forms.MessageBox.Show(Resources.strMsgErrorOpeningPort);
                        return false;
                    }
                }

                switch (ctCommand)
                {
                    // Handle the commands
                    case CommandType.Request_Report_Command:
                        // Each case follows the same steps: clear the success flag, write the
                        // prepared array, wait in Response, and return false with a message if no
                        // acknowledgement arrived.
                        m_bLockProgrammedSuccess = false;
                        m_serPort.Write(this.m_byRequestReportCommandFullString, 0, this.m_byRequestReportCommandFullString.Length);
                        // Set after the write, so that the reply to this request is accepted
                        // without the CR LF '?' ending.
                        this.m_bDoingReset = true;
                        Response();
                        if (!this.m_bLockProgrammedSuccess)
                        {
                            System.Windows.Forms.MessageBox.Show(Resources.strMsgReportNotSent);
                            return false;
                        }
                        break;

                    case CommandType.Lock_Combo_Command:
                        m_bLockProgrammedSuccess = false;
                        m_serPort.Write(this.m_byLockComboCommand, 0, this.m_byLockComboCommand.Length);
                        Response();
                        if (!this.m_bLockProgrammedSuccess)
                        {
                            System.Windows.Forms.MessageBox.Show(Resources.strMsgUserRecordNotSent);
                            return false;
                        }
                        break;

                    case CommandType.Lock_Configuration_Command:
                        m_bLockProgrammedSuccess = false;
                        m_serPort.Write(this.m_byLockConfigurationFullCommandString, 0, this.m_byLockConfigurationFullCommandString.Length);
                        Response();
                        if (!this.m_bLockProgrammedSuccess)
                        {
                            System.Windows.Forms.MessageBox.Show(Resources.strMsgLockConfigurationNotSent);
                            return false;
                        }
                        break;

                    default:
                        // CommandType values without a case here cause a message and a false
                        // result.
                        System.Windows.Forms.MessageBox.Show(Resources.strMsgCommandNotImplemented);
                        return false;
                }

                return true;
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message); throw err;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }// port_SendCommand


        //--------------------------------------------------------------------------------------------------------------
        // Description:  Comm response 
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void Response()
        {
            try
            {
                byte[] byLockProgrammedCommandBytes;
                int nStartTime, n, nCurrentTime;
                // Timeout of 2500 ms, measured with Environment.TickCount.
                UInt32 uTimeout = 2500;	// 2.5 second timer

                nStartTime = System.Environment.TickCount;
                // Fresh 2048-byte buffer on each call. Bytes are appended at m_nCount.
                byLockProgrammedCommandBytes = new byte[2048];
                m_nCount = 0;

                // Wait for the lock's response
                while (!m_bLockProgrammedSuccess)
                {
                    // Reads only what is already waiting, then tests the tail of the buffer.
                    n = m_serPort.BytesToRead;
                    if (n > 0)
                    {
                        n = m_serPort.Read(byLockProgrammedCommandBytes, m_nCount, n);
                        m_nCount += n;

                        // When the report is requested, the first chunk of data of any content
                        // ends the wait as a success.
                        if (m_bDoingReset)
                        {
                            m_bLockProgrammedSuccess = true;
                            break;
                        }
                        else
                        {
                            // Otherwise, the last three bytes received must be CR, LF and '?'. The
                            // test looks only at the end of the buffer after each read.
                            if ((m_nCount > 2) && ((byLockProgrammedCommandBytes[m_nCount - 3] == (byte)LockResponseBytes.CarriageReturn) &&
                                (byLockProgrammedCommandBytes[m_nCount - 2] == (byte)LockResponseBytes.LineFeed) &&
                                (byLockProgrammedCommandBytes[m_nCount - 1] == (byte)LockResponseBytes.QuestionMark)))
                            {
                                m_bLockProgrammedSuccess = true;
                                break;
                            }
                        }
                    }

                    nCurrentTime = System.Environment.TickCount;
                    // The unsigned difference stays correct when TickCount wraps. For example,
                    // start 2147483000 and current -2147483000 give 1296 ms.
                    UInt32 uElapsed = (uint)(nCurrentTime - nStartTime);
                    if (uElapsed > uTimeout)
                    {
                        // Code will break here while debugging
                        m_bPowerupReportDone = false;
                        frmMessageBox.UpdateLabel("", Resources.strLockHasNotBeenProgrammed, "", Color.DodgerBlue);
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are shown but not rethrown. The success flag stays false, so the caller
                // treats the command as failed.
                System.Windows.Forms.MessageBox.Show(err.Message);
            }

        }// Response

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Lets User Select the COM Port
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void menuConfiguration_Click(object sender, EventArgs e)
        {
            // strPort holds the port read from Default.xml. It is read only when no port has been
            // chosen yet in this session.
            string strPort = "";
            bool bPortFound = false;

            // Closing the port makes any new selection apply the next time Open is called.
            m_serPort.Close();

            if (m_strPort.Length == 0)
            {
                // Restore XML saved port
                string strPath;
                StringBuilder sb = new StringBuilder(260);

                SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DOCUMENTS | CSIDL_FLAG_CREATE, IntPtr.Zero, 0, sb);
                strPath = sb.ToString() + "\\LanvoVo";

                if (File.Exists(strPath + "\\Default.xml"))
                {
                    XmlDocument XmlDoc = new XmlDocument();
                    XmlDoc.XmlResolver = null;
                    XmlDoc.Load(strPath + "\\Default.xml");
                    XmlNodeList xnList = XmlDoc.GetElementsByTagName("Comport");
                    if ((xnList != null) && (xnList.Count > 0))
                    {
                        strPort = xnList[0].InnerText;
                    }
                }
            }

            // Dynamically add the COM ports 
            foreach (string strNewPort in SerialPort.GetPortNames())
            {
                // A port name is added only if no existing menu item has the same text. Repeated
                // opening of the menu adds no duplicates, and names that are no longer reported
                // stay in the list.
                foreach (ToolStripItem menuitem in this.menuConfiguration.DropDownItems)
                {
                    if (menuitem.Text.CompareTo(strNewPort) == 0)
                    {
                        bPortFound = true;
                        break;
                    }
                    else
                    {
                        bPortFound = false;
                    }
                }
                if (bPortFound == false)
                {
                    ToolStripItem item = this.menuConfiguration.DropDownItems.Add(strNewPort);
                    // Each item added here is wired to SubItem_Click, which records the choice in
                    // m_strPort.
                    item.Click += new EventHandler(SubItem_Click);
                }
            }

            // Mark the previously selected and the new selection
            int nCOMPosition = 0;
            // The item matching m_strPort is checked. Otherwise, the item matching the saved name
            // is checked and adopted. Example: m_strPort is empty and Default.xml says COM3, so
            // COM3 is checked and m_strPort becomes "COM3".
            foreach (ToolStripItem menuitem in this.menuConfiguration.DropDownItems)
            {
                ((ToolStripMenuItem)this.menuConfiguration.DropDownItems[nCOMPosition]).Checked = false;
                if (menuitem.Text.CompareTo(this.m_strPort) == 0)
                {
                    ((ToolStripMenuItem)this.menuConfiguration.DropDownItems[nCOMPosition]).Checked = true;
                }
                else if (menuitem.Text.CompareTo(strPort) == 0)
                {
                    ((ToolStripMenuItem)this.menuConfiguration.DropDownItems[nCOMPosition]).Checked = true;
                    this.m_strPort = menuitem.Text;
                }
                nCOMPosition++;
            }
        }// menuConfiguration_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Submenu for menuConfiguration_Click
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void SubItem_Click(object sender, EventArgs e)
        {
            // Mark the selected submenu and unmark the others
            int i = 0;
            // The clicked item's text becomes the port name. The loop then leaves that one item
            // checked.
            this.m_strPort = ((ToolStripItem)sender).Text;

            foreach (ToolStripItem menuitem in this.menuConfiguration.DropDownItems)
            {
                if (menuitem.Text.CompareTo(this.m_strPort) == 0)
                {
                    ((ToolStripMenuItem)this.menuConfiguration.DropDownItems[i]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)this.menuConfiguration.DropDownItems[i]).Checked = false;
                }
                i++;
            }
        }// SubItem_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Time Delay On
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void chbxTimeDelayOn_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables the period controls. Their values are saved either way, but
            // ProgramTheLock sends zero periods while this box is unchecked.
            if (chbxTimeDelayOn.Checked)
            {
                numDelayPeriod.Enabled = true;
                numOpenPeriod.Enabled = true;
            }
            else
            {
                numDelayPeriod.Enabled = false;
                numOpenPeriod.Enabled = false;
            }

        }// chbxTimeDelayOn_CheckedChanged

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Save Configurations that include the Users and lock settings
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void SaveConfiguration()
        {
            // Open XML file
            string strPath;
            StringBuilder sb = new StringBuilder(260);

            SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DOCUMENTS | CSIDL_FLAG_CREATE, IntPtr.Zero, 0, sb);
            strPath = sb.ToString() + "\\LanvoVo";

            // The folder is created before the dialog opens, so InitialDirectory points to an
            // existing folder.
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }

            saveFileDialog1.InitialDirectory = strPath;
            saveFileDialog1.Filter = "Configuration files (*.xml)|*.xml";
            // Keeping the suggested name writes Default.xml. The Load handler and the
            // Configuration menu read the port from that file.
            saveFileDialog1.FileName = "Default";

            // Get the file name
            string strFileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strFileName = saveFileDialog1.FileName;
            }
            else
            {
                return;
            }

            // A null encoding makes the writer use UTF-8. Formatting is left at its default, so no
            // whitespace nodes are written. LoadConfiguration's fixed sequence of Read calls
            // depends on that.
            XmlTextWriter Writer = new XmlTextWriter(strFileName, null);
            Writer.WriteStartDocument();
            Writer.WriteComment("This is configuration file for LanvoVo");
            // Element order: Product, Configuration (Disable, Control, Comport), Mode (Dual,
            // SilentAlarm, Override), TimeDelay (DelayOn, Delay, Window), Combos (ControlCode,
            // Length, Manager, User2 to User9). LoadConfiguration reads in exactly this order.
            Writer.WriteStartElement("Settings");

            // Product
            Writer.WriteStartElement("Product");
            Writer.WriteStartElement("Name");
            Writer.WriteString("LG-Audit");
            Writer.WriteEndElement();
            Writer.WriteEndElement();

            // Configuration
            Writer.WriteStartElement("Configuration");
            
            // Stays empty only if neither Disable box is checked. The paired handlers keep one of
            // them checked.
            string strDisable = "";
            if (chbxDisableAllAccess.Checked)
            {
                strDisable = "ACCESS";
            }
            else if (chbxDisableOpeningOnly.Checked)
            {
                strDisable = "OPENING";
            }
            Writer.WriteStartElement("Disable");
            Writer.WriteString(strDisable);
            Writer.WriteEndElement();
            
            Writer.WriteStartElement("Control");
            string strControlCodeCapability = "";
            if (chbxControlCodeCapability.Checked)
            {
                strControlCodeCapability = "EXTENDED";
            }
            else
            {
                strControlCodeCapability = "NORMAL";
            }
            Writer.WriteString(strControlCodeCapability);
            Writer.WriteEndElement();

            Writer.WriteStartElement("Comport");
            Writer.WriteString(m_strPort);
            Writer.WriteEndElement();
            
            Writer.WriteEndElement();

            // Mode
            Writer.WriteStartElement("Mode");
            // Each mode is written as "ON" or "OFF". LoadConfiguration treats any value other than
            // "OFF" as on.
            string strMode = "OFF";
            if (chbxDualMode.Checked)
            {
                strMode = "ON";
            }
            Writer.WriteStartElement("Dual");
            Writer.WriteString(strMode);
            Writer.WriteEndElement();

            strMode = "OFF";
            if (chbxSilentAlarm.Checked)
            {
                strMode = "ON";
            }
            Writer.WriteStartElement("SilentAlarm");
            Writer.WriteString(strMode);
            Writer.WriteEndElement();

            strMode = "OFF";
            if (chbxTimeDelayOverride.Checked)
            {
                strMode = "ON";
            }
            Writer.WriteStartElement("Override");
            Writer.WriteString(strMode);
            Writer.WriteEndElement();

            Writer.WriteEndElement();

            // Time Delay
            Writer.WriteStartElement("TimeDelay");
            Writer.WriteStartElement("DelayOn");
            // Written as "true" or "false". LoadConfiguration checks for "true" exactly.
            string strPeriods = "false";
            if (chbxTimeDelayOn.Checked)
            {
                strPeriods = "true";
            }
            Writer.WriteString(strPeriods);
            Writer.WriteEndElement();

            Writer.WriteStartElement("Delay");
            // Both periods are saved even when Time Delay On is unchecked.
            string strDelay = numDelayPeriod.Value.ToString();
            Writer.WriteString(strDelay);
            Writer.WriteEndElement();

            Writer.WriteStartElement("Window");
            string strWindow = numOpenPeriod.Value.ToString();
            Writer.WriteString(strWindow);
            Writer.WriteEndElement();

            Writer.WriteEndElement();

            // Combos
            Writer.WriteStartElement("Combos");
            Writer.WriteStartElement("ControlCode");
            // Written as typed, with no length check. ProgramTheLock enforces the 8-digit length
            // only at transmit time.
            string strCC = txtControlCode.Text;
            Writer.WriteString(strCC);
            Writer.WriteEndElement();

            Writer.WriteStartElement("Length");
            string strLength = numComboLength.Value.ToString();
            Writer.WriteString(strLength);
            Writer.WriteEndElement();

            Writer.WriteStartElement("Manager");
            string strComboValue = txtManager.Text;
            Writer.WriteString(strComboValue);
            Writer.WriteEndElement();

            // User elements and Par of checked or not checked
            for (m_nUser = 2; m_nUser <= 9; m_nUser++)
            {
                String strIndex = "User" + m_nUser.ToString();
                Writer.WriteStartElement(strIndex);
                // "8" marks an unchecked user and "C" a checked one. LoadConfiguration tests only
                // for "C", so any other value loads as unchecked.
                strIndex = "8";
                switch (m_nUser)
                {
                    case 2:
                        if (chbxUser2.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                    case 3:
                        if (chbxUser3.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                    case 4:
                        if (chbxUser4.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                    case 5:
                        if (chbxUser5.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                    case 6:
                        if (chbxUser6.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                    case 7:
                        if (chbxUser7.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                    case 8:
                        if (chbxUser8.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                    case 9:
                        if (chbxUser9.Checked)
                        {
                            strIndex = "C";
                        }
                        break;
                }
                Writer.WriteString(strIndex);
                Writer.WriteEndElement();
            }
            // Closes Combos. WriteEndDocument then closes Settings, and Close flushes the file.
            Writer.WriteFullEndElement();

            Writer.WriteEndDocument();
            Writer.Close();
        }// SaveConfiguration

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Loads the Configurations that include the Users and lock settings
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void LoadConfiguration()
        {
            string strPath;
            StringBuilder sb = new StringBuilder(260);

            SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DOCUMENTS | CSIDL_FLAG_CREATE, IntPtr.Zero, 0, sb);
            strPath = sb.ToString() + "\\LanvoVo";

            // If the folder is missing, no configuration has ever been saved, so the method stops
            // before showing the dialog.
            if (!Directory.Exists(strPath))
            {
                System.Windows.Forms.MessageBox.Show(Resources.strMsgNoConfigurationsSaved);
                return;
            }

            openFileDialog1.InitialDirectory = strPath;
            openFileDialog1.Filter = "Configuration files (*.xml)|*.xml";
            // The name is cleared so that an earlier choice is not offered again.
            openFileDialog1.FileName = "";

            // Get the file name
            string strFileName;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strFileName = openFileDialog1.FileName;
            }
            else
            {
                return;
            }

            // Turn off all check boxes so user additions over time are up-to-date
            chbxUser2.Checked = false;
            // Users are cleared first because the loop below only ever checks boxes and never
            // unchecks them. With dual mode still on, clearing the last one checks user 2 again
            // through the user handlers; it is cleared after the loop unless the file checks it.
            chbxUser3.Checked = false;
            chbxUser4.Checked = false;
            chbxUser5.Checked = false;
            chbxUser6.Checked = false;
            chbxUser7.Checked = false;
            chbxUser8.Checked = false;
            chbxUser9.Checked = false;

            // The resolver is set to null, as for the XmlDocument in the Load handler. Nodes are
            // read in the exact order SaveConfiguration writes them.
            XmlTextReader Reader = new XmlTextReader(strFileName);
            Reader.XmlResolver = null;
            // Only the four section elements are acted on. Each case reads a fixed number of
            // nodes: for example, Configuration is followed by Read onto the Disable element and
            // Read onto its text. Whitespace between elements would shift this pattern.
            while (Reader.Read())
            {
                XmlNodeType Type = Reader.NodeType;
                if (Type == XmlNodeType.Element)
                {
                    string strName = Reader.Name;
                    switch (strName)
                    {
                        case "Configuration":
                            Reader.Read();  // <Disable>
                            Reader.Read();
                            string strValue = Reader.Value;
                            // Any value other than "OPENING", including an empty one, loads as
                            // Disable All Access.
                            if (strValue.CompareTo("OPENING") == 0)
                            {
                                chbxDisableOpeningOnly.Checked = true;
                                chbxDisableAllAccess.Checked = false;
                            }
                            else
                            {
                                chbxDisableOpeningOnly.Checked = false;
                                chbxDisableAllAccess.Checked = true;
                            }

                            Reader.Read();  // </Disable>
                            Reader.Read();  // <Control>
                            Reader.Read();
                            strValue = Reader.Value;
                            // Cleared first so that any value other than "EXTENDED" loads as
                            // unchecked.
                            chbxControlCodeCapability.Checked = false;
                            if (strValue.CompareTo("EXTENDED") == 0)
                            {
                                chbxControlCodeCapability.Checked = true;
                            }

                            Reader.Read();  // </Control>
                            Reader.Read();  // <Comport>
                            Reader.Read();
                            strValue = Reader.Value;
                            // COM ports menu control
                            int COMPosition = 0;
                            // Only menu items that already exist can be marked. m_strPort takes
                            // the saved name even if no item matches, for example when the
                            // Configuration menu has not been opened yet.
                            foreach (ToolStripItem menuitem in this.menuConfiguration.DropDownItems)
                            {
                                if (menuitem.Text.CompareTo(strValue) == 0)
                                {
                                    ((ToolStripMenuItem)this.menuConfiguration.DropDownItems[COMPosition]).Checked = true;
                                }
                                else
                                {
                                    ((ToolStripMenuItem)this.menuConfiguration.DropDownItems[COMPosition]).Checked = false;
                                }
                                COMPosition++;
                            }
                            this.m_strPort = strValue;
                            break;
                            
                        case "Mode":
                            Reader.Read();  // <Dual>
                            Reader.Read();
                            strValue = Reader.Value;
                            // Turning dual mode on while all users are cleared checks user 2
                            // through the dual mode handler. The Combos section decides user 2
                            // afterwards.
                            if (strValue.CompareTo("OFF") == 0)
                            {
                                chbxDualMode.Checked = false;
                            }
                            else
                            {
                                chbxDualMode.Checked = true;
                            }

                            Reader.Read();  // </Dual>
                            Reader.Read();  // <SilentAlarm>
                            Reader.Read();
                            strValue = Reader.Value;
                            if (strValue.CompareTo("OFF") == 0)
                            {
                                chbxSilentAlarm.Checked = false;
                            }
                            else
                            {
                                chbxSilentAlarm.Checked = true;
                            }

                            Reader.Read();  // </SilentAlarm>
                            Reader.Read();  // <Override>
                            Reader.Read();
                            strValue = Reader.Value;
                            // "ON" checks the override, which in turn checks user 9 through its
                            // handler. The Combos loop only checks boxes, so user 9 stays checked
                            // even if the file has "8" for it.
                            if (strValue.CompareTo("OFF") == 0)
                            {
                                chbxTimeDelayOverride.Checked = false;
                            }
                            else
                            {
                                chbxTimeDelayOverride.Checked = true;
                            }
                            break;

                        case "TimeDelay":
                            Reader.Read();  // <DelayOn>
                            Reader.Read();
                            strValue = Reader.Value;
                            if (strValue.CompareTo("true") == 0)
                            {
                                chbxTimeDelayOn.Checked = true;
                            }
                            else
                            {
                                chbxTimeDelayOn.Checked = false;
                            }

                            Reader.Read();  // </DelayOn>
                            Reader.Read();  // <Delay>
                            Reader.Read();
                            strValue = Reader.Value;
                            // int.Parse throws on text that is not a number. The numeric control
                            // throws on values outside 1 to 99. Nothing in this method catches
                            // either exception.
                            numDelayPeriod.Value = int.Parse(strValue);

                            Reader.Read();  // </Delay>
                            Reader.Read();  // <Window>
                            Reader.Read();
                            strValue = Reader.Value;
                            // Valid range 1 to 19, the numeric control's limits.
                            numOpenPeriod.Value = int.Parse(strValue);
                            break;

                        case "Combos":
                            Reader.Read();   // <ControlCode>
                            Reader.Read();
                            // Two reads land on the ControlCode text: the element, then its text
                            // node.
                            this.txtControlCode.Text = Reader.Value;

                            Reader.Read();   // <Length>
                            Reader.Read();
                            // Three reads: the closing ControlCode tag, the Length element, then
                            // its text.
                            Reader.Read();
                            strValue = Reader.Value;
                            // Setting the length raises numComboLength_ValueChanged when the value
                            // actually changes, which replaces the manager text with default
                            // digits. That is why the manager text is assigned after this point.
                            this.numComboLength.Value = int.Parse(strValue);

                            Reader.Read();   // <Manager>
                            Reader.Read();
                            Reader.Read();
                            // Again three reads: the closing Length tag, the Manager element, then
                            // its text.
                            this.txtManager.Text = Reader.Value;

                            // Steps past the closing Manager tag. Each loop pass then reads a User
                            // element and its text, and the Read at the end of the pass consumes
                            // the closing tag.
                            Reader.Read();
                            bool bUser2 = false;
                            // The increment sits at the end of the loop body, after the closing
                            // tag has been read.
                            for (m_nUser = 2; m_nUser <= 9;)
                            {
                                Reader.Read();
                                Reader.Read();
                                strValue = Reader.Value;
                                switch (m_nUser)
                                {
                                    case 2:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser2.Checked = true;
                                            bUser2 = true;
                                        }
                                        break;
                                    case 3:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser3.Checked = true;
                                        }
                                        break;
                                    case 4:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser4.Checked = true;
                                        }
                                        break;
                                    case 5:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser5.Checked = true;
                                        }
                                        break;
                                    case 6:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser6.Checked = true;
                                        }
                                        break;
                                    case 7:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser7.Checked = true;
                                        }
                                        break;
                                    case 8:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser8.Checked = true;
                                        }
                                        break;
                                    case 9:
                                        if (strValue.CompareTo("C") == 0)
                                        {
                                            chbxUser9.Checked = true;
                                        }
                                        break;
                                }
                                Reader.Read();
                                m_nUser++;
                            }
                            // User 2 could not be cleared above while dual mode was on and users
                            // 3-9 were still clear. Its handler checks it again if none is set now.
                            if (!bUser2)
                            {
                                // Only applies when the file did not mark user 2.
                                chbxUser2.Checked = false;
                            }
                            break;
                    }
                }
            }
            // Closes the file. Controls changed before an exception keep their new values.
            Reader.Close();

        }// LoadConfiguration

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Top Menu - File/Quit
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the Quit button.
            Application.Exit();

        }// quitToolStripMenuItem_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Top Menu - File/Load
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the Load button.
            LoadConfiguration();

        }// loadToolStripMenuItem_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Top Menu - File/Save
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the Save button.
            SaveConfiguration();

        }// saveToolStripMenuItem_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Top Menu - Help/Help Topics
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help PDF is looked up in the folder that contains the executable.
            string exePath = Application.ExecutablePath;
            FileInfo oFileInfo = new FileInfo(exePath);
            string directoryName = oFileInfo.DirectoryName;

            string strHelpTopics = directoryName + "\\742.049LanvoVoLockSetupInstrA.pdf";
            // Process.Start opens the file with whatever program is associated with PDF files. A
            // missing file shows an error box instead.
            if (File.Exists(strHelpTopics))
            {
                // Open the help topics PDF file for extended documentation
                System.Diagnostics.Process.Start(strHelpTopics);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Resources.strNoHelpTopics, Resources.strAlert, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }

        }// helpTopicsToolStripMenuItem_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Top Menu - Help/Program
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Open the version dialog
            ProgramVersion p = new ProgramVersion();
            // Shown non-modally. Each click opens another version window.
            p.Show();

        }// versionToolStripMenuItem_Click

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Convert to Acci Values for Checksum
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private byte[] ConvertToAsciiValueByteArray(byte[] byCommand, int nChecksumByte)
        {
            // The checksum goes in first, then the bytes become hex text, and each character is
            // replaced by its ASCII code in hex. For example, the report request bytes 0x03 0x11
            // give "0311", then the codes 30 33 31 31, plus two more codes for the checksum: six
            // bytes in all.
            byCommand[nChecksumByte] = CalculateChecksum(byCommand);
            string strCommand = ByteArrayToHexString(byCommand);
            string strAsciiValues = "";
            int nLength = strCommand.Length;

            for (int i = 0; i < nLength; i++)
            {
                // Every character is one of 0 to 9 or A to F, whose codes 0x30 to 0x46 always
                // format as two hex digits. This keeps the string length even for
                // HexStringToByteArray.
                int nValue = System.Convert.ToInt32(strCommand[i]);
                strAsciiValues = strAsciiValues + nValue.ToString("X");
            }

            byte[] bytes = HexStringToByteArray(strAsciiValues);

            return bytes;

        }// ConvertToAsciiValueByteArray

        //--------------------------------------------------------------------------------------------------------------
        // Description:  ToolTips Initialization
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void InitializeTooltips()
        {
            // Each control gets its own ToolTip component. The text comes from the resource
            // strings.
            ToolTip btnSelectAllToolTip = new ToolTip();
            btnSelectAllToolTip.SetToolTip(this.btnSelectAll, Resources.strSelectAllButtonTooltip);
            ToolTip btnSaveToolTip = new ToolTip();
            btnSaveToolTip.SetToolTip(this.btnSave, Resources.strSaveButtonTooltip);
            ToolTip btnLoadToolTip = new ToolTip();
            btnLoadToolTip.SetToolTip(this.btnLoad, Resources.strLoadButtonTooltip);
            ToolTip btnTransmitToolTip = new ToolTip();
            btnTransmitToolTip.SetToolTip(this.btnTransmit, Resources.strTransmitButtonTooltip);
            ToolTip btnQuitToolTip = new ToolTip();
            btnQuitToolTip.SetToolTip(this.btnQuit, Resources.strQuitButtonTooltip);

            ToolTip chbxSilentAlarmToolTip = new ToolTip();
            chbxSilentAlarmToolTip.SetToolTip(this.chbxSilentAlarm, Resources.strSilentAlarmCheckboxTooltip);
            ToolTip chbxDualModeToolTip = new ToolTip();
            chbxDualModeToolTip.SetToolTip(this.chbxDualMode, Resources.strDualCheckboxTooltip);
            ToolTip chbxTimeDelayOverrideToolTip = new ToolTip();
            chbxTimeDelayOverrideToolTip.SetToolTip(this.chbxTimeDelayOverride, Resources.strTimeDelayOverrideCheckboxTooltip);
            ToolTip chbxDisableAllAccessToolTip = new ToolTip();
            chbxDisableAllAccessToolTip.SetToolTip(this.chbxDisableAllAccess, Resources.strDisableAllAccessCheckboxTooltip);
            ToolTip chbxDisableOpeningOnlyToolTip = new ToolTip();
            chbxDisableOpeningOnlyToolTip.SetToolTip(this.chbxDisableOpeningOnly, Resources.strDisableOpeningCheckboxTooltip);

            ToolTip numComboLengthToolTip = new ToolTip();
            numComboLengthToolTip.SetToolTip(this.numComboLength, Resources.strComboLengthTooltip);
            ToolTip chbxTimeDelayOnToolTip = new ToolTip();
            chbxTimeDelayOnToolTip.SetToolTip(this.chbxTimeDelayOn, Resources.strTimeDelayOnCheckboxTooltip);
            ToolTip numDelayPeriodToolTip = new ToolTip();
            numDelayPeriodToolTip.SetToolTip(this.numDelayPeriod, Resources.strTimeDelayTooltip);
            ToolTip numOpenPeriodToolTip = new ToolTip();
            numOpenPeriodToolTip.SetToolTip(this.numOpenPeriod, Resources.strOpenWindowTooltip);
            ToolTip txtManagerToolTip = new ToolTip();
            txtManagerToolTip.SetToolTip(this.txtManager, Resources.strManagerCombo);
            ToolTip txtControlCodeToolTip = new ToolTip();
            txtControlCodeToolTip.SetToolTip(this.txtControlCode, Resources.strControlCode);
            ToolTip chbxControlCodeCapabilityToolTip = new ToolTip();
            chbxControlCodeCapabilityToolTip.SetToolTip(this.chbxControlCodeCapability, Resources.strControlCodeCapability);

            ToolTip chbxUser2ToolTip = new ToolTip();
            chbxUser2ToolTip.SetToolTip(this.chbxUser2, Resources.strSendUser2ToLock);
            ToolTip chbxUser3ToolTip = new ToolTip();
            chbxUser3ToolTip.SetToolTip(this.chbxUser3, Resources.strSendUser3ToLock);
            ToolTip chbxUser4ToolTip = new ToolTip();
            chbxUser4ToolTip.SetToolTip(this.chbxUser4, Resources.strSendUser4ToLock);
            ToolTip chbxUser5ToolTip = new ToolTip();
            chbxUser5ToolTip.SetToolTip(this.chbxUser5, Resources.strSendUser5ToLock);
            ToolTip chbxUser6ToolTip = new ToolTip();
            chbxUser6ToolTip.SetToolTip(this.chbxUser6, Resources.strSendUser6ToLock);
            ToolTip chbxUser7ToolTip = new ToolTip();
            chbxUser7ToolTip.SetToolTip(this.chbxUser7, Resources.strSendUser7ToLock);
            ToolTip chbxUser8ToolTip = new ToolTip();
            chbxUser8ToolTip.SetToolTip(this.chbxUser8, Resources.strSendUser8ToLock);
            ToolTip chbxUser9ToolTip = new ToolTip();
            chbxUser9ToolTip.SetToolTip(this.chbxUser9, Resources.strSendUser9ToLock);
        }// InitializeTooltips

        /// <summary>
        /// Fires once, 10 seconds after a transmit starts, unless port_OnReceiveData has disabled
        /// the timer first. It disables itself before showing the alert, so the alert appears only
        /// once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            System.Windows.Forms.MessageBox.Show(Resources.strCommunicationProblem, Resources.strAlert, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
        }
    }// LanvoVoSetup

}// JalviBex
