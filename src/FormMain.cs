/*
 * A Windows Forms front end that reads and writes a PC/SC NFC reader's keyboard-output settings
 * through an Acr1251U_1252U object. Loading or resetting the form runs resetApplication, which
 * releases any connection and calls initialUI to build a fresh reader object and list the readers.
 * Connect opens a direct connection, reads the firmware text and each C2 setting, and loads them
 * into the combo boxes, check boxes and C2_ fields. Apply packs the controls back into bytes and
 * sends them. Every command the reader object sends or receives is echoed to RichTextBoxLogs
 * through its two events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Acs.Readers.Pcsc;

namespace UsbNfcBasicDeviceProgramming
{
    public partial class FormMain : Form
    {
        // Created a variable to store the reader object.
        private Acr1251U_1252U _nfcReader;
        /// <summary>
        /// The C2_ fields hold the last values read from or sent to the reader; Connect fills them
        /// and Apply rebuilds them from the controls.
        /// </summary>
        private uint C2_OutputOrder;
        private uint C2_KeyboardLayout;
        private uint C2_CharStart, C2_CharBetween, C2_CharEnd;
        private uint C2_Host_Mode;
        /// <summary>
        /// The reader-dependent "remove leading zeros" bit is honoured on read only when FWVersion
        /// is at least this value.
        /// </summary>
        private const uint DEFAULT_FWVERSION = 0x10;


        private void initialUI()
        {
            // Every step here starts from the disconnected state: the firmware and reader
            // configuration groups are disabled until Connect succeeds.
            enableDisableGroupBox(false);

            // A new reader object is created on every call, so each reset or refresh subscribes
            // the two log handlers to a fresh instance.
            _nfcReader = new Acr1251U_1252U();
            _nfcReader.OnReceivedCommand += new TransmitApduDelegate(NfcReaderOnReceivedCommand);
            _nfcReader.OnSendCommand += new TransmitApduDelegate(NfcReaderOnSendCommand);

            RichTextBoxLogs.Clear();

            addMsgToLog("Program Ready\r\n");

            cmbxReader.Enabled = true;

            ButtonRefresh.Enabled = true;
            ButtonConnect.Enabled = false;
        
            LabelFirmware.Text = "";

            cmbxReader.Items.Clear();
            // Marks the new object as disconnected so Refresh will not try to disconnect it.
            _nfcReader.setDeviceConnected(false);

            
            // Any failure here leaves Connect disabled, including an empty reader list where
            // setting SelectedIndex to 0 throws. The failure is logged in place of the success line.
            try
            {
                // Get Readers.
                string[] readers = PcscHelper.getAllReaders();

                // Load Readers.
                cmbxReader.Items.AddRange(readers);
                cmbxReader.SelectedIndex = 0;

                if (cmbxReader.Items.Count > 0)
                {
                    cmbxReader.SelectedIndex = 0;
                }

                ButtonConnect.Enabled = true;
            }
            catch (Exception ex)
            {
                addErrMsgToLog("List reader failed.\r\n" + ex.Message);
                return;
            }

            addMsgToLog("Initialize Success\r\n");
        }

        

        private void resetApplication()
        {
            // The list is cleared before disconnecting; initialUI repopulates it afterwards.
            cmbxReader.Items.Clear();

            if (null != _nfcReader)
            {
                try
                {
                    // A failed disconnect is reported, but initialUI still runs, so the form
                    // always returns to its start state.
                    _nfcReader.disconnect();
                }
                catch (Exception ex)
                {
                    
                    showSystemException("Reset failed.\r\n" + ex.Message);
                }   
            }

            initialUI();

            
        }
      
        #region COMMUNICATION LOG
        private void NfcReaderOnSendCommand(object sender, TransmitApduEventArg e)
        {
            // Outgoing commands are logged with a "<< " prefix and no trailing blank line.
            addMsgToLog("<< ", e.data, "", e.data.Length, false, false);
        }

        private void NfcReaderOnReceivedCommand(object sender, TransmitApduEventArg e)
        {
            // Responses use ">> " and isSpace=true, so each command/response pair is followed by a
            // blank line.
            addMsgToLog(">> ", e.data, "", e.data.Length, false, true);

        }

        private void addTitleToLog(bool isBold, string msg)
        {
            // Log writers called from another thread re-enter themselves on the UI thread through
            // Invoke before touching the control.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => addTitleToLog(isBold, msg)));
                return;
            }

            if (true == isBold)
            {
                RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Bold);
            }
            else
            {
                RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);
            }


            // Moving the selection to the end with zero length makes the SelectedText assignment
            // append rather than replace.
            RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);
            RichTextBoxLogs.SelectionColor = System.Drawing.Color.Black;
            RichTextBoxLogs.SelectedText = msg + "\r\n";
            RichTextBoxLogs.ScrollToCaret();
        }

        private void addMsgToLog(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => addMsgToLog(msg)));
                return;
            }

            RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);
            RichTextBoxLogs.SelectionColor = System.Drawing.Color.Black;
            RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);
            RichTextBoxLogs.SelectedText = msg + "\r\n";
            RichTextBoxLogs.ScrollToCaret();
        }

        private void addErrMsgToLog(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => addErrMsgToLog(msg)));
                return;
            }

            RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);
            RichTextBoxLogs.SelectionColor = System.Drawing.Color.Red;
            RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);
            RichTextBoxLogs.SelectedText = msg + "\r\n";
            RichTextBoxLogs.ScrollToCaret();
        }
        
        /// <summary>
        /// Writes the first buffLen bytes as two-digit hex, each followed by a space, in green; for
        /// example {0x90, 0x00} with prefix "&gt;&gt; " becomes "&gt;&gt; 90 00 ". A buffLen larger
        /// than the buffer logs nothing.
        /// </summary>
        private void addMsgToLog(string prefixStr, byte[] buff, string postfixStr, int buffLen, bool isIndented, bool isSpace)
        {
            if (buff.Length < buffLen)
            {
                return;
            }

            RichTextBoxLogs.Select(RichTextBoxLogs.Text.Length, 0);

            if (isIndented)
            {
                RichTextBoxLogs.SelectionIndent = 10;
            }
            else
            {
                RichTextBoxLogs.SelectionIndent = 0;
            }


            string data = string.Empty;

            for (int i = 0; i < buffLen; i++)
            {
                data += string.Format("{0:X2}", buff[i]) + " ";
            }

            RichTextBoxLogs.SelectionColor = System.Drawing.Color.Green;
            RichTextBoxLogs.SelectionFont = new System.Drawing.Font(RichTextBoxLogs.Font.Name, RichTextBoxLogs.Font.Size, System.Drawing.FontStyle.Regular);

            if (true == isSpace)
            {
                RichTextBoxLogs.SelectedText = prefixStr + data + postfixStr + "\r\n\n";
            }
            else
            {
                RichTextBoxLogs.SelectedText = prefixStr + data + postfixStr + "\r\n";
            }
            RichTextBoxLogs.ScrollToCaret();
        }
        #endregion

        
        /// <summary>
        /// Controls the firmware and reader configuration groups; the keyboard output group and
        /// Apply are switched separately by initGroupBoxConfiguration.
        /// </summary>
        private void enableDisableGroupBox(bool enable)
        {
            GroupBoxFirmware.Enabled = enable;
            grpReaderConfig.Enabled = enable;
        }
        
        private void showPcscException(string msg)
        {
            addErrMsgToLog(msg);

            MessageBox.Show(msg, "PCSC Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void showSystemException(string msg)
        {
            addErrMsgToLog(msg);

            MessageBox.Show(msg, "System Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void showWarningMessage(string msg)
        {
            addErrMsgToLog(msg);

            MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Enables the keyboard output group together with Apply, so Apply can only be pressed once
        /// Connect has loaded the combo boxes.
        /// </summary>
        private void initGroupBoxConfiguration(bool enable)
        {

            grpKeyboardOutput.Enabled = enable;
            BtnSend.Enabled = enable;
         }

        private uint max_outputformat  = 13;
        private uint max_KBLayout = 3;
        private uint FWVersion = DEFAULT_FWVERSION;
        private uint C2_OutputFormat = 0x20;
        private uint C2_BuzzerLEDCtrl = 0xFB;
        /// <summary>
        /// Both tables are in the same order as the items of the matching combo boxes, so a combo
        /// index is a table index. The end-character combo reuses CharBetweenTable because its
        /// items match the between list.
        /// </summary>
        private byte[] CharStartTable = {0xFF, 0x2C, 0x2B, 0x2D, 0x28, 0x2A, 0x33, 0x36, 0x27};
        private byte[] CharBetweenTable = {0x2C, 0xFF, 0x2B, 0x2D, 0x28, 0x2A, 0x33, 0x36, 0x27};
 
        private void initSettingUI()
        {
            
            string[] outputformat = {"Hexadecimal (Default)", "Decimal in Byte",
                                        "Decimal Word", "6H-6H", "8H-8H", "10H-10H" ,
                                        "14H-14H", "20H-20H", "6H-8D", "6H-10D", "8H-10D", 
                                        "10H-14D", "2H4H-8D", "14H-17D"};
            string[] kblayout = { "English (Default)", "French", "Lithuanian"};

	        cmbxFormat.Items.Clear();
            cmbxKBLayout.Items.Clear();
            cmbxCharStart.Enabled = true;
            cbxRemoveLeading0s.Enabled = true;
            
            // The limits are inclusive last indices: 13 gives 14 format entries (0 to 13) and 2
            // gives 3 layout entries.
            max_outputformat = 13;
            max_KBLayout = 2;

            for (int i = 0; i <= max_outputformat;  i++)
            {
                cmbxFormat.Items.Add(outputformat[i]);
            }

            for (int i= 0; i <= max_KBLayout; i++)
            {
                cmbxKBLayout.Items.Add(kblayout[i]);
            }
        }

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            resetApplication();
        }

        /// <summary>
        /// Maps a byte read from the reader to a combo index by its position in the table. For
        /// example, 0x2B in CharBetweenTable is at position 2, so the third item is selected. A
        /// byte missing from the table (IndexOf returns -1) falls back to index 0, so the result is
        /// always a valid index.
        /// </summary>
        private byte Char2Index(byte character, byte[] CharacterTable)
        {
            int index = Array.IndexOf(CharacterTable, character);
            if (index > 0)
                return (byte)index;
            else
                return 0;
        }

        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Get Readers.
                string[] readers = PcscHelper.getAllReaders();

                // The old connection is released before the reader list is replaced.
                if ((_nfcReader != null) && (_nfcReader.isDeviceConnected()))
                {   
                    _nfcReader.disconnect();
                }

                // Load Readers.
		        cmbxReader.Items.Clear();
		        cmbxReader.Items.AddRange(readers);

                // Select First item
                if (cmbxReader.Items.Count > 0)
                {
		        	cmbxReader.SelectedIndex = 0;
                }

                // initialUI clears and reloads the list again and creates a new reader object. The
                // following call then disables the keyboard output group and Apply, so the user
                // must reconnect.
                initialUI();

                initGroupBoxConfiguration(false);
                
            }
            catch (Acs.PcscException ex)
            {
                showPcscException("List reader failed.\r\n" + ex.Message);
            }
            catch (Exception ex)
            {
                showSystemException("List reader failed.\r\n" + ex.Message);
            }
        }

        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            _nfcReader.getPPSSetting();

            if (0 > cmbxReader.SelectedIndex)
            {
                showWarningMessage("Please select smartcard reader");
                return;
            }

            try
            {
                _nfcReader.readerName = cmbxReader.SelectedItem.ToString();
                // The reader name must be set before connectDirect, which uses it to open the
                // connection.
                _nfcReader.connectDirect();

                addMsgToLog("Connected to " + cmbxReader.SelectedItem.ToString() + "\r\n");

                byte[] buffer;
                byte[] data = _nfcReader.getFirmwareVersion();

                // The firmware text starts at byte 5 of the response; a response shorter than 5
                // bytes throws here and lands in the catch, which disconnects.
                string strFirmwareVersion = System.Text.Encoding.ASCII.GetString(data, 5, data.Length - 5);

                LabelFirmware.Text = strFirmwareVersion;

                string tail = strFirmwareVersion.Substring(strFirmwareVersion.Length - 4, 2);
               

                // The format and layout lists must be filled before the SelectedIndex assignments
                // below, or those assignments would throw.
                initSettingUI();
                initGroupBoxConfiguration(true);

                // C2: Read the KBD output format
                buffer = _nfcReader.readC2OutputFormat();
                // A response is parsed only when byte 4 equals 2: byte 5 is the format byte and
                // byte 6 the order, where 1 means reversed.
                if (buffer[4] == 2)
                {
                    C2_OutputFormat = buffer[5];
                    C2_OutputOrder = buffer[6];
                    if (C2_OutputOrder == 1)
                        cbxReversed.Checked = true;
                    else
                        cbxReversed.Checked = false;

                    // The format byte packs flags over a format id. Bit 0x10 is Cap Lock and bit
                    // 0x40 is remove leading zeros. Bit 0x20 cleared means 4-byte UID only. For
                    // example, 0x35 checks Cap Lock, leaves 4-byte-only unchecked and selects
                    // format 5, "10H-10H".
                    if ((C2_OutputFormat & 0x10) != 0)
                        cbxCapLock.Checked = true;
                    else
                        cbxCapLock.Checked = false;
                    
                    if ((C2_OutputFormat & 0x20) == 0x0)
                        cbx4UIDOnly.Checked = true;
                    else
                        cbx4UIDOnly.Checked = false;

                    // Remove leading zeros
                    if (((C2_OutputFormat & 0x40) != 0) && (FWVersion >= DEFAULT_FWVERSION))
                        cbxRemoveLeading0s.Checked = true;
                    else
                        cbxRemoveLeading0s.Checked = false;


                    // The low nibble can reach 15, but only 0 to 13 have entries; larger ids fall
                    // back to 0.
                    uint formatid = C2_OutputFormat & 0xF;
                    if (formatid > max_outputformat)
                        formatid = 0;

                    cmbxFormat.SelectedIndex = (int)formatid;

                }

                 // C2: Read the keyboard layout
                buffer = _nfcReader.readC2KeyboardLayout();
                if (buffer[4] == 1)
                {
                    C2_KeyboardLayout = (byte)(buffer[5] & 0xf);
                    // The stored value 3 is shown as the third item (index 2), the reverse of the
                    // mapping in BtnSend_Click. Values 0 to 2 are used as the index directly, and
                    // anything else above 2 selects index 0.
                    if (C2_KeyboardLayout == 3)
                    {
                        if (C2_KeyboardLayout > max_KBLayout)
                            C2_KeyboardLayout = 0;   
                        cmbxKBLayout.SelectedIndex = 2;    
                     }
                     else
                     {
                        if (C2_KeyboardLayout > max_KBLayout)
                            C2_KeyboardLayout = 0;    
                        cmbxKBLayout.SelectedIndex = (int)C2_KeyboardLayout;                      
                     }
                }

                // C2 Read Character to Add
                buffer = _nfcReader.readC2Characters2Add();
                // A 2-byte response carries only the between and end characters, so the start
                // character is reset to index 0.
                if (buffer[4] == 2){
                    C2_CharBetween = Char2Index(buffer[5], CharBetweenTable);
                    cmbxCharBetween.SelectedIndex = (int)C2_CharBetween;

                    C2_CharEnd = Char2Index(buffer[6], CharBetweenTable);
                    cmbxCharEnd.SelectedIndex = (int)C2_CharEnd;

                    C2_CharStart = 0;
                    cmbxCharStart.SelectedIndex = (int)C2_CharStart;
                }

                // A 3-byte response adds the start character in byte 7, looked up in
                // CharStartTable.
                if (buffer[4] == 3)
                {
                    C2_CharBetween = Char2Index(buffer[5], CharBetweenTable);
                    cmbxCharBetween.SelectedIndex = (int)C2_CharBetween;
                    C2_CharEnd = Char2Index(buffer[6], CharBetweenTable);
                    cmbxCharEnd.SelectedIndex = (int)C2_CharEnd;
                    C2_CharStart = Char2Index(buffer[7], CharStartTable);
                    cmbxCharStart.SelectedIndex = (int)C2_CharStart;
                }

               

                // C2: Read Buzzer and LED Control
                buffer = _nfcReader.readC2BuzzerLEDCtrl();
                if (buffer[4] == 1)
                {
                    // Keeps the whole byte so Apply can change bits 0x08 (insertion buzzer) and
                    // 0x10 (removal buzzer) and send the other bits back unchanged.
                    C2_BuzzerLEDCtrl = buffer[5];
                    if ((C2_BuzzerLEDCtrl & 0x08) == 0x08)
                        cbxBuzzerOn.Checked = true;
                    else
                        cbxBuzzerOn.Checked = false;

                    if ((C2_BuzzerLEDCtrl & 0x10) == 0x10)
                        cbxBuzzerOnRemove.Checked = true;
                    else
                        cbxBuzzerOnRemove.Checked = false;


                }

                // C2: Read Reader Operation Mode
                buffer = _nfcReader.readC2HostMode();
                if (buffer[4] == 1)
                {
                    C2_Host_Mode = buffer[5];
                    // The mode byte is used directly as the index into the three host interface
                    // items; a value above 2 makes this assignment throw, and the catch below
                    // disconnects.
                    cmbxHostInterface.SelectedIndex = (int)C2_Host_Mode;
                }

                enableDisableGroupBox(true);

                // Connect stays enabled after any failure above, and the handlers below release the
                // connection, so the user can retry.
                ButtonConnect.Enabled = false;

                // SET TRUE TO THE deviececonnected
                _nfcReader.setDeviceConnected(true);
            }
            catch (Acs.PcscException ex)
            {	
                // Any failure during connect or read-back releases the connection before the
                // message is shown.
                _nfcReader.disconnect();
                showPcscException(ex.Message);
            }
            catch (Exception ex)
            {
                _nfcReader.disconnect();
                showSystemException(ex.Message);
            }
        }

        private void ButtonGetFirmware_Click(object sender, EventArgs e)
        {
            if (_nfcReader == null)
            {
                // After initialUI the reader object exists, so this check only matters before the
                // form has loaded.
                showWarningMessage("Please connect ACR1281U reader");
                return;
            }

            addTitleToLog(false, "Get Firmware Version");

            try{

                byte[] buffer = _nfcReader.getFirmwareVersion();

                // Same parsing as in Connect: the firmware text is the ASCII from byte 5 onward.
                LabelFirmware.Text = System.Text.Encoding.ASCII.GetString(buffer, 5, buffer.Length - 5);

               
            }
            catch (Acs.PcscException ex)
            {
                showPcscException(ex.Message);
            }
            catch (Exception ex)
            {
                showSystemException(ex.Message);
            }
            
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            RichTextBoxLogs.Clear();
        }

        private void ButtonReset_Click(object sender, EventArgs e)
        {   
            resetApplication();
        }

        private void ButtonQuit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #region EventHandlers
        private void NumericUpDownDuration_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V is swallowed so pasted text never reaches the control.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                e.SuppressKeyPress = true;  // Do not paste text
        }
        #endregion

  
        private void BtnSend_Click(object sender, EventArgs e)
        {
            // Every setting is sent, so nothing is written while any combo box has no selection.
            if (0 > cmbxFormat.SelectedIndex || 0 > cmbxKBLayout.SelectedIndex || 0 > cmbxCharStart.SelectedIndex ||
                0 > cmbxCharBetween.SelectedIndex || 0 > cmbxCharEnd.SelectedIndex || 0 > cmbxHostInterface.SelectedIndex)
            {
                showWarningMessage("Please select every keyboard output setting");
                return;
            }

            try
            {
                // The format and order bytes are rebuilt from zero, so only what the controls show
                // is written.
                C2_OutputFormat = 0;
                C2_OutputOrder = 0;

                if (cbxReversed.Checked)
                    C2_OutputOrder = 1;
                if (cbxCapLock.Checked)
                    C2_OutputFormat |= 0x10;
                if (cbx4UIDOnly.Checked == false)
                    C2_OutputFormat |= 0x20;
                if (cbxRemoveLeading0s.Checked)
                    C2_OutputFormat |= 0x40;

                // The combo index (0 to 13) fills the low nibble. For example, Reversed and Cap
                // Lock checked, 4-byte-only unchecked and index 3 give format 0x10 | 0x20 | 3 =
                // 0x33 with order 1.
                C2_OutputFormat |= (uint)cmbxFormat.SelectedIndex & 0xF;

                _nfcReader.sendC2OutputFormat(C2_OutputFormat, C2_OutputOrder);

                uint layout_index = (uint)cmbxKBLayout.SelectedIndex;
                // Index 2 is sent as 3, matching the read-back mapping in Connect.
                if (layout_index == 2)
                    layout_index = 3;
                _nfcReader.sendC2KeyboardLayout((byte)layout_index);

                // The arguments go in start, between, end order, each combo index turned back into
                // its table byte.
                _nfcReader.SendC2Characters2Add(CharStartTable[cmbxCharStart.SelectedIndex], CharBetweenTable[cmbxCharBetween.SelectedIndex], CharBetweenTable[cmbxCharEnd.SelectedIndex]);

                C2_Host_Mode = (uint)cmbxHostInterface.SelectedIndex;
            
                _nfcReader.sendC2HostMode((byte)C2_Host_Mode);

                // Only bits 0x08 and 0x10 change; the other bits keep the value last read from the
                // reader, or 0xFB before any read. For example, 0xFB with the insertion buzzer
                // unchecked and the removal buzzer checked becomes 0xF3.
                if (cbxBuzzerOn.Checked)
                    C2_BuzzerLEDCtrl |= 0x08;
                else
                {
                    // ~0x08U is a uint, so the AND keeps every other bit, and the byte cast below takes
                    // the low 8 bits.
                    C2_BuzzerLEDCtrl &= ~0x08U;
                }
                
                if (cbxBuzzerOnRemove.Checked)
                    C2_BuzzerLEDCtrl |= 0x10;
                else
                {
                    C2_BuzzerLEDCtrl &= ~0x10U;

                }
                // Settings are sent one at a time, so an exception part way leaves the earlier
                // ones already written to the reader.
                _nfcReader.sendC2BuzzerLEDCtrl((byte)C2_BuzzerLEDCtrl);
            }
            catch (Acs.PcscException ex)
            {
                showPcscException(ex.Message);
            }
            catch (Exception ex)
            {
                showSystemException(ex.Message);
            }
        }
  }
}
