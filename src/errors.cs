namespace GammaControlv4;

/// <summary>
/// Class <c>errors</c> manages error codes and error messages that can be triggered by programmatic faults.
/// No parameters are accepted as inputs or outputs.
/// </summary>
class errors
{
    /// <summary>
    /// Each method only shows a fixed message box, so callers decide when a save or load has
    /// failed.
    /// </summary>
    public static void savedefaulterror()
    {
        System.Windows.Forms.MessageBox.Show("Error #100: Could not save default settings, check write permissions on folder.");
    }
    public static void loaderror()
    {
        // The text tells the user that defaults were saved, so call this only after defaults are
        // written.
        System.Windows.Forms.MessageBox.Show("Error #101: Settings file could not be loaded, defaults saved.");
    }
    public static void saveerror()
    {
        System.Windows.Forms.MessageBox.Show("Error #102: Could not save settings. check write permissions on folder");
    }

}
