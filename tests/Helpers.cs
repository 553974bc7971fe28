using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GammaControlv4.Tests;

/// <summary>
/// Opens the program's windows as it does, reaches their private parts and answers their message boxes.
/// </summary>
static class Helpers
{
    public static readonly string AppPath = Path.GetDirectoryName(typeof(settings).Assembly.Location);

    static Helpers()
    {
        // Keeps the pointer off the windows the tests open: Mono hands late mouse messages to a
        // window already disposed, and fails there.
        Cursor.Position = Point.Empty;
    }

    /// <summary>Puts the defaults shipped in the program back into settings.ini and loads them.</summary>
    public static void DefaultSettings()
    {
        using (var reader = new StreamReader(typeof(settings).Assembly.GetManifestResourceStream("settings.ini")))
            File.WriteAllText(AppPath + "/settings.ini", reader.ReadToEnd());
        settings.loadsettings();
    }

    public static string[] SavedSettings()
    {
        return File.ReadAllText(AppPath + "/settings.ini").Split(new[] { "\r\n" }, StringSplitOptions.None);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    /// <summary>Calls an event handler of target, as its control would.</summary>
    public static void Raise(object target, string handler)
    {
        target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { target, EventArgs.Empty });
    }

    /// <summary>Opens the main window, after creating the Run key that Mono's registry lacks.</summary>
    public static GCMain OpenMain()
    {
        Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
        var main = new GCMain();
        main.Show();
        return main;
    }

    /// <summary>Closes the main window and, as the end of the program would, stops its mouse listening.</summary>
    public static void CloseMain(GCMain main)
    {
        main.Close();
        main.mouseKeyEventProvider1.Dispose();
    }

    /// <summary>Runs action, answers each message box it shows with answer, and returns their texts.</summary>
    public static List<string> MessageBoxes(DialogResult answer, Action action)
    {
        var texts = new List<string>();
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }

    /// <summary>Hands a window message to the application's message filters, as the message loop does.</summary>
    public static void Send(int message, long wParam)
    {
        Message m = Message.Create(IntPtr.Zero, message, new IntPtr(wParam), IntPtr.Zero);
        Application.FilterMessage(ref m);
    }
}
