using System;
using System.Collections.Generic;

namespace MixerControl
{
    /// <summary>
    /// A sound device, by the name the configuration window shows for it.
    /// </summary>
    public class SoundDevice
    {
        public string DeviceName;
    }

    /// <summary>
    /// Keeps the sound device associated with each role, and makes one of them the active capture
    /// device of the sound hardware.
    /// </summary>
    public class SoundDeviceConfigurator
    {
        private readonly Dictionary<StudyAudioDevice, SoundDevice> associatedDevices = new Dictionary<StudyAudioDevice, SoundDevice>();

        public void AssociateDevice(StudyAudioDevice role, string deviceName)
        {
            associatedDevices[role] = new SoundDevice { DeviceName = deviceName };
        }

        /// <summary>
        /// Fails when no device is associated with the role.
        /// </summary>
        public SoundDevice GetAssociatedDevice(StudyAudioDevice role)
        {
            SoundDevice device;
            if (!associatedDevices.TryGetValue(role, out device))
                throw new InvalidOperationException("No sound device is associated with " + role + ".");
            return device;
        }

        public void SelectActiveCaptureDevice(StudyAudioDevice role)
        {
            SoundHardware.ActiveCaptureDevice = GetAssociatedDevice(role).DeviceName;
        }
    }
}
