/*
 * Tests the audio wizard the way the configuration window opens it. The wizard gets the window and
 * the texts, and the tests drive its buttons, its slider and its private timer directly, without a
 * message loop. Sound devices are wave files in a temporary folder that the environment variable
 * points SoundHardware to. Each test then checks the wizard's labels and buttons, the window's
 * controls, the active capture device, the trace log or the device files written.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AudioTester;
using StudentLocalization;
using Xunit;

/// <summary>
/// Drives the wizard as the configuration window opens it, with the sound devices as files in a
/// folder of the test's own.
/// </summary>
public class WizardTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own empty device folder.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly StudyConfiguration window = new StudyConfiguration();
    private readonly Localization localization = new Localization();
    private AudioStudyForm wizard;

    public WizardTests()
    {
        Directory.CreateDirectory(folder);
        // SoundHardware reads this variable on every capture and playback, so device names resolve
        // to files in this folder.
        Environment.SetEnvironmentVariable("SOUND_DEVICE_FOLDER", folder);
    }

    public void Dispose()
    {
        // wizard is still null in a test that never opens it.
        wizard?.Dispose();
        window.Dispose();
        Directory.Delete(folder, true);
    }

    private static void Choose(ComboBox combo, string device)
    {
        // The device is added to the items first so it can be selected.
        combo.Items.Add(device);
        combo.SelectedItem = device;
    }

    /// <summary>
    /// Chooses the speaker, headset microphone and headset speaker given (an empty one stays
    /// unchosen) and shows the wizard.
    /// </summary>
    private void Open(params string[] devices)
    {
        // Only these three combos are filled, so at most three devices can be passed. An empty
        // string leaves a combo unchosen but still moves on to the next combo.
        ComboBox[] combos = { window.SoundDevicesCombo, window.HmdDevicesCombo, window.HrmDevicesCombo };
        for (int i = 0; i < devices.Length; i++)
            if (devices[i].Length > 0)
                Choose(combos[i], devices[i]);
        wizard = new AudioStudyForm();
        wizard.SetStudyConfiguration(window);
        wizard.SetLocalization(localization);
        wizard.Show();
    }

    private T Find<T>(string name) where T : Control
    {
        return (T)wizard.Controls.Find(name, true).Single();
    }

    private TrackBar Slider()
    {
        return wizard.Controls.OfType<TrackBar>().Single();
    }

    private System.Windows.Forms.Timer Timer()
    {
        // The timer is a private field, so reflection fetches it by name to check Enabled and to
        // raise its ticks.
        return (System.Windows.Forms.Timer)typeof(AudioStudyForm).GetField("myTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
    }

    /// <summary>
    /// Raises an event of a control or timer through its protected On... method.
    /// </summary>
    private static void Raise(object target, string onEvent)
    {
        // Calling the protected On... method raises Tick or Scroll without a running message loop.
        target.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { EventArgs.Empty });
    }

    private void StartAndTickToTheEnd()
    {
        Find<Button>("buttonRecord").PerformClick();
        // The cap of 200 ticks makes a timer that never stops fail on the assertion below instead
        // of looping forever.
        for (int tick = 0; tick < 200 && Timer().Enabled; tick++)
            Raise(Timer(), "OnTick");
        Assert.False(Timer().Enabled);
        // When a test ends, the start button must show the start text again.
        Assert.Equal(localization.GetString("STARTBUTTON", null), Find<Button>("buttonRecord").Text);
    }

    private string Page()
    {
        // The page label holds the page text, the page number and the page count, for example the
        // DEVICE_READ text followed by ":1 : 3".
        return Find<Label>("LabelActiveDevice").Text;
    }

    [Fact]
    public void OpensOnTheSpeakerPageLeavingOutADisabledRecordingSpeaker()
    {
        // The wizard's slider is expected to start from the window's slider for the device shown.
        window.SpeakerVolume.Value = 30;
        Choose(window.HroDevicesCombo, "Recorder");
        // A disabled recording speaker combo is left out, so the page count is 3 even though four
        // devices are chosen.
        window.HroDevicesCombo.Enabled = false;
        Open("Speakers", "Headset Mic", "Headset Phones");

        Assert.Equal(localization.GetString("DEVICE_READ", null) + ":1 : 3", Page());
        Assert.Equal("Speakers", Find<Label>("labelDevice").Text);
        Assert.Equal("Speaker volume:", Find<Label>("labelVolume").Text);
        Assert.Equal(30, Slider().Value);
        Assert.Equal(localization.GetString("TITLE_TEST_RECORDING", null), wizard.Text);
        Assert.Equal(localization.GetString("STARTBUTTON", null), Find<Button>("buttonRecord").Text);
        Assert.True(Find<PictureBox>("pGeniusLogo").Visible);
        Assert.False(Find<PictureBox>("pictureBoxFLIPGenius").Visible);
    }

    [Theory]
    [InlineData("", "", "LOAD_f")]
    [InlineData("", "Headset Mic", "LOAD_y")]
    public void RefusesToOpenWithoutDevicesOrWithoutSpeaker(string speaker, string microphone, string error)
    {
        // Mono hands an exception thrown in Load to Application.ThreadException.
        Exception refusal = null;
        // refusal stays null if Load throws nothing, and then reading its Message fails the test.
        ThreadExceptionEventHandler handler = (sender, e) => refusal = e.Exception;
        Application.ThreadException += handler;
        try
        {
            Open(speaker, microphone);
        }
        finally
        {
            // The handler is removed so it cannot catch exceptions from later tests.
            Application.ThreadException -= handler;
        }
        Assert.Equal(localization.GetString(error, null), refusal.Message);
    }

    [Fact]
    public void FinishClosesTheWizard()
    {
        Open("Speakers");
        Find<Button>("buttonFinish").PerformClick();
        Assert.True(wizard.IsDisposed);
    }

    [Fact]
    public void NextAndBackStepBetweenPagesAndSelectTheCaptureDevice()
    {
        window.HeadsetMicrophoneVolume.Value = 70;
        Open("Speakers", "Headset Mic", "Headset Phones");
        Button next = Find<Button>("buttonNext");
        Button back = Find<Button>("buttonPrevious");
        Assert.False(back.Enabled);

        next.PerformClick();
        Assert.Equal(localization.GetString("DEVICE_READ", null) + ":2 : 3", Page());
        Assert.Equal("Headset Mic", Find<Label>("labelDevice").Text);
        Assert.Equal("Headset microphone volume:", Find<Label>("labelVolume").Text);
        Assert.Equal(70, Slider().Value);
        // Moving to a page makes that page's device the active capture device of the sound
        // hardware.
        Assert.Equal("Headset Mic", SoundHardware.ActiveCaptureDevice);

        next.PerformClick();
        // Next is disabled on the last page, and Back enables it again.
        Assert.False(next.Enabled);
        Assert.Equal("Headset Phones", SoundHardware.ActiveCaptureDevice);
        back.PerformClick();
        Assert.True(next.Enabled);
        Assert.Equal(localization.GetString("DEVICE_READ", null) + ":2 : 3", Page());
    }

    [Fact]
    public void CapturePageWhoseDeviceCannotBeSelectedIsLoggedAndStillShown()
    {
        // Typed text leaves SelectedItem null, so GetSoundDeviceConfigurator associates no headset
        // microphone, and SelectActiveCaptureDevice throws InvalidOperationException from
        // GetAssociatedDevice.
        window.HmdDevicesCombo.Text = "Typed Mic";
        StringWriter log = new StringWriter();
        TextWriterTraceListener listener = new TextWriterTraceListener(log);
        // LoggerClient writes through Trace, so this listener collects its entries into log.
        Trace.Listeners.Add(listener);
        try
        {
            Open("Speakers");
            Find<Button>("buttonNext").PerformClick();
        }
        finally
        {
            Trace.Listeners.Remove(listener);
        }
        Assert.Contains("Unable select active device", log.ToString());
        Assert.Equal("Typed Mic", Find<Label>("labelDevice").Text);
    }

    [Fact]
    public void WizardSliderSetsTheWindowsSlider()
    {
        Open("Speakers");
        // Setting Value directly raises no Scroll, so OnScroll is raised by hand.
        Slider().Value = 40;
        Raise(Slider(), "OnScroll");
        Assert.Equal(40, window.SpeakerVolume.Value);
        // Volume_Scroll puts the slider's value into its tooltip.
        Assert.Equal("40", window.m_ContextualHelpTooltip.GetToolTip(window.SpeakerVolume));
    }

    [Fact]
    public void SpeakerTestPlaysTheTestSoundOnTheSpeaker()
    {
        Open("Speakers");
        StartAndTickToTheEnd();
        // The speaker file is compared with the wave file of this name in the program's folder.
        Wave testSound = Wave.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "-1139804058"));
        Assert.Equal(testSound.Data, Wave.Read(Path.Combine(folder, "Speakers.wav")).Data);
    }

    [Fact]
    public void CaptureTestPlaysTheRecordingOnTheSpeaker()
    {
        // A Wave built in code keeps the default format. Its six bytes become what the Headset Mic
        // device hears.
        Wave heard = new Wave();
        heard.Data.AddRange(new byte[] { 1, 0, 2, 0, 3, 0 });
        heard.Write(Path.Combine(folder, "Headset Mic.wav"));
        Open("Speakers", "Headset Mic");
        Find<Button>("buttonNext").PerformClick();
        StartAndTickToTheEnd();
        // Tester.Add joins the recording to an empty buffer, so only these bytes reach the speaker
        // file.
        Assert.Equal(heard.Data, Wave.Read(Path.Combine(folder, "Speakers.wav")).Data);
    }

    [Fact]
    public void StartButtonCancelsARunningTest()
    {
        Open("Speakers", "Headset Mic");
        Button start = Find<Button>("buttonRecord");
        start.PerformClick();
        // One tick puts the test into its running state, in which Next is expected to be disabled.
        Raise(Timer(), "OnTick");
        Assert.False(Find<Button>("buttonNext").Enabled);

        // A second click while the test runs stops the timer and enables Next and Finish again.
        start.PerformClick();
        Assert.False(Timer().Enabled);
        Assert.True(Find<Button>("buttonNext").Enabled);
        Assert.True(Find<Button>("buttonFinish").Enabled);
        Assert.Equal(localization.GetString("STARTBUTTON", null), start.Text);
    }

    [Fact]
    public void ReadWaveTakesTheDataChunkAfterAnotherChunk()
    {
        string file = Path.Combine(folder, "listed.wav");
        using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
        {
            writer.Write("RIFF".ToCharArray());
            // The RIFF size is left at 0, and Read never uses it.
            writer.Write(0);
            writer.Write("WAVEfmt ".ToCharArray());
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(22050);
            writer.Write(44100);
            writer.Write((short)2);
            writer.Write((short)16);
            writer.Write("LIST".ToCharArray());
            // The odd size 5 is followed by 6 bytes, the last being the pad byte that Read skips.
            writer.Write(5);
            writer.Write(new byte[] { 9, 9, 9, 9, 9, 0 });
            writer.Write("data".ToCharArray());
            writer.Write(4);
            writer.Write(new byte[] { 1, 0, 2, 0 });
        }
        Tester tester = new Tester();
        tester.ReadWave(file);
        tester.StartPlayback("played");

        Wave played = Wave.Read(Path.Combine(folder, "played.wav"));
        Assert.Equal(new byte[] { 1, 0, 2, 0 }, played.Data);
        // Tester.Add gives the buffer the format of the sound added, so the rate from the fmt
        // chunk reaches the played file.
        Assert.Equal(22050, played.SampleRate);
    }
}
