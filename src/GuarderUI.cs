/*
 * Arms an alarm on Windows Vista or 7 laptops: after checking the chassis type and OS version, the
 * form waits for the user to enter a matching cancel password, then registers for power-setting
 * notifications and shows a LockWindow. While armed, any of these starts a thread running
 * OnPerform when its checkbox flag is set: the monitor turning off, a power source change, a drive
 * removal reported by DriveDetector, a suspend or standby broadcast, or the session ending.
 * OnPerform sends an app command message to this window and beeps in two alternating tones until
 * trigged is cleared. The flags started and trigged and the four notification handles are shared
 * state: startBt_Click sets them, and closing the LockWindow resets them in lw_FormClosing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using Microsoft.Win32;
using System.Threading;
namespace LaptopGuarder
{
    public class GuarderUI : Form
    {
        /// <summary>
        /// These defaults must match the checkboxes' initial Checked state, because the
        /// CheckedChanged handlers are attached only after InitializeComponent sets Checked, so
        /// they do not fire at startup.
        /// </summary>
        private bool lidCheck = true, powerCheck = true, usbCheck = true, suspendCheck = true;

        /// <summary>
        /// Handles returned by RegisterPowerSettingNotification when the form is armed. Both
        /// lw_FormClosing and GuarderFormClosing release them.
        /// </summary>
        private IntPtr hBattCapacity, hMonitorOn, hPowerScheme, hPowerSrc;

        private Guid GUID_BATTERY_PERCENTAGE_REMAINING = new Guid("A7AD8041-B45A-4CAE-87A3-EECBB468A9E1");
        private Guid GUID_MONITOR_POWER_ON = new Guid(0x02731015, 0x4510, 0x4526, 0x99, 0xE6, 0xE5, 0xa1, 0x7e, 0xbd, 0x1a, 0xea);
        private Guid GUID_ACDC_POWER_SOURCE = new Guid(0x5D3E9A59, 0xE9D5, 0x4B00, 0xA6, 0xBD, 0xFF, 0x34, 0xFF, 0x51, 0x65, 0x48);
        private Guid GUID_POWERSCHEME_PERSONALITY = new Guid(0x245D8541, 0x3943, 0x4422, 0xB0, 0x25, 0x13, 0xA7, 0x84, 0xF6, 0x79, 0xB7);
        private Guid GUID_MAX_POWER_SAVINGS = new Guid(0xa1841308, 0x3541, 0x4fab, 0xBC, 0x81, 0xF7, 0x15, 0x56, 0xF2, 0x0B, 0x4A);
        private Guid GUID_MIN_POWER_SAVINGS = new Guid(0x8c5e7fda, 0xE8BF, 0x4a96, 0x9a, 0x85, 0xa6, 0xe2, 0x3a, 0x8c, 0x63, 0x5c);
        private Guid GUID_TYPICAL_POWER_SAVINGS = new Guid(0x381b4222, 0xF694, 0x41f0, 0x96, 0x85, 0xFF, 0x5B, 0xB2, 0x60, 0xDF, 0x2E);

        /// <summary>
        /// Holds the last battery percentage delivered by a power-setting broadcast.
        /// </summary>
        private int powerPercent;
        private string OSVersion;

        /// <summary>
        /// Only the most recently started alarm thread is kept here. Earlier threads still run, and
        /// each stops once trigged goes false.
        /// </summary>
        private Thread shoutThread;
        /// <summary>
        /// started is the armed flag and gates WndProc's power handling and the drive and session
        /// handlers. trigged is the loop condition that keeps every alarm thread beeping.
        /// </summary>
        private bool started = false, trigged = false;

        /// <summary>
        /// Flags so the values can be OR-ed together, as the constructor does.
        /// </summary>
        [Flags]
        public enum EXECUTION_STATE : uint
        {
            ES_SYSTEM_REQUIRED = 0x00000001, //Forces the system to be in the working state by resetting the system idle timer. 
            ES_DISPLAY_REQUIRED = 0x00000002, //Forces the display to be on by resetting the display idle timer. 
            ES_CONTINUOUS = 0x80000000, //Informs the system that the state being set should remain in effect until the next call that uses ES_CONTINUOUS and one of the other state flags is cleared. 
            ES_AWAYMODE_REQUIRED = 0x00000040
        }

        private const int WM_POWERBROADCAST = 0x218;
        private const int WM_HOTKEY = 0x0312;
        private const int PBT_APMQUERYSUSPEND = 0;
        private const int PBT_APMQUERYSTANDBY = 1;

        private const int PBT_APMQUERYSUSPENDFAILED = 2;
        private const int PBT_APMQUERYSTANDBYFAILED = 3;

        private const int PBT_APMSUSPEND = 4;
        private const int PBT_APMSTANDBY = 5;

        private const int PBT_APMRESUMECRITICAL = 6;
        private const int PBT_APMRESUMESUSPEND = 7;
        private const int PBT_APMRESUMESTANDBY = 8;

        private const int PBT_APMBATTERYLOW = 9;
        private const int PBT_APMPOWERSTATUSCHANGE = 10;
        private const int PBT_APMOEMEVENT = 11;
        private const int PBT_APMRESUMEAUTOMATIC = 18;
        private const int PBT_POWERSETTINGCHANGE = 0x8013;
        private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
        private const int DEVICE_NOTIFY_SERVICE_HANDLE = 0x00000001;
        /// <summary>
        /// Returned as the message result to refuse a suspend or standby query.
        /// </summary>
        private const int BROADCAST_QUERY_DENY = 0x424D5144;

        private const uint WM_APPCOMMAND = 0x319;
        private const uint APPCOMMAND_VOLUME_UP = 0xa;
        private const uint APPCOMMAND_VOLUME_DOWN = 0x9;
        private const uint APPCOMMAND_VOLUME_MUTE = 0x8;

        /// <summary>
        /// Created in the constructor. It gets window messages through the default branch of
        /// WndProc.
        /// </summary>
        private DriveDetector driveDetector;

        private static string OS_VISTA = "Windows Vista";
        private static string OS_WIN7 = "Windows 7";

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private CheckBox usbUnplugCheckBox;
        private CheckBox powerChangeCheckBox;
        private CheckBox lidCloseCheckBox;
        private Label label1;
        private Label label2;
        private LinkLabel prirerexLk;
        private Button startBt;
        private CheckBox suspendCheckBox;
        private Button exitBt;
        private TextBox passwdTB;
        private Label passwdLa;
        private Label rePasswdLa;
        private TextBox rePasswdTB;
        private GroupBox groupBox2;
        private PictureBox pictureBox1;
        private Label OSLabel;

        #region "Dllimport Native Func"
        [DllImport("User32", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr RegisterPowerSettingNotification(IntPtr hRecipient, ref Guid PowerSettingGuid, Int32 Flags);

        [DllImport("User32", CallingConvention = CallingConvention.StdCall)]
        private static extern Boolean UnregisterPowerSettingNotification(IntPtr handle);

        //声音
        [DllImport("kernel32.dll")]
        public static extern bool Beep(int frequency, int duration);

        //模拟音量调节
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        //断开会话
        [DllImport("Wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSDisconnectSession(
      System.IntPtr hServer, int sessionId, [MarshalAs(UnmanagedType.Bool)] bool bWait);
        [DllImport("Kernel32.DLL", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE state);

        #endregion

        public GuarderUI()
        {
            // Runs before InitializeComponent, so a failed check closes the form before any
            // control exists. Program then skips Application.Run for the disposed form.
            preDecision();
            // Keeps the system and away mode awake for as long as the form lives.
            // GuarderFormClosing clears this by passing ES_CONTINUOUS alone.
            SetThreadExecutionState(EXECUTION_STATE.ES_SYSTEM_REQUIRED | EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_AWAYMODE_REQUIRED);

            InitializeComponent();

            OSLabel.Text = "您的操作系统是 " + OSVersion;

            FormClosing += GuarderFormClosing;

            driveDetector = new DriveDetector(this);
            // Alarm threads read this.Handle off the UI thread. With the check off, that access
            // does not throw under the debugger.
            CheckForIllegalCrossThreadCalls = false;
            // Subscribed for the form's whole lifetime. The handler itself checks started.
            SystemEvents.SessionEnding += OnSuspend;
            driveDetector.DeviceRemoved += OnDriveRemoved;
        }

        private void preDecision()
        {
            //判断是否为笔记本
            if (!isLaptop())
            {
                MessageBox.Show("您的电脑非笔记本，将无法使用防盗功能。");
                this.Close();
            }

            //判断操作系统版
            OperatingSystem os = Environment.OSVersion;
            OSVersion = "Unknown";

            // Only version 6.0 (Vista) and 6.1 (Windows 7) pass. For example, 6.2 or 10.0 leaves
            // "Unknown" and the form closes.
            if (os.Version.Major == 6)
            {
                if (os.Version.Minor == 0)
                {
                    OSVersion = OS_VISTA;
                }
                else if (os.Version.Minor == 1)
                {
                    OSVersion = OS_WIN7;
                }
            }

            if (OSVersion.Equals("Unknown"))
            {
                MessageBox.Show("您的操作系统不是Vista或Windows 7，将无法使用防盗功能。");
                this.Close();
            }
        }

        /// <summary>
        /// 判断是否为笔记本
        /// </summary>
        /// <returns></returns>
        private bool isLaptop()
        {
            ManagementClass systemEnclosures = new ManagementClass("Win32_SystemEnclosure");
            bool isLaptop = false;
            // The last chassis type read, across all enclosures, decides the result. For example,
            // {3} gives false, {10} gives true, and {3, 9} gives true because the later value
            // overwrites. With no enclosures the result is false.
            foreach (ManagementObject enclosure in systemEnclosures.GetInstances())
            {
                foreach (short chassisType in (short[])enclosure["ChassisTypes"])
                {
                    switch (chassisType)
                    {
                        case 3: // Desktop
                        case 4: // Low Profile Desktop
                        case 5: // Pizza Box
                        case 6: // Mini Tower 
                        case 7: // Tower
                            isLaptop = false;
                            break;
                        case 8: //Portable
                        case 9: //Laptop
                        case 10://Notebook
                        // Any type outside 3–7, even an unlisted one, counts as a laptop.
                        default:
                            isLaptop = true;
                            break;
                    }
                }
            }
            return isLaptop;
        }

        /// <summary>
        /// Closing the lock window disarms. Clearing trigged ends every running alarm loop, the power
        /// notifications that arming registered are released, and the controls are re-enabled.
        /// </summary>
        public void lw_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnregisterPowerSettingNotification(hBattCapacity);
            UnregisterPowerSettingNotification(hMonitorOn);
            UnregisterPowerSettingNotification(hPowerScheme);
            UnregisterPowerSettingNotification(hPowerSrc);
            started = false;
            startBt.Text = "开始";
            trigged = false;
            exitBt.Enabled = true;
            passwdTB.Enabled = true;
            rePasswdTB.Enabled = true;
            lidCloseCheckBox.Enabled = true;
            powerChangeCheckBox.Enabled = true;
            usbUnplugCheckBox.Enabled = true;
            suspendCheckBox.Enabled = true;
        }

        private void startBt_Click(object sender, EventArgs e)
        {
            // Only the unarmed state is handled. While armed a click does nothing, and disarming
            // happens when the lock window closes.
            if (!started)
            {
                if (passwdTB.Text.Equals(""))
                {
                    MessageBox.Show("取消密码不能为空！");
                }
                else if (rePasswdTB.Text.Equals(""))
                {
                    MessageBox.Show("确认密码不能为空！");
                }
                else if (passwdTB.Text != rePasswdTB.Text)
                {
                    MessageBox.Show("两次输入的密码不一致！");
                }
                else
                {
                    // trigged is set before any trigger can start a thread, so the alarm loop in
                    // OnPerform runs until the lock window closes.
                    started = true;
                    startBt.Text = "结束";
                    trigged = true;
                    exitBt.Enabled = false;
                    passwdTB.Enabled = false;
                    rePasswdTB.Enabled = false;
                    lidCloseCheckBox.Enabled = false;
                    powerChangeCheckBox.Enabled = false;
                    usbUnplugCheckBox.Enabled = false;
                    suspendCheckBox.Enabled = false;
                    // Registers before the message box blocks, so power changes that arrive while
                    // it is open are already watched.
                    RegisterForPowerNotifications();
                    MessageBox.Show("系统已进入保护状态\n点击确定锁定Windows...");
                    LockWindow lw = new LockWindow(passwdTB.Text);
                    // Disarming is tied to this window's closing, not to the main form.
                    lw.FormClosing += new FormClosingEventHandler(lw_FormClosing);
                    lw.Show();
                }
            }
        }

        /// <summary>
        /// Header of the power-setting broadcast. With Pack = 4 it is 20 bytes (16-byte Guid plus a
        /// 4-byte length), and the setting's data follows it directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        internal struct POWERBROADCAST_SETTING
        {
            public Guid PowerSetting;
            public int DataLength;
        }

        /// <summary>
        /// Closing the main form releases the registrations, detaches from DriveDetector and lets
        /// the system idle again.
        /// </summary>
        public void GuarderFormClosing(object sender, FormClosingEventArgs e)
        {
            UnregisterPowerSettingNotification(hBattCapacity);
            UnregisterPowerSettingNotification(hMonitorOn);
            UnregisterPowerSettingNotification(hPowerScheme);
            UnregisterPowerSettingNotification(hPowerSrc);
            driveDetector.DeviceRemoved -= OnDriveRemoved;
            SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS);
        }

        /// <summary>
        /// Reached only through WndProc while armed, so started is not checked again here.
        /// </summary>
        private void OnMonitorClosed()
        {
            if (lidCheck)
            {
                shoutThread = new Thread(OnPerform);
                shoutThread.Start();
            }
        }

        private void OnPowerSourceChange()
        {
            if (powerCheck)
            {
                shoutThread = new Thread(OnPerform);
                shoutThread.Start();
            }
        }

        /// <summary>
        /// DriveDetector raises removals whether or not the form is armed, so started is checked
        /// here.
        /// </summary>
        private void OnDriveRemoved(object sender, DriveDetectorEventArgs e)
        {
            if (started && usbCheck)
            {
                shoutThread = new Thread(OnPerform);
                shoutThread.Start();
            }
        }

        private void OnSuspend(object sender, SessionEndingEventArgs e)
        {
            if (started && suspendCheck)
            {
                // Asks Windows to cancel the logoff or shutdown before the alarm starts.
                e.Cancel = true;
                shoutThread = new Thread(OnPerform);
                shoutThread.Start();
            }
        }

        /// <summary>
        /// Reached only from OnPowerBroadcast, which WndProc calls only while armed.
        /// </summary>
        private void OnSuspend()
        {
            if (suspendCheck)
            {
                shoutThread = new Thread(OnPerform);
                shoutThread.Start();
            }
        }


        private void OnPerform()
        {
            // Sends 50 volume messages before the first beep. The loop below sends one more before
            // each beep.
            for (int i = 1; i <= 50; ++i)
            {
                //调高音量
                SendMessage(this.Handle, WM_APPCOMMAND, 0x30292, 0xa0000);
            }
            // Each pass beeps for 600 ms, with 3000 Hz on even i and 2300 Hz on odd i, so one full
            // two-tone cycle lasts 1.2 s. The loop checks trigged only between beeps.
            for (int i = 0; trigged; ++i)
            {
                //调高音量
                SendMessage(this.Handle, WM_APPCOMMAND, 0x30292, 0xa0000);
                if (i % 2 == 0) Beep(3000, 600);
                else Beep(2300, 600);
            }
        }

        private void OnPowerBroadcast(ref Message m)
        {
            // All four suspend and standby codes are answered with a denial and start the alarm. A
            // setting change is decoded. Any other code returns without a result, and WndProc does
            // not forward it to base.
            switch (m.WParam.ToInt32())
            {
                case PBT_APMQUERYSUSPEND:
                    m.Result = (IntPtr)BROADCAST_QUERY_DENY;
                    OnSuspend();
                    return;
                case PBT_APMQUERYSTANDBY:
                    m.Result = (IntPtr)BROADCAST_QUERY_DENY;
                    OnSuspend();
                    return;
                case PBT_APMSUSPEND:
                    m.Result = (IntPtr)BROADCAST_QUERY_DENY;
                    OnSuspend();
                    return;
                case PBT_APMSTANDBY:
                    m.Result = (IntPtr)BROADCAST_QUERY_DENY;
                    OnSuspend();
                    return;
                case PBT_POWERSETTINGCHANGE:
                    PowerSettingChange(m);
                    return;
                case PBT_APMQUERYSUSPENDFAILED:
                    return;
                case PBT_APMQUERYSTANDBYFAILED:
                    return;
            }
        }

        private void PowerSettingChange(Message m)
        {
            // The Guid and length are read first. The value lies right after the header, at LParam
            // plus 20 bytes.
            POWERBROADCAST_SETTING ps = (POWERBROADCAST_SETTING)Marshal.PtrToStructure(m.LParam, typeof(POWERBROADCAST_SETTING));
            // Pointer to data field
            IntPtr pData = (IntPtr)((Int64)m.LParam + Marshal.SizeOf(ps));
            // Data field
            int iData;

            // Only 4-byte values are decoded. Broadcasts with any other length are ignored.
            if (ps.DataLength == Marshal.SizeOf(typeof(int)))
            {
                // Data type is Int
                iData = (int)Marshal.PtrToStructure(pData, typeof(int));

                if (ps.PowerSetting == GUID_BATTERY_PERCENTAGE_REMAINING)
                {
                    powerPercent = iData;
                }
                else if (ps.PowerSetting == GUID_MONITOR_POWER_ON)
                {
                    // A value of 0 starts the alarm. Other monitor values are ignored.
                    if (iData == 0)
                        OnMonitorClosed();
                }
                else if (ps.PowerSetting == GUID_ACDC_POWER_SOURCE)
                {
                    // Only the value 1 starts the alarm. Any other value, such as 0, is ignored.
                    if (iData == 1)
                    {
                        OnPowerSourceChange();
                    }
                }
            }
        }

        private void lidCloseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            lidCheck = lidCloseCheckBox.Checked;
        }

        private void powerChangeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            powerCheck = powerChangeCheckBox.Checked;
        }

        private void usbUnplugCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            usbCheck = usbUnplugCheckBox.Checked;
        }

        private void suspendCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            suspendCheck = suspendCheckBox.Checked;
        }

        private void RegisterForPowerNotifications()
        {
            // Each call passes this window's handle, so the broadcasts arrive in WndProc as
            // WM_POWERBROADCAST.
            hPowerSrc = RegisterPowerSettingNotification(this.Handle, ref GUID_ACDC_POWER_SOURCE,
                                                          DEVICE_NOTIFY_WINDOW_HANDLE);
            hBattCapacity = RegisterPowerSettingNotification(this.Handle, ref GUID_BATTERY_PERCENTAGE_REMAINING,
                                                             DEVICE_NOTIFY_WINDOW_HANDLE);
            hMonitorOn = RegisterPowerSettingNotification(this.Handle, ref GUID_MONITOR_POWER_ON,
                                                          DEVICE_NOTIFY_WINDOW_HANDLE);
            // The power-scheme handle is registered, but PowerSettingChange does not act on its
            // broadcasts.
            hPowerScheme = RegisterPowerSettingNotification(this.Handle, ref GUID_POWERSCHEME_PERSONALITY,
                                                          DEVICE_NOTIFY_WINDOW_HANDLE);
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Hotkey messages skip the drive detector and go straight to base.
                case WM_HOTKEY:
                    break;
                case WM_POWERBROADCAST:
                    // Unarmed, the broadcast gets the default answer. Armed, base.WndProc would
                    // overwrite the answer OnPowerBroadcast gives.
                    if (!started)
                        break;
                    OnPowerBroadcast(ref m);
                    return;
                default:
                    // The drive detector sees every message except hotkey and power broadcasts,
                    // and base.WndProc still runs afterward.
                    if (driveDetector != null)
                        driveDetector.WndProc(ref m);
                    break;
            }
            base.WndProc(ref m);
        }

        private void exitBt_Click(object sender, EventArgs e)
        {
            // Aborts only the thread held in shoutThread before closing.
            if (shoutThread != null && shoutThread.IsAlive)
                shoutThread.Abort();
            this.Close();
        }

        private void prirerexLk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.Visible = true;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The four checkboxes start checked and get their CheckedChanged
        /// handlers attached after Checked is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuarderUI));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.suspendCheckBox = new System.Windows.Forms.CheckBox();
            this.usbUnplugCheckBox = new System.Windows.Forms.CheckBox();
            this.powerChangeCheckBox = new System.Windows.Forms.CheckBox();
            this.lidCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.prirerexLk = new System.Windows.Forms.LinkLabel();
            this.startBt = new System.Windows.Forms.Button();
            this.exitBt = new System.Windows.Forms.Button();
            this.passwdTB = new System.Windows.Forms.TextBox();
            this.passwdLa = new System.Windows.Forms.Label();
            this.rePasswdLa = new System.Windows.Forms.Label();
            this.rePasswdTB = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.OSLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.suspendCheckBox);
            this.groupBox1.Controls.Add(this.usbUnplugCheckBox);
            this.groupBox1.Controls.Add(this.powerChangeCheckBox);
            this.groupBox1.Controls.Add(this.lidCloseCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(89, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 121);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选项";
            // 
            // suspendCheckBox
            // 
            this.suspendCheckBox.AutoSize = true;
            this.suspendCheckBox.Checked = true;
            this.suspendCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.suspendCheckBox.Location = new System.Drawing.Point(31, 98);
            this.suspendCheckBox.Name = "suspendCheckBox";
            this.suspendCheckBox.Size = new System.Drawing.Size(78, 16);
            this.suspendCheckBox.TabIndex = 3;
            this.suspendCheckBox.Text = "关机/注销";
            this.suspendCheckBox.UseVisualStyleBackColor = true;
            this.suspendCheckBox.CheckedChanged += new System.EventHandler(this.suspendCheckBox_CheckedChanged);
            // 
            // usbUnplugCheckBox
            // 
            this.usbUnplugCheckBox.AutoSize = true;
            this.usbUnplugCheckBox.Checked = true;
            this.usbUnplugCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.usbUnplugCheckBox.Location = new System.Drawing.Point(31, 72);
            this.usbUnplugCheckBox.Name = "usbUnplugCheckBox";
            this.usbUnplugCheckBox.Size = new System.Drawing.Size(90, 16);
            this.usbUnplugCheckBox.TabIndex = 2;
            this.usbUnplugCheckBox.Text = "USB设备拔出";
            this.usbUnplugCheckBox.UseVisualStyleBackColor = true;
            this.usbUnplugCheckBox.CheckedChanged += new System.EventHandler(this.usbUnplugCheckBox_CheckedChanged);
            // 
            // powerChangeCheckBox
            // 
            this.powerChangeCheckBox.AutoSize = true;
            this.powerChangeCheckBox.Checked = true;
            this.powerChangeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.powerChangeCheckBox.Location = new System.Drawing.Point(31, 46);
            this.powerChangeCheckBox.Name = "powerChangeCheckBox";
            this.powerChangeCheckBox.Size = new System.Drawing.Size(72, 16);
            this.powerChangeCheckBox.TabIndex = 1;
            this.powerChangeCheckBox.Text = "电源拔出";
            this.powerChangeCheckBox.UseVisualStyleBackColor = true;
            this.powerChangeCheckBox.CheckedChanged += new System.EventHandler(this.powerChangeCheckBox_CheckedChanged);
            // 
            // lidCloseCheckBox
            // 
            this.lidCloseCheckBox.AutoSize = true;
            this.lidCloseCheckBox.Checked = true;
            this.lidCloseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lidCloseCheckBox.Location = new System.Drawing.Point(31, 20);
            this.lidCloseCheckBox.Name = "lidCloseCheckBox";
            this.lidCloseCheckBox.Size = new System.Drawing.Size(72, 16);
            this.lidCloseCheckBox.TabIndex = 0;
            this.lidCloseCheckBox.Text = "翻盖合上";
            this.lidCloseCheckBox.UseVisualStyleBackColor = true;
            this.lidCloseCheckBox.CheckedChanged += new System.EventHandler(this.lidCloseCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(28, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "当检测到";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(249, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "时发出警报";
            // 
            // prirerexLk
            // 
            this.prirerexLk.AutoSize = true;
            this.prirerexLk.Location = new System.Drawing.Point(256, 335);
            this.prirerexLk.Name = "prirerexLk";
            this.prirerexLk.Size = new System.Drawing.Size(65, 12);
            this.prirerexLk.TabIndex = 3;
            this.prirerexLk.TabStop = true;
            this.prirerexLk.Text = "示例开发组";
            this.prirerexLk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.prirerexLk_LinkClicked);
            // 
            // startBt
            // 
            this.startBt.Location = new System.Drawing.Point(91, 288);
            this.startBt.Name = "startBt";
            this.startBt.Size = new System.Drawing.Size(75, 23);
            this.startBt.TabIndex = 4;
            this.startBt.Text = "开始";
            this.startBt.UseVisualStyleBackColor = true;
            this.startBt.Click += new System.EventHandler(this.startBt_Click);
            // 
            // exitBt
            // 
            this.exitBt.Location = new System.Drawing.Point(178, 288);
            this.exitBt.Name = "exitBt";
            this.exitBt.Size = new System.Drawing.Size(75, 23);
            this.exitBt.TabIndex = 8;
            this.exitBt.Text = "退出";
            this.exitBt.UseVisualStyleBackColor = true;
            this.exitBt.Click += new System.EventHandler(this.exitBt_Click);
            // 
            // passwdTB
            // 
            this.passwdTB.Location = new System.Drawing.Point(81, 30);
            this.passwdTB.Name = "passwdTB";
            this.passwdTB.Size = new System.Drawing.Size(100, 21);
            this.passwdTB.TabIndex = 9;
            this.passwdTB.UseSystemPasswordChar = true;
            // 
            // passwdLa
            // 
            this.passwdLa.AutoSize = true;
            this.passwdLa.Location = new System.Drawing.Point(16, 34);
            this.passwdLa.Name = "passwdLa";
            this.passwdLa.Size = new System.Drawing.Size(59, 12);
            this.passwdLa.TabIndex = 10;
            this.passwdLa.Text = "设置密码:";
            // 
            // rePasswdLa
            // 
            this.rePasswdLa.AutoSize = true;
            this.rePasswdLa.Location = new System.Drawing.Point(16, 59);
            this.rePasswdLa.Name = "rePasswdLa";
            this.rePasswdLa.Size = new System.Drawing.Size(59, 12);
            this.rePasswdLa.TabIndex = 11;
            this.rePasswdLa.Tag = "";
            this.rePasswdLa.Text = "确认密码:";
            // 
            // rePasswdTB
            // 
            this.rePasswdTB.Location = new System.Drawing.Point(81, 57);
            this.rePasswdTB.Name = "rePasswdTB";
            this.rePasswdTB.Size = new System.Drawing.Size(100, 21);
            this.rePasswdTB.TabIndex = 12;
            this.rePasswdTB.UseSystemPasswordChar = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.passwdLa);
            this.groupBox2.Controls.Add(this.rePasswdTB);
            this.groupBox2.Controls.Add(this.rePasswdLa);
            this.groupBox2.Controls.Add(this.passwdTB);
            this.groupBox2.Location = new System.Drawing.Point(67, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 95);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "取消密码";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(231, 332);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 19);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // OSLabel
            // 
            this.OSLabel.AutoSize = true;
            this.OSLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OSLabel.ForeColor = System.Drawing.Color.Brown;
            this.OSLabel.Location = new System.Drawing.Point(12, 336);
            this.OSLabel.Name = "OSLabel";
            this.OSLabel.Size = new System.Drawing.Size(0, 12);
            this.OSLabel.TabIndex = 15;
            // 
            // GuarderUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 363);
            this.ControlBox = false;
            this.Controls.Add(this.OSLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.exitBt);
            this.Controls.Add(this.startBt);
            this.Controls.Add(this.prirerexLk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GuarderUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "笔记本守卫者 v1.0";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
