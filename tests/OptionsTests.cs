/*
 * Tests how the Options dialog shows stored bindings, how the use-mouse checkbox swaps the list
 * behind the first key box, and how closing it handles the save prompt. Each close runs under
 * Helpers.MessageBoxes with a preset answer. The texts of the boxes that appear are then compared
 * with the prompt.
 */
using System.Windows.Forms;
using Xunit;

namespace GammaControlv4.Tests;

public class OptionsTests
{
    const string Prompt = "Do you wish to save changes?";

    [Fact]
    public void OptionsShowsTheBindingsAndSavesAWheelBindingOnYes()
    {
        Helpers.DefaultSettings();
        var options = new GCOptions();
        options.Show();
        Assert.Equal(new[] { "PageUp", "Control", "Alt", "None" },
            new[] { options.gammaupkey1.Text, options.gammaupmodifier2.Text, options.gammaupmodifier3.Text, options.gammaupmodifier4.Text });

        Helpers.Get<CheckBox>(options, "gammaupusemouse").Checked = true;
        // Ticking use mouse sets the first key box's list to the mouse combinations, which makes
        // "Scroll up" a valid choice. On Yes it is saved as 120 in slot 9, with yes in the mouse
        // flag slot 13.
        Assert.Same(keyreference.mousecombinations, options.gammaupkey1.DataSource);
        options.gammaupkey1.Text = "Scroll up";

        Assert.Equal(new[] { Prompt }, Helpers.MessageBoxes(DialogResult.Yes, options.Close));
        Assert.True(options.IsDisposed);
        string[] saved = Helpers.SavedSettings();
        Assert.Equal("120", saved[9]);
        Assert.Equal("yes", saved[13]);
    }

    [Fact]
    public void ClosingOptionsCancelKeepsNoDiscardsAndNoChangeAsksNothing()
    {
        Helpers.DefaultSettings();
        // A stored -120 with the mouse flag set is shown as "Scroll down". Closing without any
        // edit raises no prompt and leaves the slot as it was.
        settings.loadedsettings[16] = "-120";
        settings.loadedsettings[20] = "yes";
        settings.savesettings(settings.loadedsettings);
        var options = new GCOptions();
        options.Show();
        Assert.Equal("Scroll down", options.gammadownkey1.Text);
        Assert.Empty(Helpers.MessageBoxes(DialogResult.Yes, options.Close));
        Assert.True(options.IsDisposed);
        Assert.Equal("-120", settings.loadedsettings[16]);

        options = new GCOptions();
        options.Show();
        options.qslastgammakey1.Text = "A";
        // Cancel keeps the dialog open. No closes it without writing, so slot 44 on disk still
        // holds Z.
        Assert.Equal(new[] { Prompt }, Helpers.MessageBoxes(DialogResult.Cancel, options.Close));
        Assert.False(options.IsDisposed);
        Assert.Equal(new[] { Prompt }, Helpers.MessageBoxes(DialogResult.No, options.Close));
        Assert.True(options.IsDisposed);
        Assert.Equal("-120", settings.loadedsettings[16]);
        Assert.Equal("Z", Helpers.SavedSettings()[44]);
    }
}
