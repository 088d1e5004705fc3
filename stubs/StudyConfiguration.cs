using System;
using System.Windows.Forms;
using MixerControl;

/// <summary>
/// Stand-in for the calling program's configuration window, which opens the audio test wizard over
/// itself. It holds only what the wizard uses: the device combos with their roles in Tag, the
/// volume sliders and their titles, the tooltip, and the configurator of the chosen devices.
/// </summary>
public class StudyConfiguration : Form
{
    public ComboBox SoundDevicesCombo = new ComboBox { Tag = StudyAudioDevice.SpeakerDevice };
    public ComboBox HmdDevicesCombo = new ComboBox { Tag = StudyAudioDevice.HeadsetMicrophone };
    public ComboBox HrmDevicesCombo = new ComboBox { Tag = StudyAudioDevice.HeadsetSpeaker };
    public ComboBox HroDevicesCombo = new ComboBox { Tag = StudyAudioDevice.RecordingSpeakerDevice };
    public TrackBar SpeakerVolume = new TrackBar { Maximum = 100 };
    public TrackBar HeadsetMicrophoneVolume = new TrackBar { Maximum = 100 };
    public TrackBar HeadsetSpeakerVolume = new TrackBar { Maximum = 100 };
    public TrackBar RecordingSpeakerVolume = new TrackBar { Maximum = 100 };
    public Label SpeakerVolumeTitle = new Label { Text = "Speaker volume" };
    public Label HeadsetMicrophoneVolumeTitle = new Label { Text = "Headset microphone volume" };
    public Label HeadsetPlaybackVolumeTitle = new Label { Text = "Headset playback volume" };
    public Label RecordingSpeakerVolumeTitle = new Label { Text = "Recording speaker volume" };
    public ToolTip m_ContextualHelpTooltip = new ToolTip();

    /// <summary>
    /// Shows the slider's new value in its tooltip.
    /// </summary>
    public void Volume_Scroll(object sender, EventArgs e)
    {
        TrackBar slider = (TrackBar)sender;
        m_ContextualHelpTooltip.SetToolTip(slider, slider.Value.ToString());
    }

    /// <summary>
    /// Hands the device chosen in each combo to the configurator, under the combo's role.
    /// </summary>
    public SoundDeviceConfigurator GetSoundDeviceConfigurator()
    {
        SoundDeviceConfigurator configurator = new SoundDeviceConfigurator();
        foreach (ComboBox combo in new ComboBox[] { SoundDevicesCombo, HmdDevicesCombo, HrmDevicesCombo, HroDevicesCombo })
            if (combo.SelectedItem != null)
                configurator.AssociateDevice((StudyAudioDevice)combo.Tag, combo.SelectedItem.ToString());
        return configurator;
    }
}
