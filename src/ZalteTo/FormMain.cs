/*
 * Main window of a serial firmware tool: it connects to a COM port, keeps polling the device's
 * operating mode, and downloads or verifies a selected hex file page by page. Bytes arriving on
 * the port become strings queued in CDefine.T_RecvDataQue. A 10 ms UI timer drains that queue
 * through PacketProc, which hands the text to m_RecvProc and then dispatches each packet taken
 * from CDefine.T_PKQue. Download and verify are stop-and-wait: InitDLProc sends the first packet,
 * each successful reply in RecvDL sends the next until the total is reached, and the same timer
 * counts ticks for a timeout. Between runs a mode-check packet goes out about once a second, and
 * its reply decides which commands ControlDisplay enables.
 */
using Class;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Drawing;

namespace ZalteTo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Counted in ticks of timer_Status (1000 ms), so a status message stays about 30 seconds
        /// before timer_Status_Tick clears it; the value is also passed to FormProgress.
        /// </summary>
        private const int C_StatusLabelDisplayTime = 30;
        /// <summary>
        /// Used two ways: as ticks of timer_PKProc (10 ms each) before a download or verify step
        /// times out, nominally 10 seconds, and as the 1000 ms sleep in PM_ModeChange_Click.
        /// </summary>
        private const int C_DL_TIMEOUT = 1000;
        /// <summary>
        /// Ticks of timer_PKProc to wait for a mode-check reply, nominally 1 second, before
        /// SendModeCheck_Retry runs.
        /// </summary>
        private const int C_MDCHK_TIMEOUT = 100;
        /// <summary>
        /// Allows one send plus two resends; the third timeout disconnects.
        /// </summary>
        private const int C_MDCHK_RETRY = 3;
        
        #region local var
        /// <summary>
        /// Filled by CHexLoad.LoadData. SendDL and FailProc_DL look entries up by the integer keys
        /// 0 to Count-1, so pages must be keyed that way; Count also sets the packet total of a
        /// run.
        /// </summary>
        private SortedList m_SLHexData = new SortedList();          // Hex File Data

        /// <summary>
        /// Receives every string dequeued in PacketProc; parsed packets are then read from
        /// CDefine.T_PKQue, and serial_init clears it together with both queues.
        /// </summary>
        private CRecvProc m_RecvProc = new CRecvProc();

        /// <summary>
        /// Remaining timer_Status ticks before StatusLabel is blanked; 0 means nothing is pending.
        /// </summary>
        private int m_iStatusLabelDisTime = 0;
        private FormProgress m_FormProgress = null;

        /// <summary>
        /// True while a mode-check packet awaits its reply; the mode-check timeout is counted only
        /// then.
        /// </summary>
        private Boolean m_bMDChkSendFlag = false;
        private int m_iMDChkTimerOut = 0;
        private int m_iMDChkRetryCnt = 0;

        public enum DLKind                                          // Download Kind
        {
            None = 0,
            Download,
            Verify,
        }
        /// <summary>
        /// None means no run is active; the download timeout, the mode-check timeout and RecvDL all
        /// test it.
        /// </summary>
        private DLKind m_DLK = DLKind.None;

        public enum DLMode                                          // Download Mode  
        {
            None = 0,
            Ing,
            End,
        }

        public enum DLResult                                        // Download Fail Reason
        {
            None = 0,
            Succ,
            SendFail,
            DataFail,
            Timeout,
        }
        /// <summary>
        /// Set to Succ when a run starts and overwritten by FailProc_DL; EndDLProc reads it and
        /// resets it to None.
        /// </summary>
        private DLResult m_DLRes = DLResult.None;

        /// <summary>
        /// These arrays match the enums without their None entries, so FailProc_DL indexes them
        /// with the enum value minus 1.
        /// </summary>
        private static string[] C_DL_KINDSTR = { "Download", "Verify" };
        private static string[] C_DL_RESSTR = { "Success", "Send Fail", "Data Fail", "Timeout" };


        /// <summary>
        /// Counts acknowledged packets in the current run and also selects the next packet to send;
        /// m_iMaxPKCnt is the count that ends the run, and m_iTimeOut counts timer_PKProc ticks
        /// since the last reply.
        /// </summary>
        private int m_iSPKCnt = 0;
        private int m_iMaxPKCnt = 0;
        private int m_iTimeOut = 0;
        private string m_sFWInfo = "";
        #endregion

        #region Form Load/Close/Dispose
        public FormMain()
        {
            this.InitializeComponent();

            // Global class init
            CDefine.T_FM = this;
            CLog.OutFlag = CDefine.T_LogFlag;
            this.Text = this.Text + " " + CDefine.T_Version;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            ControlDisplay();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disconnect runs first so a device in bootloader mode is sent the mode-change packet
            // and the port is closed before exit.
            Disconnect();
            System.Windows.Forms.Application.Exit();
        }
        #endregion

        #region Menu Click
        private void FM_Connect_Click(object sender, EventArgs e)
        {
            FormPort FP = new FormPort();

            // The chosen port is read from CDefine.T_ComPort only when this dialog returns OK.
            FP.ShowDialog(this);
            if (FP.DialogResult == DialogResult.OK)
            {
                try
                {
                    serialPort.PortName = CDefine.T_ComPort;
                    serialPort.Open();
                    ControlDisplay();
                    if (serialPort.IsOpen != true)
                    {
                        MessageBox.Show("Can not open Com Port !!", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CLog.ERROUT("Com Port Open Fail !!");
                    }
                    else
                    {
                        // Clears parser state and both queues so bytes left from an earlier
                        // session are not parsed as replies in this one.
                        serial_init();

                        SetStatusLabel_Port();

                        // The packet timer starts before the first mode check so its reply is
                        // drained and its timeout counted; timer_MDChk then keeps repeating the
                        // check.
                        timer_PKProc.Enabled = true;

                        SendModeCheck();

                        timer_MDChk.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    // Open throws when the port cannot be opened, so that failure is reported here
                    // with the exception text.
                    MessageBox.Show(ex.ToString(), "Port open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void FM_Disconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        public void Disconnect()
        {
            try
            {
                // In bootloader mode the device is first sent the same PK_HW_M packet as the
                // mode-change command, while the port is still open.
                if (CDefine.T_OprtMD == CDefine.OperationMode.Bootloader)
                {
                    String sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_M);

                    SendData(sendPK);
                }

                timer_PKProc.Enabled = false;
                timer_MDChk.Enabled = false;
                // Clearing the flag stops mode-check timeouts from reaching SendModeCheck_Retry,
                // which would call Disconnect again.
                m_bMDChkSendFlag = false;

                serial_init();

                if (serialPort.IsOpen == true)
                {
                    serialPort.Close();
                }

                // With the mode reset to None, the first mode-check reply after the next connect
                // always differs from it and so refreshes firmware info, labels and buttons.
                CDefine.T_ComPort = "";
                CDefine.T_OprtMD = CDefine.OperationMode.None;
            }
            catch (System.Exception ex)
            {
                // The exception is swallowed so the buttons and labels below are reset even if
                // sending or closing fails.
                ex.ToString();
            }

            ControlDisplay();

            ClearStatusLabel_All();
        }

        private void FM_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PM_FirmwareInfo_Click(object sender, EventArgs e)
        {
            String sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_F);

            if (!SendData(sendPK))
            {
                SetStatusLabel("Firmware Information Packet Send Fail !", true);
            }
        }

        private void PM_ModeChange_Click(object sender, EventArgs e)
        {
            // Polling stops so no mode check is sent while the device changes mode.
            timer_MDChk.Enabled = false;

            String sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_M);

            SendData(sendPK);

            // Blocks the UI thread for 1000 ms; no timer ticks run meanwhile, so any received
            // bytes wait in CDefine.T_RecvDataQue until processing resumes.
            Thread.Sleep(C_DL_TIMEOUT);

            SendModeCheck();

            timer_MDChk.Enabled = true;
        }

        private void PM_SelectHex_Click(object sender, EventArgs e)
        {
            openFileDialog.ShowDialog();
        }

        private void PM_Download_Click(object sender, EventArgs e)
        {
            // Set directly, so the display countdown is not restarted; EndDLProc later replaces
            // the text through SetStatusLabel.
            StatusLabel.Text = "Programming...";
            InitDLProc(DLKind.Download);
        }

        private void PM_Verify_Click(object sender, EventArgs e)
        {
            InitDLProc(DLKind.Verify);
        }

        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Loading here only decides, through m_SLHexData.Count in ControlDisplay, whether
            // Download and Verify are enabled; InitDLProc loads the file again for every run.
            Txt_FileName.Text = openFileDialog.FileName;
            CHexLoad HEXLD = new CHexLoad(Txt_FileName.Text);
            m_SLHexData.Clear();

            if (!HEXLD.LoadData(ref m_SLHexData))
            {
                MessageBox.Show("Hex File load fail !!", "Hex Select", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CLog.ERROUT("[Hex File load Fail][" + Txt_FileName.Text + "]");
            }
            ControlDisplay();
        }
        #endregion

        /// <summary>
        /// Download and Verify are enabled only when the port is open, the last mode-check reply
        /// reported Bootloader and at least one page is loaded; Connect is enabled exactly when the
        /// port is closed.
        /// </summary>
        private void ControlDisplay()
        {
            if (serialPort.IsOpen)
            {
                FM_Connect.Enabled = false;
                TSB_Connect.Enabled = false;

                FM_Disconnect.Enabled = true;
                TSB_Disconnect.Enabled = true;

                PM_FirmwareInfo.Enabled = true;
                TSB_FirmwareInfo.Enabled = true;

                PM_ModeChange.Enabled = true;
                TSB_ModeChange.Enabled = true;

                if (CDefine.T_OprtMD == CDefine.OperationMode.Bootloader)
                {
                    if (m_SLHexData.Count > 0)
                    {
                        PM_Download.Enabled = true;
                        TSB_Download.Enabled = true;

                        PM_Verify.Enabled = true;
                        TSB_Verify.Enabled = true;
                    }
                    else
                    {
                        PM_Download.Enabled = false;
                        TSB_Download.Enabled = false;

                        PM_Verify.Enabled = false;
                        TSB_Verify.Enabled = false;
                    }
                }
                else
                {
                    PM_Download.Enabled = false;
                    TSB_Download.Enabled = false;

                    PM_Verify.Enabled = false;
                    TSB_Verify.Enabled = false;
                }
            }
            else
            {
                FM_Connect.Enabled = true;
                TSB_Connect.Enabled = true;

                FM_Disconnect.Enabled = false;
                TSB_Disconnect.Enabled = false;

                PM_FirmwareInfo.Enabled = false;
                TSB_FirmwareInfo.Enabled = false;

                PM_ModeChange.Enabled = false;
                TSB_ModeChange.Enabled = false;

                PM_Download.Enabled = false;
                TSB_Download.Enabled = false;

                PM_Verify.Enabled = false;
                TSB_Verify.Enabled = false;
            }
        }

        #region Serial port
        private void serial_init()
        {
            m_RecvProc.Clear();

            // Queue clear : PK_Que, T_RecvDataQue
            CDefine.T_PKQue.Clear();
            CDefine.T_RecvDataQue.Clear();
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread, so the handler only converts the
        /// available bytes with the system default encoding and queues the string; parsing happens
        /// on the UI thread in timer_PKProc_Tick. Neither argument is read, so the null call from
        /// the Mono path works.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (serialPort.BytesToRead > 0)
            {
                int iReadDataLength = serialPort.BytesToRead;
                byte[] bReadData = new byte[iReadDataLength];

                serialPort.Read(bReadData, 0, iReadDataLength);
                CDefine.T_RecvDataQue.Enqueue(System.Text.Encoding.Default.GetString(bReadData));
            }
        }

        public Boolean SendData(string PKStr)
        {
            if (serialPort.IsOpen != true) return false;

            try
            {
                serialPort.Write(PKStr);

                // Packets containing "@HC" are still written but left out of the debug log.
                if (PKStr.IndexOf("@HC") == -1)
                {
                    CLog.DBGOUT("[SEND][" + PKStr + "]");
                }
            }
            catch (Exception e)
            {
                CLog.ERROUT("[Serial Port Write Exception !!][Write Data:" + PKStr + "]");
                CLog.ERROUT("[Exception Msg][" + e.ToString() + "]");
                // A false result lets SendDL end the run with SendFail and lets the firmware-info
                // commands show a status message.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resets both the timeout and the retry counter, so each fresh check gets the full retry
        /// allowance; the send result is ignored, and a failed write is caught by the timeout
        /// instead.
        /// </summary>
        public void SendModeCheck()
        {
            String sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_C);

            SendData(sendPK);

            m_bMDChkSendFlag = true;
            m_iMDChkTimerOut = 0;
            m_iMDChkRetryCnt = 0;
        }

        /// <summary>
        /// Example: the counter goes 0 to 1 and 1 to 2 with a resend each time, then 2 to 3, which
        /// is not below 3, so Disconnect runs. Only the timeout counter is cleared on a resend.
        /// </summary>
        public void SendModeCheck_Retry()
        {
            if (++m_iMDChkRetryCnt < C_MDCHK_RETRY)
            {
                String sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_C);

                SendData(sendPK);

                m_bMDChkSendFlag = true;
                m_iMDChkTimerOut = 0;
            }
            else
            {
                Disconnect();
            }

        }

        public void SendFirmwareInfo()
        {
            String sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_F);

            if (!SendData(sendPK))
            {
                SetStatusLabel("Firmware Information Packet Send Fail !", true);
            }
        }
        #endregion

        #region TimerEvent
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            timer_Status.Enabled = false;

            // Example: SetStatusLabel sets 30; the 30th tick after that brings the count to 0 and
            // blanks the text.
            if (m_iStatusLabelDisTime > 0)
            {
                if (--m_iStatusLabelDisTime == 0)
                {
                    StatusLabel.Text = "";
                }
            }

            timer_Status.Enabled = true;
        }

        private void timer_MDChk_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops itself and is re-enabled only when a mode-check reply
            // arrives in PacketProc, so checks are spaced about a second after each reply and
            // never pile up.
            timer_MDChk.Enabled = false;

            SendModeCheck();
        }

        private void timer_PKProc_Tick(object sender, EventArgs e)
        {
            // Disabled while running because EndDLProc can show a MessageBox, whose message loop
            // would otherwise let further ticks re-enter this handler.
            timer_PKProc.Enabled = false;

            // Mono never raises SerialPort.DataReceived; the bytes wait in BytesToRead, so on Mono
            // the handler is called from here. On .NET the event stays the only reader.
            if (Type.GetType("Mono.Runtime") != null && serialPort.IsOpen)
            {
                serialPort_DataReceived(serialPort, null);
            }

            // Every queued string is processed in this tick, in arrival order.
            while (CDefine.T_RecvDataQue.Count > 0)
            {
                string recvstr = CDefine.T_RecvDataQue.Dequeue();

                PacketProc(recvstr);
            }

            if (m_DLK != DLKind.None)
            {
                // Each successful reply in RecvDL clears m_iTimeOut, so this limit applies per
                // step, not to the whole run.
                if (++m_iTimeOut >= C_DL_TIMEOUT)
                {
                    FailProc_DL(DLResult.Timeout);
                }
            }

            // Only counted while no run is active, since polling is stopped during a run.
            if (m_DLK == DLKind.None && m_bMDChkSendFlag)
            {
                if (++m_iMDChkTimerOut >= C_MDCHK_TIMEOUT)
                {
                    SendModeCheck_Retry();
                }
            }

            timer_PKProc.Enabled = true;
        }

        #endregion

        private void PacketProc(string readdata)
        {
            CRPacket RPK;

            // Serial reads arrive in arbitrary chunks, so one string need not be one packet;
            // finished packets are then read from CDefine.T_PKQue.
            m_RecvProc.SetData(readdata);

            while (CDefine.T_PKQue.Count > 0)
            {
                RPK = CDefine.T_PKQue.Dequeue();
                // Mode-check replies come about once a second and are kept out of the log.
                if (RPK.PKKind != CRPacket.PacketKind.PK_HW_C)
                {
                    CLog.DBGOUT(string.Format("[RECV][{0}]", RPK.RecvData));
                }

                switch (RPK.PKKind)
                {
                    case CRPacket.PacketKind.PK_DL_E:   // erase
                    case CRPacket.PacketKind.PK_DL_D:   // program
                    case CRPacket.PacketKind.PK_DL_V:   // verify
                        RecvDL(RPK);
                        break;
                    case CRPacket.PacketKind.PK_HW_F:   // Firmware Info
                        m_sFWInfo = string.Format("[{0} : {1} : {2}]", RPK.FWDesc, RPK.Version, RPK.MakeDate);
                        SetStatusLabel(m_sFWInfo, false);
                        break;
                    case CRPacket.PacketKind.PK_HW_C:   // Mode Check
                        // The reply ends the pending check and restarts the one-shot poll timer.
                        m_bMDChkSendFlag = false;
                        timer_MDChk.Enabled = true;
                        // Only a change of mode refreshes firmware info, the mode label and the
                        // buttons; repeated identical replies change nothing.
                        if (CDefine.T_OprtMD != RPK.OprtMD)
                        {
                            SendFirmwareInfo();

                            CDefine.T_OprtMD = RPK.OprtMD;
                            SetStatusLabel_Mode();
                            ControlDisplay();

                            // Even blank text restarts the 30-tick countdown.
                            SetStatusLabel("", false);
                        }
                        break;
                    default:
                        break;

                }

            }
        }
        #region Display Status
        public void SetStatusLabel(string statStr, bool ErrFlag)
        {
            // Each call restarts the countdown, so the label clears about 30 seconds after the
            // latest message.
            m_iStatusLabelDisTime = C_StatusLabelDisplayTime;

            if (ErrFlag == true)
            {
                StatusLabel.ForeColor = Color.DarkRed;
            }
            else
            {
                StatusLabel.ForeColor = SystemColors.ControlText;
            }
            StatusLabel.Text = statStr;
        }

        private void SetStatusLabel_Port()
        {
            if (CDefine.T_ComPort != "")
            {
                StatusLabel_Port.Text = "[" + CDefine.T_ComPort + "]";
            }
            else
            {
                StatusLabel_Port.Text = "";

            }
        }

        private void SetStatusLabel_Mode()
        {
            if (CDefine.T_OprtMD != CDefine.OperationMode.None)
            {
                if (CDefine.T_OprtMD == CDefine.OperationMode.Bootloader)
                {
                    StatusLabel_Mode.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    StatusLabel_Mode.ForeColor = Color.DarkRed;
                }

                StatusLabel_Mode.Text = "[" + CDefine.T_OprtMD.ToString() + "]";
            }
            else
            {
                StatusLabel_Mode.Text = "";
            }
        }

        private void ClearStatusLabel_All()
        {
            StatusLabel.Text = "";
            StatusLabel_Port.Text = "";
            StatusLabel_Mode.Text = "";
        }
        #endregion

        #region MCU Download/Verify
        /// <summary>
        /// The file is reloaded from Txt_FileName.Text so the run uses its current contents; on
        /// failure the run state and polling are restored and false is returned.
        /// </summary>
        private Boolean InitDLProc(DLKind dlKind)
        {
            m_DLK = dlKind;

            timer_MDChk.Enabled = false;

            CHexLoad HEXLD = new CHexLoad(Txt_FileName.Text);
            m_SLHexData.Clear();

            if (!HEXLD.LoadData(ref m_SLHexData))
            {
                MessageBox.Show("Hex File load fail !!", "Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CLog.ERROUT("[Hex File load Fail][" + Txt_FileName.Text + "]");
                m_DLK = DLKind.None;
                timer_MDChk.Enabled = true;
                return false;
            }

            m_iSPKCnt = 0;
            m_iTimeOut = 0;
            m_DLRes = DLResult.Succ;

            if (m_DLK == DLKind.Download)
            {
                // Download sends one erase packet plus one per page, so 4 pages give 5 packets;
                // Verify sends one per page.
                m_iMaxPKCnt = m_SLHexData.Count + 1;
                m_FormProgress = new FormProgress(C_StatusLabelDisplayTime + 10);
            }
            else
            {
                m_iMaxPKCnt = m_SLHexData.Count;
                m_FormProgress = new FormProgress(C_StatusLabelDisplayTime);
            }

            // The main form hides while the progress window is shown; EndDLProc reverses both.
            m_FormProgress.Show();
            this.Hide();

            SendDL();

            return true;
        }

        /// <summary>
        /// Ends successful and failed runs alike: reports the result, restores the main window,
        /// closes the progress form and resumes mode polling.
        /// </summary>
        private void EndDLProc()
        {
            string str = "";
            if (m_DLK == DLKind.Download)
            {
                str = "Hex Download";
            }
            else
            {
                str = "Firmware Verify";
            }

            if (m_DLRes != DLResult.Succ)
            {
                SetStatusLabel((str + " Fail !"), true);
                MessageBox.Show((str + " Fail !"), str, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                SetStatusLabel((str + " Successful !"), false);
            }

            this.Show();
            m_FormProgress.Close();

            // Clearing m_DLK stops the step timeout and makes RecvDL drop late replies.
            m_DLK = DLKind.None;
            m_DLRes = DLResult.None;

            timer_MDChk.Enabled = true;
        }

        private void SendDL()
        {
            string sendPK = "";

            switch (m_DLK)
            {
                case DLKind.Download:
                    // Step 0 is the erase, which carries the page count; step n sends page n-1
                    // with its index.
                    if (m_iSPKCnt == 0)
                    {
                        sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_DL_E, m_SLHexData.Count);
                    }
                    else
                    {
                        sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_DL_D, (m_iSPKCnt - 1), m_SLHexData[m_iSPKCnt - 1]);
                    }
                    break;
                case DLKind.Verify:
                    // Verify has no erase step, so step n sends page n.
                    sendPK = CSPacket.MakePacket(CRPacket.PacketKind.PK_DL_V, m_iSPKCnt, m_SLHexData[m_iSPKCnt]);
                    break;
                default:
                    return;
            }
            if (!SendData(sendPK))
            {
                FailProc_DL(DLResult.SendFail);
                return;
            }
        }

        private void RecvDL(CRPacket RPK)
        {
            // A reply that comes after the run has ended, e.g. by timeout, is dropped.
            if (m_DLK == DLKind.None) return;

            // A failed reply ends the run at once; no packet is resent.
            if (!RPK.Succ)
            {
                FailProc_DL(DLResult.DataFail);
                return;
            }

            m_iSPKCnt++;
            m_iTimeOut = 0;
            // Example with 4 pages in a download: after the 1st reply pro = 1*100/5 = 20, after
            // the 5th it is 100 and EndDLProc ends the run; integer division rounds down.
            int pro = (m_iSPKCnt * 100) / m_iMaxPKCnt;
            m_FormProgress.SetValue(pro);

            if (m_iSPKCnt >= m_iMaxPKCnt)
            {
                EndDLProc();
            }
            else
            {
                SendDL();
            }
        }

        private void FailProc_DL(DLResult DLRes)
        {
            string errKIND = "";

            m_DLRes = DLRes;

            switch (m_DLK)
            {
                case DLKind.Download:
                    // A failure at step 0 is the erase and has no page to report; at step n the
                    // page involved is n-1.
                    if (m_iSPKCnt == 0)
                    {
                        errKIND = "[ERASE FAIL]";
                    }
                    else
                    {
                        errKIND = "[Page No:" + (m_iSPKCnt - 1) + "][Data:" + m_SLHexData[m_iSPKCnt - 1] + "]";
                    }
                    break;
                case DLKind.Verify:
                    errKIND = "[Page No:" + m_iSPKCnt + "][Data:" + m_SLHexData[m_iSPKCnt] + "]";
                    break;
            }


            if (m_DLK != DLKind.None)
            {
                // Example: a download that times out logs "[Download][Timeout]" followed by the
                // page details.
                CLog.ERROUT("[" + C_DL_KINDSTR[(int)m_DLK - 1] + "][" + C_DL_RESSTR[(int)m_DLRes - 1] + "]" + errKIND);
            }


            EndDLProc();
        }
        #endregion

    }
}
