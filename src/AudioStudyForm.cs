/*
 * Runs an audio check, one page per device, over the devices chosen on a StudyConfiguration form.
 * The page list is built from that form's device combo boxes, and each combo's Tag tells which
 * kind of device the page tests. Previous and Next move an index through that list. The volume
 * slider mirrors the matching slider on the configuration form and forwards changes to that form's
 * own scroll handler. The Start button arms a UI timer and starts the tester: speaker pages play a
 * test sound while one bar fills the panel, and other pages record while a pink bar fills the left
 * half, then play back while a green bar fills the right half; playbackPhase ties the click
 * handler, the timer ticks and the button states together.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MixerControl;
using Microsoft.Win32;
using System.Diagnostics;
using Logger;
using AudioTester;
using StudentLocalization;

/// <summary>
/// Fixed-border dialog with no maximize or minimize box, kept out of the taskbar and centered on
/// its parent, as set at the end of InitializeComponent.
/// </summary>
public sealed class AudioStudyForm : Form
{
    /// <summary>
    /// Stage of the running test. Idle means no test runs and the Start button may begin one;
    /// Recording and Playback both lock navigation and Finish, and the timer reads them to know
    /// which bar to grow.
    /// </summary>
    internal enum PlaybackPhase
    {
        Idle = 0,
        Recording = 1,
        Playback = 2
    }

    /// <summary>
    /// Supplies every caption; must be given through SetLocalization before the form loads, since
    /// Wizard_Load and LoadLocalizedStrings both read it.
    /// </summary>
    private Localization localization ;
    private TrackBar trackBarVolume;
    /// <summary>
    /// Configuration form whose device combos and volume sliders this form reads and writes; set
    /// through SetStudyConfiguration before Load, which dereferences it at once.
    /// </summary>
    private StudyConfiguration parentForm ;
    /// <summary>
    /// Index into activeDeviceList of the page on show; UpdateDevice moves it, and every handler
    /// finds the page's device kind through it.
    /// </summary>
    private int activeComboTabIndex = 0;
    /// <summary>
    /// Starts as Idle, the enum's zero value.
    /// </summary>
    private PlaybackPhase playbackPhase;
    /// <summary>
    /// Does the actual recording and playback; a new instance replaces it whenever the user changes
    /// page.
    /// </summary>
    private AudioTester.Tester myTester;

    private System.ComponentModel.IContainer components;
    private Panel m_headerPanel;
    private PictureBox pGeniusLogo;
    private Label m_headingInfoLabel;
    private Label m_titleLabel;
    private Panel panelBottomBar;
    private Label LabelActiveDevice;
    private Button buttonPrevious;
    private Button buttonFinish;
    private Button buttonNext;
    private Label labelVolume;
    private Label labelDevice;
    private Panel panelBar1;
    private Label labelPlaybackStatus;
    private Button buttonRecord;
    private Label labelDescription;
    private Label labelExamples;
    private Label labelTestProgress;
    /// <summary>
    /// Drives the animated bars; enabled only while a test runs.
    /// </summary>
    private System.Windows.Forms.Timer myTimer;
    private Label labelPlaybackBar;
    private Label labelRecordBar;
    private Label labelTestStatus;
    private PictureBox pictureBoxFLIPGenius;
    private PictureBox pictureBoxAlternateLogo;

    /// <summary>
    /// Holds ComboBox objects, not names; each one's Tag is cast to StudyAudioDevice to choose the
    /// page's behavior, so every combo added must carry such a tag.
    /// </summary>
    private ArrayList activeDeviceList = new ArrayList();
    /// <summary>
    /// Captions and messages filled by LoadLocalizedStrings; all stay empty until it runs.
    /// testRecordFeedback and noMicDetectedToLeaveFeedback are loaded from the same key.
    /// </summary>
    private string testRecordOKCaption = string.Empty;
    private string testRecordInProgress = string.Empty;
    private string testRecordFeedback = string.Empty;
    private string speakMicrophone = string.Empty;
    private string testPlaySuccess = string.Empty;
    private string testRecordTitle = string.Empty;
    private string micDeviceName = string.Empty;
    private string testRecordReadPhrase = string.Empty;
    private string testRecordPhrase = string.Empty;
    private string checkingSelectedSpeakerDevice = string.Empty;
    private string headsetDeviceName = string.Empty;
    private string micDetected = string.Empty;
    private string deviceRead = string.Empty;
    private string noMicDetectedToLeaveFeedback = string.Empty;
    private string testingSelectedHeadsetDevice = string.Empty;
    private string testingSelectedSpeakerDevice = string.Empty;
    private string checkingSelectedHeadsetDevice = string.Empty;
    private string earphoneDeviceName = string.Empty;

    /// <summary>
    /// Creates the tester before the controls are built; localization and parentForm are still null
    /// here, so nothing that reads them may run until both setters have been called.
    /// </summary>
    public AudioStudyForm()
    {
      myTester = new AudioTester.Tester();
      InitializeComponent();
    }


    /// <summary>
    /// Layout and setup run on Load rather than in the constructor because they need the
    /// configuration form and the localization, which are set after construction. An exception
    /// thrown here escapes to whoever shows the form. Order matters at the end: strings must load
    /// before UpdateDisplay copies them into labels.
    /// </summary>
    private void Wizard_Load(object sender, EventArgs e)
    {
      if (!ConstructDeviceList())
        throw (new Exception(localization.GetString("LOAD_f", "LOAD_x")));

      // Even when other combos are filled, the main sound device combo must have text; an empty
      // one stops the form here.
      if (parentForm.SoundDevicesCombo.Text.Length == 0)
        throw (new Exception(localization.GetString("LOAD_y", "LOAD_da")));
      this.BackColor = Theme.ControlBackColor;
      #region HEADER
      // From here on, positions are computed from neighbouring controls and replace
      // InitializeComponent's coordinates, so moving one control shifts those placed after it.
      m_headerPanel.Height = 80;
      m_headerPanel.Width = this.ClientSize.Width;
      m_headerPanel.Location = new Point(0, 0);

      this.m_headerPanel.BackColor = Theme.SelectionColor;
      this.m_headerPanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right);

      m_titleLabel.Location = new Point(15, 15);
      m_headingInfoLabel.Location = new Point(m_titleLabel.Left+11, m_titleLabel.Top + m_titleLabel.Height + 10);
      // All three logos share one spot, 20 pixels from the right edge and 25 from the top, and
      // only one of them is left visible; the alternate logo is always hidden.
      pGeniusLogo.Location = new Point(this.ClientSize.Width - pGeniusLogo.Width-20, 25);
      pictureBoxFLIPGenius.Location = pGeniusLogo.Location;
      pictureBoxAlternateLogo.Location = pGeniusLogo.Location;
      pictureBoxAlternateLogo.Visible = false;
      
      // The same registry value is read again in LoadLocalizedStrings to pick the window title.
      // Both checks must agree so the logo and the title match. A missing key counts as the
      // default branch.
      RegistryKey ky_edcguard = Registry.LocalMachine.OpenSubKey(RegistryPaths.cn() + Constants.solraZoGuardPath, false);
      // OpenSubKey returns null when the key does not exist, and GetValue returns the given
      // default when the named value is absent.
      if (ky_edcguard != null)
      {
          string str_edcguardvalue = (string)ky_edcguard.GetValue(Constants.solraZoGuardPathValueName, Constants.solraZoDefaultGuardPathValue);
          if (str_edcguardvalue == Constants.GARRAVIAGuardphrase)
          {
              pGeniusLogo.Visible = false;
              pictureBoxFLIPGenius.Visible = true;
          }
          else
          {
              pictureBoxFLIPGenius.Visible = false;
              pGeniusLogo.Visible = true;
          }
          ky_edcguard.Close();

      }
      else
      {
          pictureBoxFLIPGenius.Visible = false;
          pGeniusLogo.Visible = true;
      }
      #endregion

      #region VOLUME-TRACKBAR
      this.labelVolume.Location = new System.Drawing.Point(m_titleLabel.Left, m_headerPanel.Height + 10);
      this.labelDevice.Location = new System.Drawing.Point(labelVolume.Left + labelVolume.Width + 15, this.labelVolume.Top + 3);
      
      // The slider is created in code with range 0 to 100 and a tick every 10. UpdateDisplay
      // copies a configuration slider's value into it, and TrackBar throws if that value falls
      // outside this range.
      this.trackBarVolume = new TrackBar();
      this.trackBarVolume.Parent = this;

      this.trackBarVolume.Location = new System.Drawing.Point(this.labelVolume.Left, this.labelVolume.Top + this.labelVolume.Height + 8);
      this.trackBarVolume.Size = new System.Drawing.Size(400, 10);
      this.trackBarVolume.Minimum = 0;
      this.trackBarVolume.Maximum = 100;
      this.trackBarVolume.TickFrequency = 10;
      this.trackBarVolume.Scroll += new EventHandler(trackBarVolume_Scroll);
      #endregion
      #region TEST RECORDING BAR
      // The bar panel sits just under the slider and takes its width and the record button's
      // height; with the slider's 400-pixel width, the timer's step of Width / 100 comes to 4
      // pixels.
      this.panelBar1.Location = new Point(this.labelVolume.Left, this.trackBarVolume.Top +
                                           this.trackBarVolume.Height + 5);
      this.panelBar1.Size = new Size(this.trackBarVolume.Width, this.buttonRecord.Height);
      this.panelBar1.BackColor = Color.LightGreen;
      this.labelDescription.Location = new Point(this.panelBar1.Left + this.panelBar1.Width + 40, this.labelVolume.Top);
      this.labelExamples.Location = new Point(this.labelDescription.Left, this.labelDescription.Top + this.labelDescription.Height);
      this.labelExamples.Width = 220;
      this.buttonRecord.Width = 200;
      this.buttonRecord.Location = new Point(this.labelDescription.Left, this.panelBar1.Top);

      #endregion
      #region NAVIGATIONAL BUTTONS
      // Pinned to the bottom edge at a fixed height of 50; with a client height of 260 it starts
      // at y = 210.
      this.panelBottomBar.Height = 50;
      this.panelBottomBar.Width = this.ClientSize.Width;
      this.panelBottomBar.Location = new Point(0, this.ClientSize.Height - this.panelBottomBar.Height);
      this.panelBottomBar.BackColor = Theme.SelectionColor;
      this.panelBottomBar.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left)
                  | AnchorStyles.Right);

      // The status line sits 3 pixels above the bottom bar and spans the slider's width; it stays
      // empty until a test runs.
      this.labelTestStatus.Location = new Point(this.trackBarVolume.Left, this.panelBottomBar.Top - this.labelTestStatus.Height - 3);
      this.labelTestStatus.Width = this.trackBarVolume.Width;
      this.labelTestStatus.Text = string.Empty;
      // Finish is centered vertically in the bottom bar: with a 50-pixel bar and a 26-pixel button
      // its top is (50 - 26) / 2 = 12.
      this.buttonFinish.Location = new Point(this.buttonFinish.Parent.Width - this.buttonFinish.Width - 20,
                                         (this.buttonFinish.Parent.Height - this.buttonFinish.Height) / 2);
      this.buttonFinish.Click += new EventHandler(buttonFinish_Click); 

      // Next sits at x = 250 and Previous just left of it: 250 - 130 - 5 = 115 for a 130-pixel
      // button.
      this.buttonNext.Location = new Point(250, this.buttonFinish.Top);
      this.buttonPrevious.Location = new Point(this.buttonNext.Left - this.buttonPrevious.Width - 5, this.buttonFinish.Top);

      // The first page has index 0, so there is nothing to go back to.
      this.buttonPrevious.Enabled = false;
      // buttonNext is only useful when there is more than one device to step through.
      this.buttonNext.Enabled = activeDeviceList.Count > 1;

      this.LabelActiveDevice.Location = new Point(10, (this.LabelActiveDevice.Parent.Height - this.LabelActiveDevice.Height) / 2);
      this.LabelActiveDevice.Visible = true;
      this.LabelActiveDevice.ForeColor = Theme.BorderColor;

      // Replaces the 500 ms set in InitializeComponent. Each tick grows a bar by one step, so this
      // interval sets how long a test lasts.
      this.myTimer.Interval = 110;

      #endregion
      LoadLocalizedStrings();
      UpdateDisplay( );
      this.Visible = true;
    }
    /// <summary>
    /// Rebuilds the page list from the configuration form's combos, taking only those with text, in
    /// the fixed order sound, Hmd, Hrm, Hro; Hro is also skipped when disabled. For example, with
    /// all four filled but Hro disabled the list holds three pages. Returns false when no combo
    /// qualifies.
    /// </summary>
    private bool ConstructDeviceList()
    {
      
      activeDeviceList.Clear();

      //add all supported devices first, to make sure they appear on the top of the list
      if (parentForm.SoundDevicesCombo.Text.Length > 0)
        activeDeviceList.Add(parentForm.SoundDevicesCombo);

      if (parentForm.HmdDevicesCombo.Text.Length > 0)
        activeDeviceList.Add(parentForm.HmdDevicesCombo);
      
      if (parentForm.HrmDevicesCombo.Text.Length > 0)
      activeDeviceList.Add(parentForm.HrmDevicesCombo);

      if (parentForm.HroDevicesCombo.Text.Length > 0 && parentForm.HroDevicesCombo.Enabled == true)
        activeDeviceList.Add(parentForm.HroDevicesCombo);

      return activeDeviceList.Count > 0;
    }

    /// <summary>
    /// offset is a relative move (-1, 0 or +1). Zero just redraws the
    /// page and recomputes the enabled state of the navigation buttons. Nothing here clamps the
    /// index; the disabled buttons at either end keep it in range.
    /// </summary>
    void UpdateDevice(int offset)
    {
      activeComboTabIndex += offset;
       UpdateDisplay( );
      // With three pages, Next from index 1 gives 2, which disables Next (2 equals Count - 1) and
      // enables Previous.
      buttonPrevious.Enabled = !activeComboTabIndex.Equals(0);
      buttonNext.Enabled = !activeComboTabIndex.Equals(activeDeviceList.Count - 1);
    }

    /// <summary>
    /// Redraws the page at activeComboTabIndex. The first switch copies the matching volume, title
    /// and device name from the configuration form and sets the prompt. The second switch splits
    /// the bar panel for every kind but the speaker. All bars are hidden first, so finishing a
    /// test, which reaches here through UpdateButtonState and UpdateDevice(0), also clears them.
    /// </summary>
    private void UpdateDisplay( )
    {
        labelTestProgress.Visible = false;
        labelRecordBar.Visible = false;
        labelPlaybackBar.Visible = false;
    MixerControl.StudyAudioDevice active_device = (MixerControl.StudyAudioDevice)(((ComboBox)activeDeviceList[activeComboTabIndex]).Tag); 
    switch(active_device) 
    {
      case MixerControl.StudyAudioDevice.SpeakerDevice:
        this.trackBarVolume.Value = parentForm.SpeakerVolume.Value;
        this.labelVolume.Text = parentForm.SpeakerVolumeTitle.Text + ":";
        this.labelDevice.Text =  parentForm.SoundDevicesCombo.Text;
        // The speaker page fills the whole panel with one disabled status label; the other kinds
        // dock it to the right instead, in the switch below.
        this.labelPlaybackStatus.Dock = DockStyle.Fill;
        this.labelPlaybackStatus.Visible = true;
        this.labelPlaybackStatus.Enabled = false;
        this.labelExamples.Text = testRecordReadPhrase + ":- \n" + testRecordPhrase;
        this.labelPlaybackStatus.Text = noMicDetectedToLeaveFeedback;
        break;
      case MixerControl.StudyAudioDevice.HeadsetMicrophone:
        this.trackBarVolume.Value = parentForm.HeadsetMicrophoneVolume.Value;
        this.labelVolume.Text = parentForm.HeadsetMicrophoneVolumeTitle.Text + ":";
        this.labelDevice.Text =  parentForm.HmdDevicesCombo.Text;
        this.labelExamples.Text = micDeviceName + ":- \n" + speakMicrophone;
        break;
      case MixerControl.StudyAudioDevice.HeadsetSpeaker:
        this.trackBarVolume.Value = parentForm.HeadsetSpeakerVolume.Value;
        this.labelVolume.Text = parentForm.HeadsetPlaybackVolumeTitle.Text + ":";
        this.labelDevice.Text =  parentForm.HrmDevicesCombo.Text;
        this.labelExamples.Text = headsetDeviceName + ":- \n" + speakMicrophone;
        break;
      case MixerControl.StudyAudioDevice.RecordingSpeakerDevice:
        this.trackBarVolume.Value = parentForm.RecordingSpeakerVolume.Value;
        this.labelVolume.Text = parentForm.RecordingSpeakerVolumeTitle.Text + ":";
        this.labelDevice.Text =  parentForm.HroDevicesCombo.Text;
        this.labelExamples.Text = headsetDeviceName + ":- \n" + speakMicrophone;
        break;
    }
      switch(active_device)
      {
          case MixerControl.StudyAudioDevice.HeadsetMicrophone:
          case MixerControl.StudyAudioDevice.HeadsetSpeaker:
          case MixerControl.StudyAudioDevice.RecordingSpeakerDevice:
              this.labelPlaybackStatus.Dock = DockStyle.Right;
              this.labelPlaybackStatus.Width = this.panelBar1.Width / 2;
              this.labelPlaybackStatus.Text = string.Empty;
              this.labelPlaybackStatus.Visible = true;
              this.labelTestProgress.Dock = DockStyle.Left;
              this.labelTestProgress.Size = labelPlaybackStatus.Size;
              this.labelTestProgress.BackColor = System.Drawing.Color.LightPink;
              this.labelTestProgress.Text = noMicDetectedToLeaveFeedback;
              this.labelTestProgress.Enabled = false;
              this.labelTestProgress.Visible = true;
             break;
      }

      // Only non-speaker pages switch the capture device; a failure is logged with its stack trace
      // and not rethrown, so the page still draws.
      if (active_device != (MixerControl.StudyAudioDevice.SpeakerDevice))
      {
          try
          {
              parentForm.GetSoundDeviceConfigurator().SelectActiveCaptureDevice(active_device);
          }
          catch (Exception ex)
          {
              Logger.LoggerClient.Log.LogError("Unable select active device", new string[] { 
            "Error: "
            + ex.Message + Environment.NewLine
            + ex.StackTrace });
          }
      }

      this.labelDescription.Text =this.testRecordTitle ;
      // labelVolume auto-sizes and its text just changed, so the device label moves to stay 15
      // pixels right of its new width.
      labelDevice.Location = new Point(labelVolume.Left + labelVolume.Width+15,  labelVolume.Top+3);
      // Shows a one-based position and the total: index 1 of 3 pages shows the deviceRead text
      // followed by :2 : 3.
      this.LabelActiveDevice.Text =
                                          this.deviceRead + ":" + (activeComboTabIndex + 1).ToString() +
                                          " : " + activeDeviceList.Count.ToString();
      // The tooltip shows the slider's current number, kept in step with the value just copied in.
      parentForm.m_ContextualHelpTooltip.SetToolTip(trackBarVolume , trackBarVolume.Value.ToString());
    }
    /// <summary>
    /// Loads every localized caption and message the form uses. It
    /// must run before UpdateDisplay, which reads these fields.
    /// </summary>
    private void LoadLocalizedStrings()
    {
      // The matching registry value makes the title swap one constant for another through Replace;
      // any other outcome, a missing key included, keeps the plain title.
      RegistryKey ky = Registry.LocalMachine.OpenSubKey(RegistryPaths.cn() + Constants.solraZoGuardPath, false);
      if (ky != null)
      {
          string str_edcguardvalue1 = (string)ky.GetValue(Constants.solraZoGuardPathValueName, Constants.solraZoDefaultGuardPathValue);
          if (str_edcguardvalue1 == Constants.GARRAVIAGuardphrase)
          {
              this.Text = localization.GetString("TITLE_TEST_RECORDING", string.Empty).Replace(Constants.Genius, Constants.GeniusPro);
          }
          else
          {
              this.Text = localization.GetString("TITLE_TEST_RECORDING", string.Empty);
          }
          ky.Close();

      }
      else
      {
          this.Text = localization.GetString("TITLE_TEST_RECORDING", string.Empty);
      }
      this.m_titleLabel.Text = localization.GetString("CONNECT", string.Empty);
      this.m_headingInfoLabel.Text = localization.GetString("TEST_RECORDING", string.Empty);
      this.buttonNext.Text = localization.GetString("NEXT", string.Empty);
      this.buttonPrevious.Text = localization.GetString("BACK", string.Empty);
      this.buttonFinish.Text = localization.GetString("FINISH_BUTTON", string.Empty);
      // The Start caption is also stored in testRecordOKCaption so UpdateButtonState can restore
      // it after a test.
      this.buttonRecord.Text = localization.GetString("STARTBUTTON", string.Empty);
      testRecordOKCaption = localization.GetString("STARTBUTTON", string.Empty);
      testRecordInProgress = localization.GetString("TEST_RECORD_INPROGRESS", string.Empty);
      testRecordFeedback = localization.GetString("TEST_RECORD_MIC_NOT_CONNECTED_FEEDBACK", string.Empty);
      speakMicrophone = localization.GetString("SPEAK_MIC", string.Empty);
      testPlaySuccess = localization.GetString("TEST_PLAY_RESULT_1", string.Empty);
      testRecordTitle = localization.GetString("DEVICE_TEST", string.Empty);
      micDeviceName = localization.GetString("MIC_DEVICE", string.Empty);
      testRecordReadPhrase = localization.GetString("TEST_RECORD_READPROMPT", string.Empty);
      testRecordPhrase = localization.GetString("TEST_RECORD_PROMPT", string.Empty);
      checkingSelectedSpeakerDevice = localization.GetString("CHECKING_SELECTED_SPEAKER_DEVICE", string.Empty);
      micDetected = localization.GetString("MIC_DETECTED", string.Empty);
      deviceRead = localization.GetString("DEVICE_READ", string.Empty);
      noMicDetectedToLeaveFeedback = localization.GetString("TEST_RECORD_MIC_NOT_CONNECTED_FEEDBACK", string.Empty);
      headsetDeviceName = localization.GetString("HEADSET_DEVICE", string.Empty);
      testingSelectedHeadsetDevice = localization.GetString("TESTING_SELECTED_HEADSET_DEVICE", string.Empty);
      testingSelectedSpeakerDevice = localization.GetString("TESTING_SELECTED_SPEAKER_DEVICE", string.Empty);
      checkingSelectedHeadsetDevice = localization.GetString("CHECKING_SELECTED_HEADSET_DEVICE", string.Empty);
      earphoneDeviceName = localization.GetString("EARPHONE_DEVICE", string.Empty);
    }

    /// <summary>
    /// Sets the buttons from playbackPhase. On Idle it calls UpdateDevice(0), which redraws the
    /// page and re-derives Previous and Next from the index, then unlocks Finish and Start and
    /// restores the Start caption. While recording or playing, navigation and Finish are locked so
    /// the page and tester cannot change mid-test; Start stays enabled and acts as Stop.
    /// </summary>
    private void UpdateButtonState()
    {
      switch (playbackPhase)
      {
        case PlaybackPhase.Idle:
          UpdateDevice(0);
          buttonFinish.Enabled = true;
          buttonRecord.Enabled = true;
          buttonRecord.Text = testRecordOKCaption;
          labelTestStatus.Text = string.Empty;
          break;
        case PlaybackPhase.Playback:
        case PlaybackPhase.Recording:
          buttonNext.Enabled = false;
          buttonPrevious.Enabled = false;
          buttonFinish.Enabled = false;
          buttonRecord.Text = testRecordInProgress;
          break;
      }
    }

    /// <summary>
    /// Loads a wave file into the tester and returns true once that call returns.
    /// </summary>
    private bool ReadWave(string file_name)
    {
        myTester.ReadWave(file_name);
        return true;
    }
    /// <summary>
    /// Resolves the StudyAudioDevice tag of the first combo in activeDeviceList to a device name
    /// through the configuration form's sound configurator, logs it and starts the tester's
    /// playback on it.
    /// </summary>
    private void StartPlayback()
    {
        MixerControl.StudyAudioDevice active_device = (MixerControl.StudyAudioDevice)(((ComboBox)activeDeviceList[0]).Tag);
        string track_device = parentForm.GetSoundDeviceConfigurator().GetAssociatedDevice(active_device).DeviceName;
        Logger.LoggerClient.Log.LogInformation("Start Playback Test for the ",
                  new string[] { "Device name: " + track_device + " started" });
        myTester.StartPlayback(track_device);
    }
    private void StopPlayback()
    {
        myTester.StopPlayback();
    }
    private void StopRecord( )
    {
      myTester.StopRecord();
    }
    

    /// <summary>
    /// Same lookup as StartPlayback, but for the page at activeComboTabIndex; the tester records
    /// from that device.
    /// </summary>
    private void StartRecord()
    {
        MixerControl.StudyAudioDevice active_device = (MixerControl.StudyAudioDevice)(((ComboBox)activeDeviceList[activeComboTabIndex]).Tag);
        string track_device = parentForm.GetSoundDeviceConfigurator().GetAssociatedDevice(active_device).DeviceName;
        Logger.LoggerClient.Log.LogInformation("Start Recording Test for the Device",
                  new string[] { "Device name: " + track_device });
        myTester.StartRecord(track_device);
    }
    private void ClearBuffer()
    {
      myTester.ClearBuffer();
    }

    #region Controls 

    /// <summary>
    /// Getter and setter pairs for the two objects Wizard_Load needs; both must be set before the
    /// form is shown.
    /// </summary>
    public StudyConfiguration GetStudyConfiguration()
    {
        return parentForm;
    }

    public void SetStudyConfiguration(StudyConfiguration value)
    {
        parentForm = value;
    }

    public Localization GetLocalization()
    {
        return localization;
    }

    public void SetLocalization(Localization value)
    {
        localization = value;
    }

    /// <summary>
    /// Keeps the two sliders in step. The page's device kind picks the configuration slider that
    /// receives the value, and that slider is passed as the sender to the configuration form's
    /// Volume_Scroll, so its handler sees a slider it owns.
    /// </summary>
    private void trackBarVolume_Scroll(object sender, EventArgs e)
    {
        TrackBar tb = (TrackBar)sender;
        switch ((MixerControl.StudyAudioDevice)(((ComboBox)activeDeviceList[activeComboTabIndex]).Tag))
        {
            case MixerControl.StudyAudioDevice.SpeakerDevice:
                parentForm.SpeakerVolume.Value = tb.Value;
                parentForm.Volume_Scroll(parentForm.SpeakerVolume, e);
                break;
            case MixerControl.StudyAudioDevice.HeadsetSpeaker:
                parentForm.HeadsetSpeakerVolume.Value = tb.Value;
                parentForm.Volume_Scroll(parentForm.HeadsetSpeakerVolume, e);
                break;
            case MixerControl.StudyAudioDevice.HeadsetMicrophone:
                parentForm.HeadsetMicrophoneVolume.Value = tb.Value;
                parentForm.Volume_Scroll(parentForm.HeadsetMicrophoneVolume, e);
                break;
            case MixerControl.StudyAudioDevice.RecordingSpeakerDevice:
                parentForm.RecordingSpeakerVolume.Value = tb.Value;
                parentForm.Volume_Scroll(parentForm.RecordingSpeakerVolume, e);
                break;
        }
        // Display the trackbar value in the tool tip associated with the trackbar.           
        parentForm.m_ContextualHelpTooltip.SetToolTip(tb, tb.Value.ToString());
    }

    /// <summary>
    /// Wired in Wizard_Load; it is disabled while a test runs, so this button cannot close the form
    /// mid-test.
    /// </summary>
    private void buttonFinish_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Besides moving the page, starts a fresh tester so the next device's test begins with a new
    /// instance.
    /// </summary>
    private void ClickNext(object sender, System.EventArgs e)
    {
        UpdateDevice(1);
        myTester = new AudioTester.Tester();
    }

    /// <summary>
    /// Mirror of ClickNext, one page back.
    /// </summary>
    private void ClickPrevious(object sender, System.EventArgs e)
    {
        UpdateDevice(-1);
        myTester = new AudioTester.Tester();
    }

    /// <summary>
    /// Advances the test by one step per tick; the step is a hundredth of the panel width, 4 pixels
    /// for a 400-pixel panel. Speaker pages grow one bar across the whole panel: from a 1-pixel
    /// start it passes 400 after 100 ticks, about 11 seconds at 110 ms, then the tester stops and
    /// the phase returns to Idle. Every tick ends in UpdateButtonState except the one that switches
    /// from recording to playback.
    /// </summary>
    private void myTimer_Tick(object sender, System.EventArgs e)
    {
        MixerControl.StudyAudioDevice active_device = (MixerControl.StudyAudioDevice)(((ComboBox)activeDeviceList[activeComboTabIndex]).Tag);
        int step = panelBar1.Width / 100;
        switch (active_device)
        {
            case MixerControl.StudyAudioDevice.SpeakerDevice:
                labelPlaybackBar.Width = labelPlaybackBar.Width + step;
                labelTestStatus.Text = testingSelectedSpeakerDevice;
                if (labelPlaybackBar.Width > panelBar1.Width)
                {
                    myTimer.Enabled = false;
                    labelPlaybackBar.Text = testRecordFeedback;
                    labelTestStatus.Text = string.Empty;
                    playbackPhase = PlaybackPhase.Idle;
                    StopPlayback();
                    StopRecord();
                }
                break;
            case MixerControl.StudyAudioDevice.HeadsetMicrophone:
            case MixerControl.StudyAudioDevice.HeadsetSpeaker:
            case MixerControl.StudyAudioDevice.RecordingSpeakerDevice:
                // The pink bar grows from the left edge. Once it passes half the panel (201 pixels
                // after 50 ticks on a 400-pixel panel) recording stops, playback starts and the
                // phase moves to Playback. The early return skips UpdateButtonState, whose
                // Playback case would only repeat the locked state.
                if (playbackPhase == PlaybackPhase.Recording)
                {
                    labelRecordBar.Width = labelRecordBar.Width + step;
                    labelRecordBar.BringToFront();
                    if (active_device == MixerControl.StudyAudioDevice.HeadsetMicrophone)
                        labelTestStatus.Text = testingSelectedHeadsetDevice;
                    else
                        labelTestStatus.Text = earphoneDeviceName;
                    if (labelRecordBar.Width > panelBar1.Width / 2)
                    {
                        labelRecordBar.Text = testPlaySuccess;
                        labelPlaybackStatus.Text = checkingSelectedSpeakerDevice;
                        playbackPhase = PlaybackPhase.Playback;
                        StopRecord();
                        StartPlayback();
                        return;
                    }
                }
                // The green bar starts at the panel's middle, so passing half the panel width
                // brings it to the right edge, again after 50 ticks on a 400-pixel panel; then the
                // timer stops and the phase returns to Idle.
                if (playbackPhase == PlaybackPhase.Playback)
                {
                    labelPlaybackBar.Width = labelPlaybackBar.Width + step;
                    labelTestStatus.Text = checkingSelectedHeadsetDevice;
                    if (labelPlaybackBar.Width > panelBar1.Width / 2)
                    {
                        myTimer.Enabled = false;
                        labelPlaybackBar.Text = testPlaySuccess;
                        labelPlaybackBar.BringToFront();
                        playbackPhase = PlaybackPhase.Idle;
                        labelTestStatus.Text = string.Empty;
                        StopPlayback();
                    }
                    else if (labelPlaybackBar.Width >= panelBar1.Width)
                    {
                        StopPlayback();
                        playbackPhase = PlaybackPhase.Idle;
                    }
                }
                break;
        }
        UpdateButtonState();
    }

    /// <summary>
    /// Start and stop share this button. When Idle, it arms the timer and starts a test for the
    /// page's device kind. In any other phase it stops the timer, returns to Idle, restores the
    /// buttons and halts recording and playback. Windows Forms timer ticks run on the UI thread, so
    /// no tick can run before this handler has set playbackPhase.
    /// </summary>
    private void buttonRecord_Click(object sender, System.EventArgs e)
    {
        if (playbackPhase == PlaybackPhase.Idle)
        {
            buttonRecord.Text = testRecordInProgress;
            myTimer.Enabled = true;
        }
        else
        {
            myTimer.Enabled = false;
            playbackPhase = PlaybackPhase.Idle;
            UpdateButtonState();
            StopRecord();
            StopPlayback();
            return;
        }
        switch ((MixerControl.StudyAudioDevice)(((ComboBox)activeDeviceList[activeComboTabIndex]).Tag))
        {
            // Speaker test: stops and clears the tester, loads the sound from Theme.TestSoundFile,
            // then grows a green bar from a 1-pixel start at the panel's left edge.
            case MixerControl.StudyAudioDevice.SpeakerDevice:
                StopRecord();
                StopPlayback();
                ClearBuffer();
                if (!ReadWave(Theme.TestSoundFile))
                {
                    myTimer.Enabled = false;
                    playbackPhase = PlaybackPhase.Idle;
                    UpdateButtonState();
                    return;
                }
                playbackPhase = PlaybackPhase.Playback;
                labelPlaybackStatus.Text = checkingSelectedSpeakerDevice;
                labelPlaybackBar.Size = new Size(1, panelBar1.Height);
                labelPlaybackBar.Location = new Point(0, 0);
                labelPlaybackBar.BackColor = Color.FromArgb(65, 226, 65);
                labelPlaybackBar.Text = string.Empty;
                labelPlaybackBar.Visible = true;
                StartPlayback();
                break;
            // Microphone and headset test: records first. The pink record bar starts at the left
            // edge and the green playback bar at the middle, both 1 pixel wide and as tall as the
            // panel, so each fills one half.
            case MixerControl.StudyAudioDevice.HeadsetMicrophone:
            case MixerControl.StudyAudioDevice.HeadsetSpeaker:
            case MixerControl.StudyAudioDevice.RecordingSpeakerDevice:
                playbackPhase = PlaybackPhase.Recording;
                labelTestProgress.Text = micDetected;
                labelRecordBar.Size = new Size(1, panelBar1.Height);
                labelRecordBar.Location = new Point(0, 0);
                labelRecordBar.BackColor = Color.FromArgb(255, 89, 114);
                labelRecordBar.Text = string.Empty;
                labelRecordBar.Visible = true;
                labelPlaybackBar.Size = new Size(1, panelBar1.Height);
                labelPlaybackBar.Location = new Point(panelBar1.Width / 2, 0);
                labelPlaybackBar.BackColor = Color.FromArgb(65, 226, 65);
                labelPlaybackBar.Text = string.Empty;
                labelPlaybackBar.Visible = true;
                labelPlaybackStatus.Text = string.Empty;
                StopPlayback();
                ClearBuffer();
                StartRecord();
                break;
        }
    }


    #endregion
    /// <summary>
    /// components holds myTimer, which was created with that container, so the timer is disposed
    /// together with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls with starting positions and sizes, most of which Wizard_Load later
    /// replaces. myTimer is created inside components so Dispose releases it, and the Load event is
    /// wired here to Wizard_Load.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioStudyForm));
      this.m_headerPanel = new System.Windows.Forms.Panel();
      this.pictureBoxAlternateLogo = new System.Windows.Forms.PictureBox();
      this.pictureBoxFLIPGenius = new System.Windows.Forms.PictureBox();
      this.pGeniusLogo = new System.Windows.Forms.PictureBox();
      this.m_headingInfoLabel = new System.Windows.Forms.Label();
      this.m_titleLabel = new System.Windows.Forms.Label();
      this.panelBottomBar = new System.Windows.Forms.Panel();
      this.buttonNext = new System.Windows.Forms.Button();
      this.LabelActiveDevice = new System.Windows.Forms.Label();
      this.buttonPrevious = new System.Windows.Forms.Button();
      this.buttonFinish = new System.Windows.Forms.Button();
      this.labelVolume = new System.Windows.Forms.Label();
      this.labelDevice = new System.Windows.Forms.Label();
      this.panelBar1 = new System.Windows.Forms.Panel();
      this.labelRecordBar = new System.Windows.Forms.Label();
      this.labelPlaybackBar = new System.Windows.Forms.Label();
      this.labelTestProgress = new System.Windows.Forms.Label();
      this.labelPlaybackStatus = new System.Windows.Forms.Label();
      this.buttonRecord = new System.Windows.Forms.Button();
      this.labelDescription = new System.Windows.Forms.Label();
      this.labelExamples = new System.Windows.Forms.Label();
      this.myTimer = new System.Windows.Forms.Timer(this.components);
      this.labelTestStatus = new System.Windows.Forms.Label();
      this.m_headerPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlternateLogo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFLIPGenius)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pGeniusLogo)).BeginInit();
      this.panelBottomBar.SuspendLayout();
      this.panelBar1.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_headerPanel
      // 
      this.m_headerPanel.Controls.Add(this.pictureBoxAlternateLogo);
      this.m_headerPanel.Controls.Add(this.pictureBoxFLIPGenius);
      this.m_headerPanel.Controls.Add(this.pGeniusLogo);
      this.m_headerPanel.Controls.Add(this.m_headingInfoLabel);
      this.m_headerPanel.Controls.Add(this.m_titleLabel);
      this.m_headerPanel.Location = new System.Drawing.Point(12, 12);
      this.m_headerPanel.Name = "m_headerPanel";
      this.m_headerPanel.Size = new System.Drawing.Size(670, 51);
      this.m_headerPanel.TabIndex = 4;
      // 
      // pictureBoxAlternateLogo
      // 
      this.pictureBoxAlternateLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAlternateLogo.Image")));
      this.pictureBoxAlternateLogo.Location = new System.Drawing.Point(270, 38);
      this.pictureBoxAlternateLogo.Name = "pictureBoxAlternateLogo";
      this.pictureBoxAlternateLogo.Size = new System.Drawing.Size(120, 37);
      this.pictureBoxAlternateLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBoxAlternateLogo.TabIndex = 3;
      this.pictureBoxAlternateLogo.TabStop = false;
      // 
      // pictureBoxFLIPGenius
      // 
      this.pictureBoxFLIPGenius.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFLIPGenius.Image")));
      this.pictureBoxFLIPGenius.Location = new System.Drawing.Point(268, 0);
      this.pictureBoxFLIPGenius.Name = "pictureBoxFLIPGenius";
      this.pictureBoxFLIPGenius.Size = new System.Drawing.Size(187, 37);
      this.pictureBoxFLIPGenius.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBoxFLIPGenius.TabIndex = 2;
      this.pictureBoxFLIPGenius.TabStop = false;
      // 
      // pGeniusLogo
      // 
      this.pGeniusLogo.Image = ((System.Drawing.Image)(resources.GetObject("pGeniusLogo.Image")));
      this.pGeniusLogo.Location = new System.Drawing.Point(480, 3);
      this.pGeniusLogo.Name = "pGeniusLogo";
      this.pGeniusLogo.Size = new System.Drawing.Size(187, 23);
      this.pGeniusLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pGeniusLogo.TabIndex = 2;
      this.pGeniusLogo.TabStop = false;
      // 
      // m_headingInfoLabel
      // 
      this.m_headingInfoLabel.Location = new System.Drawing.Point(26, 23);
      this.m_headingInfoLabel.Name = "m_headingInfoLabel";
      this.m_headingInfoLabel.Size = new System.Drawing.Size(448, 28);
      this.m_headingInfoLabel.TabIndex = 1;
      this.m_headingInfoLabel.Text = "m_headingInfoLabel";
      // 
      // m_titleLabel
      // 
      this.m_titleLabel.AutoSize = true;
      this.m_titleLabel.Font = new System.Drawing.Font(Control.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_titleLabel.Location = new System.Drawing.Point(23, 0);
      this.m_titleLabel.Name = "m_titleLabel";
      this.m_titleLabel.Size = new System.Drawing.Size(99, 15);
      this.m_titleLabel.TabIndex = 0;
      this.m_titleLabel.Text = "m_titleLabel";
      // 
      // panelBottomBar
      // 
      this.panelBottomBar.Controls.Add(this.buttonNext);
      this.panelBottomBar.Controls.Add(this.LabelActiveDevice);
      this.panelBottomBar.Controls.Add(this.buttonPrevious);
      this.panelBottomBar.Controls.Add(this.buttonFinish);
      this.panelBottomBar.Location = new System.Drawing.Point(12, 188);
      this.panelBottomBar.Name = "panelBottomBar";
      this.panelBottomBar.Size = new System.Drawing.Size(623, 60);
      this.panelBottomBar.TabIndex = 5;
      // 
      // buttonNext
      // 
      this.buttonNext.Location = new System.Drawing.Point(312, 17);
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.Size = new System.Drawing.Size(130, 26);
      this.buttonNext.TabIndex = 3;
      this.buttonNext.Text = "buttonNext";
      this.buttonNext.UseVisualStyleBackColor = true;
      this.buttonNext.Click += new System.EventHandler(this.ClickNext);
      // 
      // LabelActiveDevice
      // 
      this.LabelActiveDevice.AutoSize = true;
      this.LabelActiveDevice.Font = new System.Drawing.Font(Control.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LabelActiveDevice.Location = new System.Drawing.Point(27, 17);
      this.LabelActiveDevice.Name = "LabelActiveDevice";
      this.LabelActiveDevice.Size = new System.Drawing.Size(56, 13);
      this.LabelActiveDevice.TabIndex = 2;
      this.LabelActiveDevice.Text = "LabelActiveDevice";
      this.LabelActiveDevice.Visible = false;
      // 
      // buttonPrevious
      // 
      this.buttonPrevious.Location = new System.Drawing.Point(176, 17);
      this.buttonPrevious.Name = "buttonPrevious";
      this.buttonPrevious.Size = new System.Drawing.Size(130, 26);
      this.buttonPrevious.TabIndex = 1;
      this.buttonPrevious.Text = "buttonPrevious";
      this.buttonPrevious.UseVisualStyleBackColor = true;
      this.buttonPrevious.Click += new System.EventHandler(this.ClickPrevious);
      // 
      // buttonFinish
      // 
      this.buttonFinish.Location = new System.Drawing.Point(507, 17);
      this.buttonFinish.Name = "buttonFinish";
      this.buttonFinish.Size = new System.Drawing.Size(102, 26);
      this.buttonFinish.TabIndex = 0;
      this.buttonFinish.Text = "buttonFinish";
      this.buttonFinish.UseVisualStyleBackColor = true;
      // 
      // labelVolume
      // 
      this.labelVolume.AutoSize = true;
      this.labelVolume.Font = new System.Drawing.Font(Control.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelVolume.Location = new System.Drawing.Point(35, 86);
      this.labelVolume.Name = "labelVolume";
      this.labelVolume.Size = new System.Drawing.Size(142, 15);
      this.labelVolume.TabIndex = 6;
      this.labelVolume.Text = "labelVolume";
      // 
      // labelDevice
      // 
      this.labelDevice.AutoSize = true;
      this.labelDevice.Location = new System.Drawing.Point(238, 86);
      this.labelDevice.Name = "labelDevice";
      this.labelDevice.Size = new System.Drawing.Size(100, 13);
      this.labelDevice.TabIndex = 7;
      this.labelDevice.Text = "labelDevice";
      // 
      // panelBar1
      // 
      this.panelBar1.Controls.Add(this.labelRecordBar);
      this.panelBar1.Controls.Add(this.labelPlaybackBar);
      this.panelBar1.Controls.Add(this.labelTestProgress);
      this.panelBar1.Controls.Add(this.labelPlaybackStatus);
      this.panelBar1.Location = new System.Drawing.Point(38, 137);
      this.panelBar1.Name = "panelBar1";
      this.panelBar1.Size = new System.Drawing.Size(338, 32);
      this.panelBar1.TabIndex = 8;
      // 
      // labelRecordBar
      // 
      this.labelRecordBar.Enabled = false;
      this.labelRecordBar.Location = new System.Drawing.Point(274, 6);
      this.labelRecordBar.Name = "labelRecordBar";
      this.labelRecordBar.Size = new System.Drawing.Size(61, 21);
      this.labelRecordBar.TabIndex = 3;
      this.labelRecordBar.Text = "labelRecordBar";
      this.labelRecordBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelRecordBar.Visible = false;
      // 
      // labelPlaybackBar
      // 
      this.labelPlaybackBar.Enabled = false;
      this.labelPlaybackBar.Location = new System.Drawing.Point(71, 6);
      this.labelPlaybackBar.Name = "labelPlaybackBar";
      this.labelPlaybackBar.Size = new System.Drawing.Size(65, 21);
      this.labelPlaybackBar.TabIndex = 2;
      this.labelPlaybackBar.Text = "labelPlaybackBar";
      this.labelPlaybackBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelPlaybackBar.Visible = false;
      // 
      // labelTestProgress
      // 
      this.labelTestProgress.Enabled = false;
      this.labelTestProgress.Location = new System.Drawing.Point(178, 6);
      this.labelTestProgress.Name = "labelTestProgress";
      this.labelTestProgress.Size = new System.Drawing.Size(61, 21);
      this.labelTestProgress.TabIndex = 1;
      this.labelTestProgress.Text = "labelTestProgress";
      this.labelTestProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelTestProgress.Visible = false;
      // 
      // labelPlaybackStatus
      // 
      this.labelPlaybackStatus.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelPlaybackStatus.Enabled = false;
      this.labelPlaybackStatus.Location = new System.Drawing.Point(0, 0);
      this.labelPlaybackStatus.Name = "labelPlaybackStatus";
      this.labelPlaybackStatus.Size = new System.Drawing.Size(65, 32);
      this.labelPlaybackStatus.TabIndex = 0;
      this.labelPlaybackStatus.Text = "labelPlaybackStatus";
      this.labelPlaybackStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.labelPlaybackStatus.Visible = false;
      // 
      // buttonRecord
      // 
      this.buttonRecord.Location = new System.Drawing.Point(410, 137);
      this.buttonRecord.Name = "buttonRecord";
      this.buttonRecord.Size = new System.Drawing.Size(130, 26);
      this.buttonRecord.TabIndex = 9;
      this.buttonRecord.Text = "buttonRecord";
      this.buttonRecord.UseVisualStyleBackColor = true;
      this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
      // 
      // labelDescription
      // 
      this.labelDescription.Font = new System.Drawing.Font(Control.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelDescription.Location = new System.Drawing.Point(410, 68);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(225, 21);
      this.labelDescription.TabIndex = 10;
      this.labelDescription.Text = "labelDescription";
      // 
      // labelExamples
      // 
      this.labelExamples.Location = new System.Drawing.Point(413, 88);
      this.labelExamples.Name = "labelExamples";
      this.labelExamples.Size = new System.Drawing.Size(209, 43);
      this.labelExamples.TabIndex = 11;
      this.labelExamples.Text = "labelExamples";
      // 
      // myTimer
      // 
      this.myTimer.Interval = 500;
      this.myTimer.Tick += new System.EventHandler(this.myTimer_Tick);
      // 
      // labelTestStatus
      // 
      this.labelTestStatus.Font = new System.Drawing.Font(Control.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelTestStatus.ForeColor = System.Drawing.Color.OrangeRed;
      this.labelTestStatus.Location = new System.Drawing.Point(12, 162);
      this.labelTestStatus.Name = "labelTestStatus";
      this.labelTestStatus.Size = new System.Drawing.Size(623, 20);
      this.labelTestStatus.TabIndex = 12;
      this.labelTestStatus.Text = "labelTestStatus";
      this.labelTestStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // AudioStudyForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(694, 260);
      this.Controls.Add(this.labelTestStatus);
      this.Controls.Add(this.labelExamples);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.buttonRecord);
      this.Controls.Add(this.panelBar1);
      this.Controls.Add(this.labelDevice);
      this.Controls.Add(this.labelVolume);
      this.Controls.Add(this.panelBottomBar);
      this.Controls.Add(this.m_headerPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AudioStudyForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "AudioStudyForm";
      this.Load += new System.EventHandler(this.Wizard_Load);
      this.m_headerPanel.ResumeLayout(false);
      this.m_headerPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlternateLogo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFLIPGenius)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pGeniusLogo)).EndInit();
      this.panelBottomBar.ResumeLayout(false);
      this.panelBottomBar.PerformLayout();
      this.panelBar1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
}
