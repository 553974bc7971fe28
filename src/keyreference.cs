namespace GammaControlv4;

/// <summary>
/// Class <c>keyreference</c> holds the lists the Options dialog binds its combo boxes to. Every
/// key and modifier is a name of System.Windows.Forms.Keys, as GCMain parses them; the mouse
/// texts are the ones GCMain and GCOptions compare.
/// </summary>
class keyreference
{
    public static string[] keymodifiers = { "None", "Control", "Shift", "Alt" };

    public static string[] mousecombinations = { "Left", "Right", "Middle", "XButton1", "XButton2", "Scroll up", "Scroll down" };

    public static string[] keycombinations =
    {
        "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
        "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
        "D0", "D1", "D2", "D3", "D4", "D5", "D6", "D7", "D8", "D9",
        "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12",
        "Up", "Down", "Left", "Right", "Home", "End", "PageUp", "PageDown", "Insert", "Delete",
        "NumPad0", "NumPad1", "NumPad2", "NumPad3", "NumPad4", "NumPad5", "NumPad6", "NumPad7", "NumPad8", "NumPad9",
        "Add", "Subtract", "Multiply", "Divide", "Decimal", "Space", "Pause"
    };
}
