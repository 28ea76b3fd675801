// Stands in for DevExpress.XtraSplashScreen (wait forms), which no registry here serves.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows one wait form over a parent form and closes it.</summary>
    public static class SplashScreenManager
    {
        static Form current;

        static bool IsSplashFormVisible => current != null && !current.IsDisposed && current.Visible;

        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (parentForm != null && parentForm.IsHandleCreated && parentForm.InvokeRequired)
            {
                parentForm.Invoke(new Action(() => ShowForm(parentForm, splashFormType, useFadeIn, useFadeOut, throwExceptionIfAlreadyOpened)));
                return;
            }
            if (IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form has already been displayed");
                return;
            }
            current = (Form)Activator.CreateInstance(splashFormType);
            current.StartPosition = FormStartPosition.Manual;
            current.ShowInTaskbar = false;
            current.TopMost = true;
            var area = parentForm != null && parentForm.Visible ? parentForm.Bounds : Screen.PrimaryScreen.WorkingArea;
            current.Location = new Point(area.Left + (area.Width - current.Width) / 2, area.Top + (area.Height - current.Height) / 2);
            // Shown without taking the focus, as DevExpress's wait forms are: keys keep going to the control that has it.
            var had = DevExpress.XtraEditors.XtraForm.FocusedControl();
            current.Show();
            current.Refresh();
            had?.Focus();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (current == null || current.IsDisposed)
            {
                current = null;
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form is not displayed");
                return;
            }
            var f = current;
            current = null;
            // Disposed, not closed: under Mono, Close is ignored while another form's modal loop runs (a dialog shown after its constructor showed the panel).
            if (f.InvokeRequired) f.Invoke(new Action(f.Dispose)); else f.Dispose();
        }
    }
}
