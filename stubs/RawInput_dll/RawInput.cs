// Stands in for RawInput_dll: raises KeyPressed for each key that reaches the given window, as typed on a till's keyboard or
// its barcode scanner. Both type here on one keyboard, so, as the program's BarcodeHelper counts a scan, a key that follows
// the last one within 20 ms comes from the scanner and any other from the keyboard.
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
        public const string KeyboardDeviceName = @"\\?\HID#KEYBOARD_STANDIN#1", ScannerDeviceName = @"\\?\HID#SCANNER_STANDIN#1";
        const int WM_KEYDOWN = 0x100, WM_CHAR = 0x102, WM_SYSKEYDOWN = 0x104;
        static readonly TimeSpan ScanGap = TimeSpan.FromMilliseconds(20);
        readonly IntPtr handle;
        readonly Timer timer = new Timer { Interval = 20 };
        DateTime lastKey;
        bool slowKey;
        Message? held;

        public event EventHandler<InputEventArg> KeyPressed;

        public RawInput(IntPtr handle)
        {
            this.handle = handle;
            timer.Tick += (s, e) => { if (DateTime.Now - lastKey > ScanGap) Deliver(); };
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN && m.Msg != WM_CHAR || KeyPressed == null || !Reaches(m.HWnd))
                return false;
            if (m.Msg == WM_CHAR)
            {
                // The character of a key typed after a pause waits for the next key: if that one follows within 20 ms, a
                // scan began with it, and it goes the scanner's way too.
                if (!slowKey || char.IsControl((char)m.WParam)) return false;
                slowKey = false;
                held = m;
                timer.Start();
                return true;
            }
            var scanned = DateTime.Now - lastKey <= ScanGap;
            lastKey = DateTime.Now;
            if (scanned) Raise(ScannerDeviceName, "Scanner_01", m);
            Deliver();
            if (!scanned) Raise(KeyboardDeviceName, "Keyboard_01", m);
            slowKey = !scanned;
            return false;
        }

        void Raise(string device, string source, Message m) =>
            KeyPressed(this, new InputEventArg(new KeyPressEvent { DeviceName = device, Source = source, VKey = (int)m.WParam }));

        void Deliver()
        {
            timer.Stop();
            var m = held.GetValueOrDefault();
            held = null;
            if (Control.FromHandle(m.HWnd) is Control c && !c.IsDisposed) c.WindowTarget.OnMessage(ref m);
        }

        // The key reaches the window when its target is the window or a control inside it.
        bool Reaches(IntPtr target)
        {
            for (var c = Control.FromHandle(target); c != null; c = c.Parent)
                if (c.IsHandleCreated && c.Handle == handle) return true;
            return false;
        }
    }
}
