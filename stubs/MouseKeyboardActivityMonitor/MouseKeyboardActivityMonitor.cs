// Stand-in for the MouseKeyboardActivityMonitor library (global mouse and keyboard hooks), with
// only the members that GammaControlv4 calls. Global low-level hooks belong to Windows and don't
// exist under Mono, so each listener is an Application message filter and hears the input that
// reaches this program's windows.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MouseKeyboardActivityMonitor
{
    public class MouseEventExtArgs : MouseEventArgs
    {
        public MouseEventExtArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }

    /// <summary>
    /// Listens while Enabled, from when Enabled is set until it is cleared or Dispose is called.
    /// </summary>
    public abstract class BaseHookListener : Component, IMessageFilter
    {
        private bool enabled;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value && !enabled) Application.AddMessageFilter(this);
                if (!value && enabled) Application.RemoveMessageFilter(this);
                enabled = value;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            Process(m.Msg, m.WParam.ToInt64());
            return false;
        }

        protected abstract void Process(int msg, long wParam);

        protected override void Dispose(bool disposing)
        {
            Enabled = false;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button of a WM_xBUTTONDOWN (down) or WM_xBUTTONUP message, else None.
        /// </summary>
        protected static MouseButtons Button(int msg, long wParam, bool down)
        {
            switch (down ? msg : msg - 1)
            {
                case 0x201: return MouseButtons.Left;
                case 0x204: return MouseButtons.Right;
                case 0x207: return MouseButtons.Middle;
                case 0x20B: return (wParam >> 16) == 1 ? MouseButtons.XButton1 : MouseButtons.XButton2;
                default: return MouseButtons.None;
            }
        }

        protected static MouseEventExtArgs Args(MouseButtons button, int delta)
        {
            return new MouseEventExtArgs(button, 1, Control.MousePosition.X, Control.MousePosition.Y, delta);
        }
    }

    public class MouseHookListener : BaseHookListener
    {
        public MouseHookListener(WinApi.GlobalHooker hooker)
        {
        }

        public event EventHandler<MouseEventExtArgs> MouseDownExt;

        protected override void Process(int msg, long wParam)
        {
            MouseButtons button = Button(msg, wParam, true);
            if (button != MouseButtons.None) MouseDownExt?.Invoke(this, Args(button, 0));
        }
    }

    public class KeyboardHookListener : BaseHookListener
    {
        public KeyboardHookListener(WinApi.GlobalHooker hooker)
        {
        }

        public event KeyEventHandler KeyDown;

        protected override void Process(int msg, long wParam)
        {
            // WM_KEYDOWN, and WM_SYSKEYDOWN while Alt is held.
            if (msg == 0x100 || msg == 0x104) KeyDown?.Invoke(this, new KeyEventArgs((Keys)wParam | Control.ModifierKeys));
        }
    }
}

namespace MouseKeyboardActivityMonitor.WinApi
{
    public class GlobalHooker
    {
    }
}

namespace MouseKeyboardActivityMonitor.Controls
{
    public enum HookType
    {
        Global
    }

    /// <summary>
    /// The designer's component: a click (button up) raises MouseClickExt, a wheel notch MouseWheel
    /// with a Delta of 120 or -120.
    /// </summary>
    public class MouseKeyEventProvider : BaseHookListener
    {
        public HookType HookType { get; set; }

        public event EventHandler<MouseEventExtArgs> MouseClickExt;

        public event EventHandler<MouseEventArgs> MouseWheel;

        protected override void Process(int msg, long wParam)
        {
            MouseButtons button = Button(msg, wParam, false);
            if (button != MouseButtons.None) MouseClickExt?.Invoke(this, Args(button, 0));
            if (msg == 0x20A) MouseWheel?.Invoke(this, Args(MouseButtons.None, (short)(wParam >> 16)));
        }
    }
}
