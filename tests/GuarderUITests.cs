/*
 * Drives GuarderUI in one process. Each test builds and shows a fresh window, fills its text boxes
 * and clicks its buttons, then feeds power, device and session events into its private WndProc or
 * handler by reflection. The alarm thread and the trigger flag are read and reset through private
 * fields. Dispose ends any alarm and closes every open form, so the next test starts clean.
 * Message boxes are answered by a timer that records their texts and closes them. Tests run one at
 * a time because they share Application.OpenForms and the CHASSIS_TYPES variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using LaptopGuarder;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the main window as Program builds it. The README's test command sets CHASSIS_TYPES=10
/// and preloads the Windows API stand-in, so the laptop and OS checks see a Windows 7 notebook.
/// The tests play the system's part by handing the window's WndProc the messages Windows sends.
/// </summary>
public class GuarderUITests : IDisposable
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    private const int WM_POWERBROADCAST = 0x218, PBT_APMQUERYSUSPEND = 0, PBT_POWERSETTINGCHANGE = 0x8013;
    /// <summary>
    /// The result the window is expected to return for a suspend query in order to refuse the
    /// suspend.
    /// </summary>
    private const int BROADCAST_QUERY_DENY = 0x424D5144;
    private const int WM_DEVICECHANGE = 0x0219, DBT_DEVICEARRIVAL = 0x8000, DBT_DEVICEREMOVECOMPLETE = 0x8004;
    private const int DBT_DEVTYP_VOLUME = 2, DBT_DEVTYP_PORT = 3;
    /// <summary>
    /// Power settings the window reacts to. Below, the monitor value 0 means off and 1 means on,
    /// and the power-source value 1 means battery and 0 means AC.
    /// </summary>
    private const string GUID_MONITOR_POWER_ON = "02731015-4510-4526-99E6-E5A17EBD1AEA";
    private const string GUID_ACDC_POWER_SOURCE = "5D3E9A59-E9D5-4B00-A6BD-FF34FF516548";
    /// <summary>
    /// Controls that arming must disable and disarming must re-enable. Skip(3) leaves the last
    /// four, which are the trigger check boxes.
    /// </summary>
    private static readonly string[] Locked = { "exitBt", "passwdTB", "rePasswdTB",
        "lidCloseCheckBox", "powerChangeCheckBox", "usbUnplugCheckBox", "suspendCheckBox" };

    /// <summary>
    /// A new form for each test, since xUnit creates a fresh instance of the test class for every
    /// test case.
    /// </summary>
    private GuarderUI form = new GuarderUI();

    public GuarderUITests()
    {
        // Shown so it joins Application.OpenForms, which Dispose walks to close every window.
        form.Show();
    }

    public void Dispose()
    {
        // Ends any alarm loop before the windows go.
        typeof(GuarderUI).GetField("trigged", Private).SetValue(form, false);
        // Waits for the alarm loop to end once the flag is cleared, so no thread outlives its
        // form.
        if (Alarm != null)
            Alarm.Join();
        // Reversed so newer windows such as a lock window or about box close before the main form.
        // ToList copies the collection because closing forms changes it.
        foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
            open.Close();
    }

    private T Find<T>(Control parent, string name) where T : Control
    {
        // Searches all descendants. A missing name makes [0] throw IndexOutOfRangeException, which
        // fails the test.
        return (T)parent.Controls.Find(name, true)[0];
    }

    private Thread Alarm
    {
        // Null until the window starts an alarm. Most tests take a non-null thread as proof that
        // an alarm was raised.
        get { return (Thread)typeof(GuarderUI).GetField("shoutThread", Private).GetValue(form); }
    }

    private LockWindow Lock
    {
        // Null when no lock window is open, and throws if two are.
        get { return Application.OpenForms.OfType<LockWindow>().SingleOrDefault(); }
    }

    /// <summary>
    /// Runs what the user does and answers every message box it shows; returns their texts.
    /// </summary>
    private static List<string> Answering(Action action)
    {
        List<string> texts = new List<string>();
        // A Windows Forms timer ticks through this thread's message loop, which a modal message
        // box keeps running. The tick can therefore close the box that is blocking action.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // The text is read from a private field of the box, so this depends on the message
                // box implementation in use.
                texts.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                // Closing the box makes the pending MessageBox.Show inside action return, so
                // action can go on.
                box.Close();
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            // Stops the timer so it cannot close boxes raised by later steps.
            timer.Dispose();
        }
        // One entry per box, in the order shown; empty if action showed none.
        return texts;
    }

    private List<string> Arm(string password, string confirmation)
    {
        Find<TextBox>(form, "passwdTB").Text = password;
        Find<TextBox>(form, "rePasswdTB").Text = confirmation;
        // Arming shows a message box on success and on refusal, so the click runs through
        // Answering.
        return Answering(Find<Button>(form, "startBt").PerformClick);
    }

    private Message Send(int msg, int wParam, IntPtr lParam)
    {
        // A single-element array, because Invoke copies the ref argument back into it. args[0]
        // then holds the Message with the Result the window set.
        object[] args = { Message.Create(form.Handle, msg, (IntPtr)wParam, lParam) };
        typeof(GuarderUI).GetMethod("WndProc", Private).Invoke(form, args);
        return (Message)args[0];
    }

    /// <summary>
    /// Hands the window a broadcast whose structure (ints from the given offset on, after an
    /// optional Guid) lies in unmanaged memory, as Windows does.
    /// </summary>
    private Message Send(int msg, int wParam, Guid? setting, params int[] fields)
    {
        // A Guid takes 16 bytes, so the ints start after it. With a setting and fields (4, 0), the
        // block is 24 bytes: Guid at 0, 4 at 16, 0 at 20, matching a power-setting broadcast of
        // Guid, data length and data.
        int offset = setting.HasValue ? 16 : 0;
        IntPtr broadcast = Marshal.AllocHGlobal(offset + 4 * fields.Length);
        try
        {
            if (setting.HasValue)
                Marshal.StructureToPtr(setting.Value, broadcast, false);
            for (int i = 0; i < fields.Length; i++)
                Marshal.WriteInt32(broadcast, offset + 4 * i, fields[i]);
            return Send(msg, wParam, broadcast);
        }
        finally
        {
            // The window handles the message synchronously, so the block can be freed as soon as
            // Send returns.
            Marshal.FreeHGlobal(broadcast);
        }
    }

    [Fact]
    public void Start_SaysWindows7_WithTheFourOptionsChecked()
    {
        Assert.Equal("您的操作系统是 Windows 7", Find<Label>(form, "OSLabel").Text);
        // The four trigger check boxes are expected to start checked.
        foreach (string option in Locked.Skip(3))
            Assert.True(Find<CheckBox>(form, option).Checked);
    }

    [Fact]
    public void Start_OnADesktop_TellsSoAndEndsQuietly()
    {
        // A desktop chassis number. Main should show exactly one refusal box and open no further
        // main window.
        Environment.SetEnvironmentVariable("CHASSIS_TYPES", "3");
        try
        {
            MethodInfo main = typeof(GuarderUI).Assembly.EntryPoint;
            Assert.Equal(new[] { "您的电脑非笔记本，将无法使用防盗功能。" }, Answering(() => main.Invoke(null, null)));
            // The fixture's own form is still open. Any other GuarderUI would mean Main went on
            // past the refusal.
            Assert.DoesNotContain(Application.OpenForms.OfType<GuarderUI>(), f => f != form);
        }
        finally
        {
            // Restores the notebook value the other tests rely on, even when an assertion fails.
            Environment.SetEnvironmentVariable("CHASSIS_TYPES", "10");
        }
    }

    [Theory]
    [InlineData("10", true)]  // Notebook
    [InlineData("9", true)]   // Laptop
    [InlineData("8", true)]   // Portable
    [InlineData("3", false)]  // Desktop
    [InlineData("7", false)]  // Tower
    [InlineData(null, false)] // no enclosure
    public void IsLaptop_FollowsTheChassisType(string chassisTypes, bool laptop)
    {
        // A null value removes the variable, so no enclosure is reported and the check must say
        // false.
        Environment.SetEnvironmentVariable("CHASSIS_TYPES", chassisTypes);
        try
        {
            Assert.Equal(laptop, typeof(GuarderUI).GetMethod("isLaptop", Private).Invoke(form, null));
        }
        finally
        {
            Environment.SetEnvironmentVariable("CHASSIS_TYPES", "10");
        }
    }

    [Fact]
    public void Exit_ClosesTheWindow()
    {
        Find<Button>(form, "exitBt").PerformClick();
        // Close on a form shown modelessly disposes it.
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Start_WithTheSamePasswordTwice_ArmsAndLocks()
    {
        // Exactly one box confirms arming. Answering closes it, after which the lock window is
        // expected.
        Assert.Equal(new[] { "系统已进入保护状态\n点击确定锁定Windows..." }, Arm("secret", "secret"));
        Assert.Equal("结束", Find<Button>(form, "startBt").Text);
        foreach (string name in Locked)
            Assert.False(Find<Control>(form, name).Enabled, name);
        Assert.True(Lock.Visible);
        Assert.True(Lock.TopMost);
    }

    [Theory]
    [InlineData("", "secret", "取消密码不能为空！")]
    [InlineData("secret", "", "确认密码不能为空！")]
    [InlineData("secret", "other", "两次输入的密码不一致！")]
    public void Start_RefusesAMissingOrMismatchedPassword(string password, string confirmation, string message)
    {
        // Each refusal shows exactly one box and leaves the window disarmed with no lock window.
        Assert.Equal(new[] { message }, Arm(password, confirmation));
        Assert.Equal("开始", Find<Button>(form, "startBt").Text);
        Assert.True(Find<Button>(form, "exitBt").Enabled);
        Assert.Null(Lock);
    }

    [Theory]
    [InlineData("lidCloseCheckBox", true, GUID_MONITOR_POWER_ON, 0, true)]      // monitor off
    [InlineData("lidCloseCheckBox", true, GUID_MONITOR_POWER_ON, 1, false)]     // monitor on
    [InlineData("lidCloseCheckBox", false, GUID_MONITOR_POWER_ON, 0, false)]
    [InlineData("powerChangeCheckBox", true, GUID_ACDC_POWER_SOURCE, 1, true)]  // on battery
    [InlineData("powerChangeCheckBox", true, GUID_ACDC_POWER_SOURCE, 0, false)] // back on AC
    [InlineData("powerChangeCheckBox", false, GUID_ACDC_POWER_SOURCE, 1, false)]
    public void PowerSettingChange_WhileArmed_AlarmsForACheckedTrigger(string option, bool optionChecked, string setting, int value, bool alarm)
    {
        // Set before arming, since arming disables the check boxes.
        Find<CheckBox>(form, option).Checked = optionChecked;
        Arm("secret", "secret");
        // Data length 4, then the value. For example, GUID_MONITOR_POWER_ON with 0 reports the
        // monitor off, which should alarm only if lid-close is checked.
        Send(WM_POWERBROADCAST, PBT_POWERSETTINGCHANGE, new Guid(setting), 4, value);
        // Requires a running alarm thread, not merely a created one.
        Assert.Equal(alarm, Alarm != null && Alarm.IsAlive);
    }

    [Theory]
    [InlineData(true, true, DBT_DEVICEREMOVECOMPLETE, DBT_DEVTYP_VOLUME, true)]
    [InlineData(false, true, DBT_DEVICEREMOVECOMPLETE, DBT_DEVTYP_VOLUME, false)]
    [InlineData(true, false, DBT_DEVICEREMOVECOMPLETE, DBT_DEVTYP_VOLUME, false)]
    [InlineData(true, true, DBT_DEVICEARRIVAL, DBT_DEVTYP_VOLUME, false)]
    [InlineData(true, true, DBT_DEVICEREMOVECOMPLETE, DBT_DEVTYP_PORT, false)]
    public void DeviceChange_AlarmsWhenAVolumeIsRemoved_WhileArmed(bool armed, bool optionChecked, int wParam, int deviceType, bool alarm)
    {
        // Set before arming, since arming disables the check box.
        Find<CheckBox>(form, "usbUnplugCheckBox").Checked = optionChecked;
        if (armed)
            Arm("secret", "secret");
        // Five ints: size 20, device type, reserved 0, unit mask 1, flags 0. DriveDetector reads
        // only the first three, as its header.
        Send(WM_DEVICECHANGE, wParam, null, 20, deviceType, 0, 1, 0);
        // Only a complete removal of a volume, while armed with the option checked, should start
        // an alarm. Arrival and port removal should not.
        Assert.Equal(alarm, Alarm != null);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SuspendQuery_IsDeniedWithAnAlarm_WhileArmed(bool armed)
    {
        if (armed)
            Arm("secret", "secret");
        // While armed, the Result should be BROADCAST_QUERY_DENY, refusing the suspend. While
        // disarmed, it should be anything else.
        Assert.Equal(armed, Send(WM_POWERBROADCAST, PBT_APMQUERYSUSPEND, IntPtr.Zero).Result == (IntPtr)BROADCAST_QUERY_DENY);
        Assert.Equal(armed, Alarm != null);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SessionEnding_IsCancelledWithAnAlarm_WhileArmed(bool armed)
    {
        if (armed)
            Arm("secret", "secret");
        // Cancel starts false, and the handler is expected to set it only while armed.
        SessionEndingEventArgs e = new SessionEndingEventArgs(SessionEndReasons.SystemShutdown);
        // Mono never raises SystemEvents.SessionEnding, so this calls the handler the constructor subscribed.
        typeof(GuarderUI).GetMethod("OnSuspend", Private, null, new[] { typeof(object), typeof(SessionEndingEventArgs) }, null)
            .Invoke(form, new object[] { null, e });
        Assert.Equal(armed, e.Cancel);
        Assert.Equal(armed, Alarm != null);
    }

    [Fact]
    public void LockWindow_StaysOnAWrongPassword_AndDisarmsOnTheRightOne()
    {
        Arm("secret", "secret");
        // Starts an alarm, so the test can show that the right password also stops it.
        Send(WM_POWERBROADCAST, PBT_APMQUERYSUSPEND, IntPtr.Zero);
        LockWindow lockWindow = Lock;
        TextBox passwd = Find<TextBox>(lockWindow, "passwdTB");
        Button ok = Find<Button>(lockWindow, "okBt");

        passwd.Text = "wrong";
        // A wrong password shows one box and leaves the lock window open with the alarm running.
        Assert.Equal(new[] { "密码错误！" }, Answering(ok.PerformClick));
        Assert.True(lockWindow.Visible);
        Assert.True(Alarm.IsAlive);

        passwd.Text = "secret";
        ok.PerformClick();
        // The right password closes and disposes the lock window, after which the main window
        // should be disarmed.
        Assert.True(lockWindow.IsDisposed);
        // The timeout makes a still-running alarm fail the test instead of hanging it.
        Assert.True(Alarm.Join(5000));
        Assert.Equal("开始", Find<Button>(form, "startBt").Text);
        foreach (string name in Locked)
            Assert.True(Find<Control>(form, name).Enabled, name);
    }

    [Fact]
    public void Link_OpensTheAboutBox_WhoseButtonClosesIt()
    {
        LinkLabel link = Find<LinkLabel>(form, "prirerexLk");
        // OnLinkClicked is protected, so it is invoked by reflection with the label's first link
        // to raise LinkClicked, as a click would.
        typeof(LinkLabel).GetMethod("OnLinkClicked", Private).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
        Assert.Equal("关于", about.Text);
        // Reads only direct children, which is where the about box's labels sit.
        string[] texts = about.Controls.Cast<Control>().Select(c => c.Text).ToArray();
        Assert.Contains("笔记本守卫者 v1.0", texts);
        Assert.Contains("示例开发组", texts);
        Find<Button>(about, "okBt").PerformClick();
        Assert.True(about.IsDisposed);
        // Closing the about box must leave the main form open.
        Assert.False(form.IsDisposed);
    }
}
