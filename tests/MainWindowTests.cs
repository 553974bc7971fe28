/*
 * Tests the main window against the settings file, the current user's Run registry key and the
 * display's gamma ramp. Slots 1 to 3 hold the three checkbox flags and slot 7 the saved slider
 * value. Closing the window writes these slots back and adds or removes the Run entry for the
 * executable. The other tests raise event handlers by name to check gamma readback, the help
 * panel, and the About and Help dialogs.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace GammaControlv4.Tests;

public class MainWindowTests
{
    static object RunEntry()
    {
        // Reads the value named GammaControlv4 under the Run key. GetValue returns null when that
        // entry is absent.
        return Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").GetValue("GammaControlv4");
    }

    [Fact]
    public void StartRestoresTheCheckBoxesAndGammaAndCloseSavesThem()
    {
        Helpers.DefaultSettings();
        // Run at startup and save gamma are switched on, and start minimized stays at its default
        // of unchecked. On close, slot 3 is therefore the only flag the test changes.
        settings.loadedsettings[1] = "@windowsstartup=1";
        settings.loadedsettings[2] = "@savegamma=1";
        settings.loadedsettings[7] = "80";
        settings.savesettings(settings.loadedsettings);

        var main = Helpers.OpenMain();
        Assert.True(Helpers.Get<CheckBox>(main, "runatwinstartcheck").Checked);
        Assert.True(Helpers.Get<CheckBox>(main, "savegammacheck").Checked);
        Assert.False(Helpers.Get<CheckBox>(main, "startmincheck").Checked);
        Assert.Equal(80, Helpers.Get<TrackBar>(main, "gammatrackbar").Value);
        Helpers.Get<CheckBox>(main, "startmincheck").Checked = true;
        Helpers.Get<TrackBar>(main, "gammatrackbar").Value = 120;
        Helpers.CloseMain(main);

        string[] saved = Helpers.SavedSettings();
        Assert.Equal(new[] { "@windowsstartup=1", "@savegamma=1", "@startminimized=1" }, saved.Skip(1).Take(3));
        Assert.Equal("120", saved[7]);
        Assert.Equal(Application.ExecutablePath, RunEntry());

        // Start minimized is cleared on disk before reopening. Unticking run at startup must then
        // write 0 to slot 1 and delete the Run entry.
        settings.loadedsettings[3] = "@startminimized=0";
        settings.savesettings(settings.loadedsettings);
        main = Helpers.OpenMain();
        Helpers.Get<CheckBox>(main, "runatwinstartcheck").Checked = false;
        Helpers.CloseMain(main);
        Assert.Equal("@windowsstartup=0", Helpers.SavedSettings()[1]);
        Assert.Null(RunEntry());
    }

    [Fact]
    public void SliderAndMonitorSleepReachTheDisplay()
    {
        Helpers.DefaultSettings();
        var main = Helpers.OpenMain();
        Helpers.Get<TrackBar>(main, "gammatrackbar").Value = 100;
        // A slider value of 100 reads back as a gamma of about 2. After the window closes, the
        // gamma reads back as about 1.
        Assert.InRange(gammacorrection.GetGamma(), 1.99, 2.01);
        // The display refuses a ramp far steeper than the slider's, and keeps the one it has.
        Assert.False(gammacorrection.SetGamma(5f));
        Assert.InRange(gammacorrection.GetGamma(), 1.99, 2.01);
        Helpers.Raise(main, "monitorsleep_Click");
        Helpers.CloseMain(main);
        Assert.InRange(gammacorrection.GetGamma(), 0.99, 1.01);
    }

    [Fact]
    public void HelpPanelOpensOnHoverAndItsLabelsOpenAboutAndHelp()
    {
        Helpers.DefaultSettings();
        var main = Helpers.OpenMain();
        var helppanel = Helpers.Get<Panel>(main, "helppanel");
        Helpers.Raise(main, "help_MouseEnter");
        // Hovering the help label grows the panel from 33 to 99 pixels, and entering the main
        // window shrinks it back.
        Assert.Equal(99, helppanel.Height);
        Helpers.Raise(main, "GCMain_MouseEnter");
        Assert.Equal(33, helppanel.Height);

        Helpers.Raise(main, "aboutlabel_Click");
        Helpers.Raise(main, "help_Click");
        // Both handlers return with their dialogs still open, so each dialog is found among the
        // open forms and closed here.
        var about = Application.OpenForms.OfType<AboutBox>().Single();
        Assert.Equal("Version 4.0.0", Helpers.Get<Label>(about, "versionlabel").Text);
        Application.OpenForms.OfType<GCHelp>().Single().Close();
        about.Close();
        Helpers.CloseMain(main);
    }
}
