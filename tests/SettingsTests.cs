/*
 * Tests the layout of the shipped default settings and how loading and saving report a missing or
 * unwritable file. The settings array has 49 slots. Six hotkey blocks start at slot 9 and then
 * every 7 slots; each holds a key, three modifiers and a mouse flag at offset 4.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GammaControlv4.Tests;

public class SettingsTests
{
    [Fact]
    public void ShippedDefaultsBindSixDistinctKeyboardHotkeys()
    {
        Helpers.DefaultSettings();
        string[] slots = settings.loadedsettings;
        Assert.Equal(49, slots.Length);
        // Joining each block's key and modifiers, for example PageUp+Control+Alt+None for slot 9,
        // must give six different combinations.
        var bindings = new[] { 9, 16, 23, 30, 37, 44 }.Select(n => string.Join("+", slots.Skip(n).Take(4))).ToList();
        Assert.Equal(6, bindings.Distinct().Count());
        foreach (int n in new[] { 9, 16, 23, 30, 37, 44 })
        {
            Assert.Contains(slots[n], keyreference.keycombinations);
            // Enum.Parse throws unless the stored name is a Keys member, which fails the test.
            Enum.Parse(typeof(Keys), slots[n]);
            Assert.All(slots.Skip(n + 1).Take(3), modifier => Assert.Contains(modifier, keyreference.keymodifiers));
            // Every default binding needs at least one modifier, so no default is a bare key.
            Assert.Contains(slots.Skip(n + 1).Take(3), modifier => modifier != "None");
            Assert.Equal("no", slots[n + 4]);
        }
    }

    [Fact]
    public void MissingFileIsReplacedByTheDefaultsAndReported()
    {
        Helpers.DefaultSettings();
        string[] defaults = Helpers.SavedSettings();
        File.Delete(Helpers.AppPath + "/settings.ini");

        var shown = Helpers.MessageBoxes(DialogResult.OK, settings.loadsettings);

        Assert.Equal(new[] { "Error #101: Settings file could not be loaded, defaults saved." }, shown);
        Assert.Equal(defaults, settings.loadedsettings);
        Assert.Equal(defaults, Helpers.SavedSettings());
    }

    [Fact]
    public void FileThatCantBeWrittenReportsFailedSaves()
    {
        File.Delete(Helpers.AppPath + "/settings.ini");
        // A directory named settings.ini makes writing the file fail. Loading still leaves the
        // defaults in memory, with @FTL=0 in slot 4.
        Directory.CreateDirectory(Helpers.AppPath + "/settings.ini");
        try
        {
            var shown = Helpers.MessageBoxes(DialogResult.OK, settings.loadsettings);
            Assert.Equal(new[] { "Error #100: Could not save default settings, check write permissions on folder." }, shown);
            Assert.Equal("@FTL=0", settings.loadedsettings[4]);

            shown = Helpers.MessageBoxes(DialogResult.OK, () => settings.savesettings(settings.loadedsettings));
            Assert.Equal(new[] { "Error #102: Could not save settings. check write permissions on folder" }, shown);
        }
        finally
        {
            // The directory must be removed before the defaults can be written again for later
            // tests.
            Directory.Delete(Helpers.AppPath + "/settings.ini");
            Helpers.DefaultSettings();
        }
    }
}
