using System;
using System.Windows.Forms;
using StudentLocalization;

/// <summary>
/// The calling program's part: chooses the devices named on the command line (speaker, headset
/// microphone, headset speaker, recording speaker) in the configuration window, hands the window and
/// the texts to the audio test wizard, and runs it.
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        StudyConfiguration window = new StudyConfiguration();
        ComboBox[] combos = { window.SoundDevicesCombo, window.HmdDevicesCombo, window.HrmDevicesCombo, window.HroDevicesCombo };
        for (int i = 0; i < combos.Length && i < args.Length; i++)
        {
            if (args[i].Length > 0)
            {
                combos[i].Items.Add(args[i]);
                combos[i].SelectedItem = args[i];
            }
        }
        AudioStudyForm wizard = new AudioStudyForm();
        wizard.SetStudyConfiguration(window);
        wizard.SetLocalization(new Localization());
        // Mono hands an exception thrown in the wizard's handlers, Load's refusal included, to
        // Application.ThreadException instead of out of ShowDialog: the user sees its message, and
        // the wizard closes.
        Application.ThreadException += (sender, e) =>
        {
            MessageBox.Show(e.Exception.Message);
            wizard.Close();
        };
        wizard.ShowDialog();
    }
}
