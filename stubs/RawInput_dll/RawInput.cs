// Stands in for RawInput_dll: raises KeyPressed for each key that reaches the given window, as typed on one keyboard device.
using System;
using System.Windows.Forms;

namespace RawInput_dll
{
    public class KeyPressEvent
    {
        public string DeviceName { get; set; }
        public string Source { get; set; }
        public int VKey { get; set; }
    }

    public class InputEventArg : EventArgs
    {
        public InputEventArg(KeyPressEvent keyPressEvent) { KeyPressEvent = keyPressEvent; }
        public KeyPressEvent KeyPressEvent { get; }
    }

    public class RawInput : IMessageFilter
    {
        /// <summary>Every key here comes from this one keyboard, so a scanner set up as this device works.</summary>
        public const string KeyboardDeviceName = @"\\?\HID#KEYBOARD_STANDIN#1";
        const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
        readonly IntPtr handle;

        public event EventHandler<InputEventArg> KeyPressed;

        public RawInput(IntPtr handle)
        {
            this.handle = handle;
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN || KeyPressed == null)
                return false;
            // The key reaches the window when its target is the window or a control inside it.
            for (var c = Control.FromHandle(m.HWnd); c != null; c = c.Parent)
                if (c.IsHandleCreated && c.Handle == handle)
                {
                    KeyPressed(this, new InputEventArg(new KeyPressEvent { DeviceName = KeyboardDeviceName, Source = "Keyboard_01", VKey = (int)m.WParam }));
                    break;
                }
            return false;
        }
    }
}
