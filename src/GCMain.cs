/*
 * Runs the main window of a screen gamma tool: a track bar whose value, divided by 50, becomes the
 * gamma passed to gammacorrection.SetGamma, plus a tray icon, hover-styled link labels and a
 * one-shot startup timer. All state lives in the shared string array settings.loadedsettings,
 * which is read on load and written back on closing. Six binding slots of seven entries each start
 * at 9, 16, 23, 30, 37 and 44; each holds a trigger key, mouse button or wheel direction, then
 * three modifier keys, then a mouse flag. Keyboard hooks created in ActivateHook and the
 * designer's mouse event provider match input against those slots and drive the track bar, so
 * every gamma change passes through gammatrackbar_ValueChanged. OnLoad and GCMain_Load must fill
 * the settings before any hook fires, and DeactivateHook must follow ActivateHook.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MouseKeyboardActivityMonitor;
using MouseKeyboardActivityMonitor.Controls;
using MouseKeyboardActivityMonitor.WinApi;
using System.IO;
using Microsoft.Win32;

namespace GammaControlv4
{
    public partial class GCMain : Form
    {
        /// <summary>
        /// Win32 SendMessage with the handle and parameters narrowed to int; the monitor actions
        /// call it synchronously on the form's own window handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(int hWnd, int hMsg, int wParam, int lParam);

        [DllImport("user32", CharSet = CharSet.Unicode)]
        static extern int ToUnicode(int uVirtKey, int uScanCode, byte[] lpbKeyState, byte[] lpwTransKey, int fuState);

        /// <summary>
        /// Right-click menu for the tray icon, built in the constructor and disposed in Dispose.
        /// </summary>
        private ContextMenu trayMenu;
        /// <summary>
        /// Hook listeners created by ActivateHook and released by DeactivateHook; both stay null
        /// until ActivateHook runs.
        /// </summary>
        private MouseHookListener m_mouseListener;
        private KeyboardHookListener k_keyListener;

        /// <summary>
        /// Per-user Run key, opened writable when the form is constructed; Windows starts the
        /// programs listed there at logon. FormClosing adds or removes this program's value, and
        /// Dispose closes the key.
        /// </summary>
        RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

        /// <summary>
        /// Win32 system-command message; SC_MONITORPOWER below is the command sent with it by
        /// monitorsleep_Click and by binding slot 30.
        /// </summary>
        public int WM_SYSCOMMAND = 0x0112;
        public int SC_MONITORPOWER = 0xF170;

        public GCMain()
        {
            // Must come first, because the tray menu is attached to trayIcon, which
            // InitializeComponent creates.
            InitializeComponent();


            // Both tray entries act on this form: Open restores the window the same way a
            // double-click on the icon does, and Exit closes it, which runs GCMain_FormClosing.
            trayMenu = new ContextMenu();
            trayMenu.MenuItems.Add("Open Gamma Control", opengc_click);
            trayMenu.MenuItems.Add("Exit", exitgc_click);
            trayIcon.ContextMenu = trayMenu;

            trayIcon.DoubleClick += new EventHandler(trayIcon_DoubleClick);
        }

        /// <summary>
        /// Decides initial visibility before base.OnLoad raises Load, so GCMain_Load runs with the
        /// window already shown or hidden. Entry 3 holds the start-minimized flag; any other text
        /// leaves Visible and ShowInTaskbar as the designer set them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Settings must be read here because this override runs before GCMain_Load, which
            // reads them again.
            settings.loadsettings();
            if (settings.loadedsettings[3] == "@startminimized=0")
            {
                Visible = true;
                ShowInTaskbar = true;
            }
            else if (settings.loadedsettings[3] == "@startminimized=1")
            {
                Visible = false;
                ShowInTaskbar = false;
            }

            // Raises the Load event, which runs GCMain_Load.
            base.OnLoad(e);
        }

        /// <summary>
        /// Returns the screen to gamma 1.0 on closing. Assigning 100 fires
        /// gammatrackbar_ValueChanged, which applies 100 / 50 = 2.0; the SetGamma(1f) call that
        /// follows is what leaves the screen at 1.0, so this order matters.
        /// </summary>
        private void defaultgammaramp()
        {
            gammatrackbar.Value = 100;
            gammacorrection.SetGamma(1f);
        }

        /// <summary>
        /// Opens a target with the shell's default handler and reports any failure itself, so
        /// callers never see an exception.
        /// </summary>
        private void defaultbrowsernav(string target)
        {
            try
            {
                System.Diagnostics.Process.Start(target);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // Only a Win32Exception with this exact error code is shown to the user; any other
                // Win32 code is dropped silently.
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                // Any other failure is shown by its message.
                MessageBox.Show(other.Message);
            }
        }
        /// <summary>
        /// Hover highlight: white text on the accent blue that the designer uses as this label's
        /// text color.
        /// </summary>
        private void monitorsleep_MouseEnter(object sender, EventArgs e)
        {
            monitorsleep.ForeColor = Color.White;
            monitorsleep.BackColor = ColorTranslator.FromHtml("#008dd8");
        }

        /// <summary>
        /// Restores accent-blue text on the form's background gray, which the designer sets as 235,
        /// 235, 235.
        /// </summary>
        private void monitorsleep_MouseLeave(object sender, EventArgs e)
        {
            monitorsleep.ForeColor = ColorTranslator.FromHtml("#008dd8");
            monitorsleep.BackColor = ColorTranslator.FromHtml("#ebebeb");
        }

        /// <summary>
        /// Same hover scheme as monitorsleep.
        /// </summary>
        private void options_MouseEnter(object sender, EventArgs e)
        {
            options.ForeColor = Color.White;
            options.BackColor = ColorTranslator.FromHtml("#008dd8");
        }

        private void options_MouseLeave(object sender, EventArgs e)
        {
            options.ForeColor = ColorTranslator.FromHtml("#008dd8");
            options.BackColor = ColorTranslator.FromHtml("#ebebeb");
        }

        /// <summary>
        /// Besides the highlight, grows helppanel to 99 pixels so the about and update labels
        /// inside it appear; GCMain_MouseEnter shrinks it back to 33.
        /// </summary>
        private void help_MouseEnter(object sender, EventArgs e)
        {
            help.ForeColor = Color.White;
            help.BackColor = ColorTranslator.FromHtml("#008dd8");
            helppanel.Height = 99;
        }

        /// <summary>
        /// Leaves helppanel open, so the pointer can move down onto the labels inside it without
        /// the menu closing.
        /// </summary>
        private void help_MouseLeave(object sender, EventArgs e)
        {
            help.ForeColor = ColorTranslator.FromHtml("#008dd8");
            help.BackColor = ColorTranslator.FromHtml("#ebebeb");
        }

        /// <summary>
        /// Keeps help highlighted while a label inside helppanel is hovered, so the menu head stays
        /// lit together with the item.
        /// </summary>
        private void aboutlabel_MouseEnter(object sender, EventArgs e)
        {
            help.ForeColor = Color.White;
            help.BackColor = ColorTranslator.FromHtml("#008dd8");
            aboutlabel.ForeColor = Color.White;
            aboutlabel.BackColor = ColorTranslator.FromHtml("#008dd8");
        }

        /// <summary>
        /// Clears both highlights; the panel itself stays expanded until the pointer reaches the
        /// bare form.
        /// </summary>
        private void aboutlabel_MouseLeave(object sender, EventArgs e)
        {
            help.ForeColor = ColorTranslator.FromHtml("#008dd8");
            help.BackColor = ColorTranslator.FromHtml("#ebebeb");
            aboutlabel.ForeColor = ColorTranslator.FromHtml("#008dd8");
            aboutlabel.BackColor = ColorTranslator.FromHtml("#ebebeb");
        }

        /// <summary>
        /// Same pairing as the about label: the update item and the help head light up together.
        /// </summary>
        private void updatelabel_MouseEnter(object sender, EventArgs e)
        {
            help.ForeColor = Color.White;
            help.BackColor = ColorTranslator.FromHtml("#008dd8");
            updatelabel.ForeColor = Color.White;
            updatelabel.BackColor = ColorTranslator.FromHtml("#008dd8");
        }

        private void updatelabel_MouseLeave(object sender, EventArgs e)
        {
            help.ForeColor = ColorTranslator.FromHtml("#008dd8");
            help.BackColor = ColorTranslator.FromHtml("#ebebeb");
            updatelabel.ForeColor = ColorTranslator.FromHtml("#008dd8");
            updatelabel.BackColor = ColorTranslator.FromHtml("#ebebeb");
        }

        /// <summary>
        /// Lifts the icon 15 pixels, from y 286 to 271, while hovered; MouseLeave puts it back. The
        /// x value 7 must match the designer layout, or the icon jumps sideways on hover.
        /// </summary>
        private void twittericon_MouseEnter(object sender, EventArgs e)
        {
            twittericon.Location = new Point(7, 271);
        }

        private void twittericon_MouseLeave(object sender, EventArgs e)
        {
            twittericon.Location = new Point(7, 286);
        }

        /// <summary>
        /// Same 15-pixel lift for the right-hand icon at x 295.
        /// </summary>
        private void facebookicon_MouseEnter(object sender, EventArgs e)
        {
            facebookicon.Location = new Point(295, 271);
        }

        private void facebookicon_MouseLeave(object sender, EventArgs e)
        {
            facebookicon.Location = new Point(295, 286);
        }

        /// <summary>
        /// Opens the Facebook page through defaultbrowsernav, which handles its own errors.
        /// </summary>
        private void facebookicon_Click(object sender, EventArgs e)
        {
            defaultbrowsernav("https://www.facebook.com/pages/SolvoVex/172658740730");
        }

        /// <summary>
        /// Opens the Twitter page through defaultbrowsernav.
        /// </summary>
        private void twittericon_Click(object sender, EventArgs e)
        {
            defaultbrowsernav("https://twitter.com/SolvoVex");
        }

        /// <summary>
        /// Tray Exit: Close runs GCMain_FormClosing, which saves settings, resets gamma and
        /// releases the hooks.
        /// </summary>
        protected void exitgc_click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Tray Open: restores from minimized and brings back the taskbar button that GCMain_Resize
        /// removed; same steps as trayIcon_DoubleClick.
        /// </summary>
        protected void opengc_click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            Activate();
        }

        /// <summary>
        /// Runs after OnLoad. Reloads settings and version data, rewrites wheel trigger names into
        /// deltas, copies flags into the check boxes, restores a saved gamma, then starts the
        /// one-shot loadtimer and the keyboard hook.
        /// </summary>
        private void GCMain_Load(object sender, EventArgs e)
        {
            settings.loadsettings();
            settings.loadversion();
            // Wheel bindings are stored as the words Scroll up or Scroll down and are rewritten in
            // memory to the deltas 120 and -120 that mouseKeyEventProvider1_MouseWheel compares
            // against. FormClosing saves this same array, so the numeric forms are what get
            // written back.
            if (settings.loadedsettings[9] == "Scroll up")
                settings.loadedsettings[9] = "120";
            else if (settings.loadedsettings[9] == "Scroll down")
                settings.loadedsettings[9] = "-120";

            // Same conversion for slot 16; each slot's trigger sits seven entries after the
            // previous one.
            if (settings.loadedsettings[16] == "Scroll up")
                settings.loadedsettings[16] = "120";
            else if (settings.loadedsettings[16] == "Scroll down")
                settings.loadedsettings[16] = "-120";

            // Slot 23 trigger.
            if (settings.loadedsettings[23] == "Scroll up")
                settings.loadedsettings[23] = "120";
            else if (settings.loadedsettings[23] == "Scroll down")
                settings.loadedsettings[23] = "-120";

            // Slot 30 trigger.
            if (settings.loadedsettings[30] == "Scroll up")
                settings.loadedsettings[30] = "120";
            else if (settings.loadedsettings[30] == "Scroll down")
                settings.loadedsettings[30] = "-120";

            // Slot 37 trigger.
            if (settings.loadedsettings[37] == "Scroll up")
                settings.loadedsettings[37] = "120";
            else if (settings.loadedsettings[37] == "Scroll down")
                settings.loadedsettings[37] = "-120";

            // Slot 44 trigger.
            if (settings.loadedsettings[44] == "Scroll up")
                settings.loadedsettings[44] = "120";
            else if (settings.loadedsettings[44] == "Scroll down")
                settings.loadedsettings[44] = "-120";

            // Entry 1 holds the run-at-startup flag; anything but the exact enabled text leaves
            // the box unchecked.
            runatwinstartcheck.Checked = settings.loadedsettings[1] == "@windowsstartup=1";

            // Unlike entry 1, unrecognised text in entry 3 leaves the designer's default check
            // state.
            if (settings.loadedsettings[3] == "@startminimized=0")
            {
                startmincheck.Checked = false;
            }
            else if (settings.loadedsettings[3] == "@startminimized=1")
            {
                startmincheck.Checked = true;
            }

            // With saving on, entry 7 holds the last track bar position. Assigning it fires
            // gammatrackbar_ValueChanged, so the gamma applies at once; for example 75 gives 75 /
            // 50 = 1.5. Text outside 12 to 200 throws from the TrackBar setter, and non-numeric
            // text throws from Convert.ToInt32.
            if (settings.loadedsettings[2] == "@savegamma=0")
            {
                savegammacheck.Checked = false;
            }
            else if (settings.loadedsettings[2] == "@savegamma=1")
            {
                savegammacheck.Checked = true;
                gammatrackbar.Value = Convert.ToInt32(settings.loadedsettings[7]);
            }

            // The designer gives the timer a 1500 ms interval, so the announcement page and
            // version check run 1.5 seconds later, outside the load path. ActivateHook comes last
            // so bindings act only once settings are in place.
            loadtimer.Enabled = true;
             ActivateHook();
        }

        /// <summary>
        /// The only place gamma follows the track bar: every Value assignment, from the user or
        /// from a binding, lands here. Dividing by 50 maps the designer range 12 to 200 onto 0.24
        /// to 4.0, and 50 gives exactly 1.0.
        /// </summary>
        private void gammatrackbar_ValueChanged(object sender, EventArgs e)
        {
            gammacorrection.SetGamma((float)(gammatrackbar.Value / 50.0));
        }

        /// <summary>
        /// Writes the check box states back into the settings array, updates the Run key, restores
        /// gamma to 1.0, releases the hooks and saves. Entry 7 is captured before defaultgammaramp
        /// moves the track bar to 100, so the saved value is the user's position rather than the
        /// reset one.
        /// </summary>
        private void GCMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.runatwinstartcheck.Checked)
            {
                // Stores the current executable path, so moving the program and closing it once
                // refreshes the entry.
                rkApp.SetValue("GammaControlv4", Application.ExecutablePath);
                settings.loadedsettings[1] = "@windowsstartup=1";
            }
            else
            {
                // The false argument makes a missing value a no-op instead of an exception.
                rkApp.DeleteValue("GammaControlv4", false);
                settings.loadedsettings[1] = "@windowsstartup=0";
            }
            if (this.startmincheck.Checked)
            {
                settings.loadedsettings[3] = "@startminimized=1";
            }
            else
            {
                settings.loadedsettings[3] = "@startminimized=0";
            }
            if (this.savegammacheck.Checked)
            {
                settings.loadedsettings[2] = "@savegamma=1";
                settings.loadedsettings[7] = Convert.ToString(gammatrackbar.Value);
            }
            else
            {
                settings.loadedsettings[2] = "@savegamma=0";
            }
            // Must follow the capture of entry 7; swapping the order would save 100.
            defaultgammaramp();
            // Requires that ActivateHook ran during Load.
            DeactivateHook();
            // Saves the whole array, including the wheel deltas rewritten in GCMain_Load and the
            // first-launch flag.
            settings.savesettings(settings.loadedsettings);
        }

        private void monitorsleep_Click(object sender, EventArgs e)
        {
            // Sends the monitor-power system command to this window; binding slot 30 sends the
            // same message.
            SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2);
        }

        /// <summary>
        /// Creates keyboard and mouse hook listeners and attaches their handlers. Each call makes
        /// new listeners, so it pairs with exactly one DeactivateHook.
        /// </summary>
        public void ActivateHook() //Setup Hook Listeners
        {
            m_mouseListener = new MouseHookListener(new GlobalHooker())
            {
                Enabled = true
            };

            k_keyListener = new KeyboardHookListener(new GlobalHooker())
            {
                Enabled = true
            };

            // MouseListener_MouseDownExt is the auto-property near the end of the class, so the
            // delegate it holds at this moment is the one attached; later assignments to the
            // property leave this subscription unchanged.
            m_mouseListener.MouseDownExt += MouseListener_MouseDownExt;
            k_keyListener.KeyDown += k_keyListener_KeyDown;
        }

        /// <summary>
        /// Checks every keyboard binding against one key press. A slot is keyboard-driven when its
        /// entry at base + 4 is not yes. Several slots can fire for the same press, in slot order.
        /// </summary>
        void k_keyListener_KeyDown(object sender, KeyEventArgs e)
        {
            // Slot 9: trigger key at 9, modifiers at 10 to 12. The modifier test uses HasFlag,
            // which is true for Keys.None, so an unused modifier entry of None matches any state;
            // with Control, None, None and trigger Down, both Ctrl+Down and Ctrl+Shift+Down fire.
            if (settings.loadedsettings[13] != "yes")
            {
                // Entries must hold Keys member names; Enum.Parse throws otherwise, and these
                // calls run outside the try.
                Keys controlkey = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[9]);
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[10]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[11]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[12]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.KeyCode == controlkey))
                {
                    // Lowers the bar one step of 5 and records the new position in entry 6, which
                    // slot 44 restores. The setter throws below the minimum of 12 and the empty
                    // catch then leaves both unchanged: from 14, 14 - 5 = 9 is rejected and the
                    // value stays 14.
                    try { gammatrackbar.Value = (gammatrackbar.Value - 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                    catch { }
                }
            }

            // Slot 16, entries 16 to 20: raises by 5; the same setter check rejects steps past the
            // maximum of 200, from 198 for example.
            if (settings.loadedsettings[20] != "yes")
            {
                Keys controlkey = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[16]);
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[17]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[18]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[19]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.KeyCode == controlkey))
                {
                    try { gammatrackbar.Value = (gammatrackbar.Value + 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                    catch { }
                }
            }

            // Slot 23 sets 50, which is gamma 1.0, and does not touch entry 6.
            if (settings.loadedsettings[27] != "yes")
            {
                Keys controlkey = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[23]);
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[24]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[25]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[26]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.KeyCode == controlkey))
                {
                    try { gammatrackbar.Value = 50; }
                    catch { }
                }
            }

            // Slot 30 sends the monitor-power command instead of moving the track bar.
            if (settings.loadedsettings[34] != "yes")
            {
                Keys controlkey = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[30]);
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[31]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[32]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[33]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.KeyCode == controlkey))
                {
                    try { SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2); }
                    catch { }
                }
            }

            // Slot 37 repeats slot 23's reset to 50.
            if (settings.loadedsettings[41] != "yes")
            {
                Keys controlkey = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[37]);
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[38]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[39]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[40]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.KeyCode == controlkey))
                {
                    try { gammatrackbar.Value = 50; }
                    catch { }
                }
            }

            // Slot 44 returns to the last stepped position in entry 6; non-numeric or out-of-range
            // text is swallowed by the catch.
            if (settings.loadedsettings[48] != "yes")
            {
                Keys controlkey = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[44]);
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[45]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[46]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[47]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.KeyCode == controlkey))
                {
                    try { gammatrackbar.Value = Convert.ToInt32(settings.loadedsettings[6]); }
                    catch { }
                }
            }
        }

         /// <summary>
         /// Disposes both listeners; requires a prior ActivateHook, since both fields are null
         /// until then.
         /// </summary>
         public void DeactivateHook()
             {
                 m_mouseListener.Dispose();
                 k_keyListener.Dispose();
             }
        /// <summary>
        /// Handles clicks from the designer's mouseKeyEventProvider1 for slots whose entry at base
        /// + 4 is yes, mirroring k_keyListener_KeyDown. A slot is parsed only when its trigger is
        /// Left, Right, Middle, XButton1 or XButton2, so wheel deltas and key names in mouse slots
        /// are skipped without parsing.
        /// </summary>
        private void mouseKeyEventProvider1_MouseClickExt(object sender, MouseKeyboardActivityMonitor.MouseEventExtArgs e)
        {
            if (settings.loadedsettings[13] == "yes")
            {
                if (settings.loadedsettings[9] == "Left" || settings.loadedsettings[9] == "Right" || settings.loadedsettings[9] == "Middle" || settings.loadedsettings[9] == "XButton1" || settings.loadedsettings[9] == "XButton2")
                {
                    MouseButtons controlkey = (MouseButtons)Enum.Parse(typeof(MouseButtons), settings.loadedsettings[9]);
                    Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[10]);
                    Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[11]);
                    Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[12]);
                    // Same HasFlag modifier test as the keyboard path, so None modifiers match
                    // anything; the trigger must equal e.Button exactly.
                    if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Button == controlkey))
                    {
                        // Same step-and-record as keyboard slot 9, with the same silent stop at
                        // 12.
                        try { gammatrackbar.Value = (gammatrackbar.Value - 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                        catch { }
                    }
                }
            }

            // Slot 16: raise by 5 and record in entry 6.
            if (settings.loadedsettings[20] == "yes")
            {
                if (settings.loadedsettings[16] == "Left" || settings.loadedsettings[16] == "Right" || settings.loadedsettings[16] == "Middle" || settings.loadedsettings[16] == "XButton1" || settings.loadedsettings[16] == "XButton2")
                {
                    MouseButtons controlkey = (MouseButtons)Enum.Parse(typeof(MouseButtons), settings.loadedsettings[16]);
                    Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[17]);
                    Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[18]);
                    Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[19]);
                    if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Button == controlkey))
                    {
                        try { gammatrackbar.Value = (gammatrackbar.Value + 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                        catch { }
                    }
                }
            }

            // Slot 23: reset to 50.
            if (settings.loadedsettings[27] == "yes")
            {
                if (settings.loadedsettings[23] == "Left" || settings.loadedsettings[23] == "Right" || settings.loadedsettings[23] == "Middle" || settings.loadedsettings[23] == "XButton1" || settings.loadedsettings[23] == "XButton2")
                {
                    MouseButtons controlkey = (MouseButtons)Enum.Parse(typeof(MouseButtons), settings.loadedsettings[23]);
                    Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[24]);
                    Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[25]);
                    Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[26]);
                    if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Button == controlkey))
                    {
                        try { gammatrackbar.Value = 50; }
                        catch { }
                    }
                }
            }

            // Slot 30: monitor-power command.
            if (settings.loadedsettings[34] == "yes")
            {
                if (settings.loadedsettings[30] == "Left" || settings.loadedsettings[30] == "Right" || settings.loadedsettings[30] == "Middle" || settings.loadedsettings[30] == "XButton1" || settings.loadedsettings[30] == "XButton2")
                {
                    MouseButtons controlkey = (MouseButtons)Enum.Parse(typeof(MouseButtons), settings.loadedsettings[30]);
                    Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[31]);
                    Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[32]);
                    Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[33]);
                    if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Button == controlkey))
                    {
                        try { SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2); }
                        catch { }
                    }
                }
            }

            // Slot 37: reset to 50.
            if (settings.loadedsettings[41] == "yes")
            {
                if (settings.loadedsettings[37] == "Left" || settings.loadedsettings[37] == "Right" || settings.loadedsettings[37] == "Middle" || settings.loadedsettings[37] == "XButton1" || settings.loadedsettings[37] == "XButton2")
                {
                    MouseButtons controlkey = (MouseButtons)Enum.Parse(typeof(MouseButtons), settings.loadedsettings[37]);
                    Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[38]);
                    Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[39]);
                    Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[40]);
                    if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Button == controlkey))
                    {
                        try { gammatrackbar.Value = 50; }
                        catch { }
                    }
                }
            }

            // Slot 44: restore entry 6.
            if (settings.loadedsettings[48] == "yes")
            {
                if (settings.loadedsettings[44] == "Left" || settings.loadedsettings[44] == "Right" || settings.loadedsettings[44] == "Middle" || settings.loadedsettings[44] == "XButton1" || settings.loadedsettings[44] == "XButton2")
                {
                    MouseButtons controlkey = (MouseButtons)Enum.Parse(typeof(MouseButtons), settings.loadedsettings[44]);
                    Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[45]);
                    Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[46]);
                    Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[47]);
                     if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Button == controlkey))
                    {
                        try { gammatrackbar.Value = Convert.ToInt32(settings.loadedsettings[6]); }
                        catch { }
                    }
                }
            }
        }

        private void options_Click(object sender, EventArgs e)
        {
            // Each click opens a new modeless options window; earlier ones stay open.
            new GCOptions().Show();
        }

        private void GCMain_Resize(object sender, EventArgs e)
        {
            // Minimizing removes the taskbar button, leaving the tray icon, through a double-click
            // or the Open entry, as the way back.
            if (FormWindowState.Minimized == WindowState)
            {
                ShowInTaskbar = false;
                  
            }
        }

        private void trayIcon_DoubleClick(object sender, EventArgs e)
        {
            // Restores from minimized, re-adds the taskbar button and brings the window forward.
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            Activate();

        }

        private void aboutlabel_Click(object sender, EventArgs e)
        {
            // Opens a new modeless about window on each click.
            new AboutBox().Show();
        }

        private void GCMain_MouseEnter(object sender, EventArgs e)
        {
            // Collapses helppanel to its 33-pixel closed height once the pointer reaches the
            // form's own surface, undoing help_MouseEnter.
            helppanel.Height = 33;
        }

        private void help_Click(object sender, EventArgs e)
        {
            // Opens a new modeless help window on each click.
            new GCHelp().Show();
        }

        /// <summary>
        /// Handles wheel turns from mouseKeyEventProvider1. Trigger entries hold 120 or -120 after
        /// GCMain_Load's rewrite, and e.Delta must match exactly, so any other delta matches no
        /// slot. Unlike the click and key paths, this handler does not check the mouse flag at base
        /// + 4.
        /// </summary>
        private void mouseKeyEventProvider1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Slot 9, wheel up: lower by 5 and record in entry 6.
            if (settings.loadedsettings[9] == "120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[10]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[11]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[12]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == 120))
                {
                    try { gammatrackbar.Value = (gammatrackbar.Value - 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                    catch { }
                }

                
            }
            // Slot 9, wheel down: also lowers by 5; the action belongs to the slot, not to the
            // direction.
            if (settings.loadedsettings[9] == "-120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[10]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[11]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[12]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == -120))
                {
                    try { gammatrackbar.Value = (gammatrackbar.Value - 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                    catch { }
                }


            }
            // Slot 16 raises by 5 for either wheel direction.
            if (settings.loadedsettings[16] == "120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[17]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[18]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[19]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == 120))
                {
                    try { gammatrackbar.Value = (gammatrackbar.Value + 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                    catch { }
                }

                
            }
            if (settings.loadedsettings[16] == "-120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[17]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[18]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[19]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == -120))
                {
                    try { gammatrackbar.Value = (gammatrackbar.Value + 5); settings.loadedsettings[6] = gammatrackbar.Value.ToString(); }
                    catch { }
                }


            }
            // Slot 23 resets to 50 for either direction.
            if (settings.loadedsettings[23] == "120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[24]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[25]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[26]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == 120))
                {
                    try { gammatrackbar.Value = 50; }
                    catch { }
                }

            }
            if (settings.loadedsettings[23] == "-120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[24]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[25]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[26]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == -120))
                {
                    try { gammatrackbar.Value = 50; }
                    catch { }
                }

            }
            // Slot 30 sends the monitor-power command for either direction.
            if (settings.loadedsettings[30] == "120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[31]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[32]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[33]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == 120))
                {
                    try { SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2); }
                    catch { }
                }

            }
            if (settings.loadedsettings[30] == "-120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[31]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[32]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[33]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == -120))
                {
                    try { SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2); }
                    catch { }
                }

            }
            // Slot 37 resets to 50 for either direction.
            if (settings.loadedsettings[37] == "120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[38]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[39]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[40]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == 120))
                {
                    try { gammatrackbar.Value = 50; }
                    catch { }
                }

            }
            if (settings.loadedsettings[37] == "-120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[38]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[39]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[40]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == -120))
                {
                    try { gammatrackbar.Value = 50; }
                    catch { }
                }

            }
            // Slot 44 restores entry 6 for either direction; bad text there is swallowed by the
            // catch.
            if (settings.loadedsettings[44] == "120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[45]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[46]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[47]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == 120))
                {
                    try { gammatrackbar.Value = Convert.ToInt32(settings.loadedsettings[6]); }
                    catch { }
                }

            }
            if (settings.loadedsettings[44] == "-120")
            {
                Keys firstkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[45]);
                Keys secondkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[46]);
                Keys lastkeydown = (Keys)Enum.Parse(typeof(Keys), settings.loadedsettings[47]);
                if ((Control.ModifierKeys.HasFlag(firstkeydown)) && (Control.ModifierKeys.HasFlag(secondkeydown)) && (Control.ModifierKeys.HasFlag(lastkeydown)) && (e.Delta == -120))
                {
                    try { gammatrackbar.Value = Convert.ToInt32(settings.loadedsettings[6]); }
                    catch { }
                }

            }
        }

        /// <summary>
        /// Auto-property holding a mouse-down handler; ActivateHook subscribes whatever it holds at
        /// the moment of the call.
        /// </summary>
        public EventHandler<MouseEventExtArgs> MouseListener_MouseDownExt { get; set; }

        /// <summary>
        /// After a Yes answer, hides the tray icon so it does not linger, then starts the updater
        /// executable from the folder of the running assembly. Any failure, including a missing
        /// file, ends in the reinstall message.
        /// </summary>
        private void updatelabel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dialogResult = MessageBox.Show("Launching updater will close Gamma Control, proceed?", "Proceed?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    trayIcon.Visible = false;
                    // The path is built from the assembly's location, so the updater must sit
                    // beside the executable.
                    System.Diagnostics.Process.Start(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/GCUpdater.exe");
                }
            }
            catch
            {
                MessageBox.Show("Updater could not be launched, please re-install.");
            }


        }

        /// <summary>
        /// Runs once after load: shows a first-launch or regular page in the announcement browser
        /// depending on entry 4, checks for a newer version, then disables itself.
        /// </summary>
        private void loadtimer_Tick(object sender, EventArgs e)
        {
            // Entry 4 is the first-launch flag. It is flipped and saved right away, so the
            // first-launch page shows only once even if the program never closes normally.
            if (settings.loadedsettings[4] == "@FTL=0")
            {
                try
                {
                    // Wrapped so a failed navigation leaves the announcement area blank without
                    // stopping the version check below.
                    announcementswindow.Navigate("http://solvovex.com/GammaControl/firsttimelaunches4.php");
                }
                catch
                { }
                settings.loadedsettings[4] = "@FTL=1"; settings.savesettings(settings.loadedsettings);
            }
            else if (settings.loadedsettings[4] == "@FTL=1")
            {
                try
                {
                    announcementswindow.Navigate("http://solvovex.com/GammaControl/ads/index4.php");
                }
                catch
                { }
            }

           
                // The version check runs on every tick, whatever entry 4 holds.
                try
                {
                    using (var client = new WebClient())
                    {
                        // Downloads the remote version file next to the executable, overwriting
                        // any earlier copy; a network failure jumps to the outer catch and the
                        // update icon keeps its current visibility.
                        client.DownloadFile("http://solvovex.com/GammaControl/GCv4/update/versionupdate.ini", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/versionupdate.ini");

                        string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                        try
                        {
                            string targettext = System.IO.File.ReadAllText(AppPath + "/" + "versionupdate.ini");
                            // Both files are split on CRLF and compared at their third line; a
                            // file with fewer than three lines throws IndexOutOfRangeException,
                            // which the inner catch absorbs.
                            string[] targettextOut = targettext.Split(new[] { "\r\n" }, StringSplitOptions.None);
                            string localtext = System.IO.File.ReadAllText(AppPath + "/" + "version.ini");
                            string[] localtextOut = localtext.Split(new[] { "\r\n" }, StringSplitOptions.None);
                            // Equal text hides the icon and any difference shows it; string
                            // equality here is ordinal and case-sensitive, so even trailing spaces
                            // count as a difference.
                            if (targettextOut[2] == localtextOut[2])
                            {
                                updateavailable.Visible = false;
                            }
                            else if (targettextOut[2] != localtextOut[2])
                            {
                                updateavailable.Visible = true;
                            }
                        }
                        catch
                        { }
                    }

                }
                catch
                { }

                // Runs after both catches, so the timer stops after a single tick whatever
                // happened above.
                loadtimer.Enabled = false;
            }

        protected override void Dispose(bool disposing)
        {
            // Extra resources are released only on explicit disposal and only when the designer
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
                // Disposing the notification icon removes it from the tray, so it does not linger
                // after exit.
                trayIcon.Dispose();
                trayMenu.Dispose();
                // Closes the Run key opened when the form was constructed.
                rkApp.Close();
            }
            base.Dispose(disposing);
        }

    }
}
