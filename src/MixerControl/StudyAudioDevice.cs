namespace MixerControl
{
    /// <summary>
    /// The role a sound device plays in a study: each device combo of the configuration window
    /// holds one in its Tag.
    /// </summary>
    public enum StudyAudioDevice
    {
        SpeakerDevice,
        HeadsetMicrophone,
        HeadsetSpeaker,
        RecordingSpeakerDevice
    }
}
