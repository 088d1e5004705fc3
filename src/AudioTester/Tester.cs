using System;
using System.IO;

namespace AudioTester
{
    /// <summary>
    /// Runs the wizard's sound tests on the sound hardware. What is read or recorded is added to one
    /// buffer, and playback sends that buffer to a device.
    /// </summary>
    public class Tester
    {
        private Wave buffer = new Wave();
        private Wave recording;

        /// <summary>
        /// Adds the samples of a PCM wave file to the buffer. A relative name is looked up in the
        /// program's folder.
        /// </summary>
        public void ReadWave(string file)
        {
            Add(Wave.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)));
        }

        public void ClearBuffer()
        {
            buffer = new Wave();
        }

        /// <summary>
        /// Starts capturing from the named device; a device that is not plugged in fails here.
        /// </summary>
        public void StartRecord(string device)
        {
            recording = SoundHardware.Capture(device);
        }

        /// <summary>
        /// Ends the capture and adds what the device heard to the buffer. Does nothing while no
        /// capture runs.
        /// </summary>
        public void StopRecord()
        {
            if (recording == null)
                return;
            Add(recording);
            recording = null;
        }

        /// <summary>
        /// Sends the buffer to the named device, which takes all of it at once.
        /// </summary>
        public void StartPlayback(string device)
        {
            SoundHardware.Play(device, buffer);
        }

        /// <summary>
        /// The device has taken the whole buffer when playback starts, so nothing is left to stop.
        /// </summary>
        public void StopPlayback()
        {
        }

        /// <summary>
        /// The buffer keeps its samples and takes the format of the sound added.
        /// </summary>
        private void Add(Wave sound)
        {
            sound.Data.InsertRange(0, buffer.Data);
            buffer = sound;
        }
    }
}
