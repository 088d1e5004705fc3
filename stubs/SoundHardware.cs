using System;
using System.IO;
using AudioTester;

/// <summary>
/// Stand-in for the sound hardware, a device. Each named device is a wave file in the folder that
/// the SOUND_DEVICE_FOLDER environment variable names (the current folder when it is unset): a
/// capture device hears the file named after it, and a playback device writes what it is sent to
/// the file named after it. It also holds the active capture device.
/// </summary>
public static class SoundHardware
{
    public static string ActiveCaptureDevice;

    /// <summary>
    /// A capture device with no file fails as an unplugged one would.
    /// </summary>
    public static Wave Capture(string device)
    {
        string file = DeviceFile(device);
        if (!File.Exists(file))
            throw new IOException("The capture device " + device + " is not plugged in.");
        return Wave.Read(file);
    }

    public static void Play(string device, Wave sound)
    {
        sound.Write(DeviceFile(device));
    }

    private static string DeviceFile(string device)
    {
        return Path.Combine(Environment.GetEnvironmentVariable("SOUND_DEVICE_FOLDER") ?? ".", device + ".wav");
    }
}
