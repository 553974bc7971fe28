/*
 * Tests that hotkey bindings read from the settings file move the gamma slider when a key or mouse
 * message is sent while the main window is open. Each test resets and saves the defaults, edits
 * binding slots, saves again and only then opens the window, so the window starts with the edited
 * bindings. The slider starts at 44, and each gamma step moves it by 5.
 */
using System.Windows.Forms;
using Xunit;

namespace GammaControlv4.Tests;

public class HotkeyTests
{
    const int WM_KEYDOWN = 0x100, WM_LBUTTONUP = 0x202, WM_MOUSEWHEEL = 0x20A;

    [Fact]
    public void KeyboardHotkeysActOnTheSlider()
    {
        Helpers.DefaultSettings();
        // Setting the three modifier slots after each of the six key slots to None lets the bare
        // keys fire. With the defaults, PageUp alone does nothing, as the next test checks.
        foreach (int n in new[] { 9, 16, 23, 30, 37, 44 })
            settings.loadedsettings[n + 1] = settings.loadedsettings[n + 2] = "None";
        settings.savesettings(settings.loadedsettings);
        var main = Helpers.OpenMain();
        var slider = Helpers.Get<TrackBar>(main, "gammatrackbar");

        Helpers.Send(WM_KEYDOWN, (long)Keys.PageUp);
        Assert.Equal(39, slider.Value);
        Assert.Equal("39", settings.loadedsettings[6]);
        Helpers.Send(WM_KEYDOWN, (long)Keys.PageDown);
        Helpers.Send(WM_KEYDOWN, (long)Keys.PageDown);
        Assert.Equal(49, slider.Value);
        Helpers.Send(WM_KEYDOWN, (long)Keys.Home);
        Assert.Equal(50, slider.Value);
        // Z is bound in slot 44. It returns the slider to 49, the value that gamma up or down last
        // set, not to the 50 that Home set.
        Helpers.Send(WM_KEYDOWN, (long)Keys.Z);
        Assert.Equal(49, slider.Value);
        Helpers.Send(WM_KEYDOWN, (long)Keys.Insert);
        Assert.Equal(50, slider.Value);
        Helpers.Send(WM_KEYDOWN, (long)Keys.End);
        Assert.Equal(50, slider.Value);
        Helpers.CloseMain(main);
    }

    [Fact]
    public void HotkeyWaitsForItsModifiers()
    {
        Helpers.DefaultSettings();
        var main = Helpers.OpenMain();
        Helpers.Send(WM_KEYDOWN, (long)Keys.PageUp);
        Assert.Equal(44, Helpers.Get<TrackBar>(main, "gammatrackbar").Value);
        Helpers.CloseMain(main);
    }

    [Fact]
    public void MouseHotkeysActOnAClickAndAWheelNotch()
    {
        Helpers.DefaultSettings();
        string[] gammaup = { "Left", "None", "None", "None", "yes" };
        string[] gammadown = { "Scroll up", "None", "None", "None", "yes" };
        gammaup.CopyTo(settings.loadedsettings, 9);
        gammadown.CopyTo(settings.loadedsettings, 16);
        settings.savesettings(settings.loadedsettings);
        var main = Helpers.OpenMain();
        var slider = Helpers.Get<TrackBar>(main, "gammatrackbar");

        Helpers.Send(WM_LBUTTONUP, 0);
        Assert.Equal(39, slider.Value);
        // Shifting 120 into the high 16 bits gives one upward wheel notch. That notch is bound as
        // "Scroll up" to gamma down and moves the slider from 39 to 44; the unbound downward notch
        // changes nothing.
        Helpers.Send(WM_MOUSEWHEEL, 120 << 16);
        Assert.Equal(44, slider.Value);
        Helpers.Send(WM_MOUSEWHEEL, -120 << 16);
        Assert.Equal(44, slider.Value);
        Helpers.CloseMain(main);
    }
}
