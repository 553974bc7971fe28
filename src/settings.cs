using System;
using System.IO;
using System.Reflection;

namespace GammaControlv4;

/// <summary>
/// Class <c>settings</c> loads and saves settings.ini and reads version.ini, both in the program's folder.
/// Each file holds one slot a line, the lines separated by "\r\n".
/// </summary>
class settings
{
    public static string[] loadedsettings;
    public static string[] loadedversion;

    private static string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

    /// <summary>
    /// Reads settings.ini into loadedsettings. When it can't be read, the defaults shipped inside
    /// the program are written in its place and taken.
    /// </summary>
    public static void loadsettings()
    {
        try
        {
            loadedsettings = read("settings.ini");
        }
        catch
        {
            string defaults;
            using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("settings.ini")))
                defaults = reader.ReadToEnd();
            loadedsettings = defaults.Split(new[] { "\r\n" }, StringSplitOptions.None);
            try
            {
                File.WriteAllText(AppPath + "/settings.ini", defaults);
            }
            catch
            {
                errors.savedefaulterror();
                return;
            }
            errors.loaderror();
        }
    }

    public static void savesettings(string[] newsettings)
    {
        try
        {
            File.WriteAllText(AppPath + "/settings.ini", string.Join("\r\n", newsettings));
        }
        catch
        {
            errors.saveerror();
        }
    }

    /// <summary>
    /// Reads version.ini into loadedversion; its line at index 2 is the version.
    /// </summary>
    public static void loadversion()
    {
        loadedversion = read("version.ini");
    }

    private static string[] read(string file)
    {
        return File.ReadAllText(AppPath + "/" + file).Split(new[] { "\r\n" }, StringSplitOptions.None);
    }
}
