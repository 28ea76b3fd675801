/*
 * A DevExpress form base that keeps a loading splash form on screen from construction until the
 * form is first shown, and lets derived forms run background work behind that splash. The
 * constructor opens the splash and OnShown closes it. The LoadData overloads reopen it, run the
 * given actions on thread-pool tasks, and close it again afterwards. The single-action overload
 * also disables the form while it runs, and marshals itself onto the UI thread when called from
 * another thread.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using BelriRa.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using NordaRo.Helpers;

namespace BelriRa
{
    public class BaseForm : XtraForm
    {
        private System.ComponentModel.IContainer components;
        public BaseForm()
        {
            InitializeComponent();

            // Opened here so the splash covers derived constructors and loading; OnShown closes it
            // once the form is displayed.
            this.ShowLoadingPanel();
        }

        #region Loading Panel
        public void ShowLoadingPanel()
        {
            // Passing false for the last argument (throw if already opened) lets LoadData call
            // this while a splash is still up without an exception.
            SplashScreenManager.ShowForm(this, typeof(LoadingForm), true, true, false);
        }
        public void CloseLoadingPanel()
        {
            // Passing false means closing when no splash is open does not throw, so the repeated
            // closes in LoadData's error paths are harmless.
            SplashScreenManager.CloseForm(false);
        }
        #endregion

        #region Form Events
        protected override void OnShown(EventArgs e)
        {
            // The splash is closed first so Activate can bring this form to the front rather than
            // leave focus with the splash.
            this.CloseLoadingPanel();
            this.Activate();

            base.OnShown(e);
        }

        public async void LoadData(Action action)
        {
            ShowLoadingPanel();
            // From a worker thread, the method re-enters itself on the UI thread through Invoke,
            // and that nested call does the actual work.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.LoadData(action); }));
                this.CloseLoadingPanel();
                return;
            }
            else
                this.Enabled = false;

            try
            {
                // The action runs on a thread-pool task, and the await resumes on the UI thread,
                // so Enabled and the splash are touched there. Being async void, callers cannot
                // await completion.
                await Task.Factory.StartNew(action);
            }
            catch (Exception ex)
            {
                this.CloseLoadingPanel();
                ex.WriteErrorToFile();
            }
            finally
            {
                // Re-enables the form whether the action finished or threw.
                this.Enabled = true;
            }

            this.CloseLoadingPanel();
        }

        public async void LoadData(List<Action> actions)
        {
            ShowLoadingPanel();

            try
            {
                // Each action is awaited before the next one starts, so the first exception skips
                // all remaining actions.
                foreach (Action action in actions)
                    await Task.Factory.StartNew(action);
            }
            catch (Exception ex)
            {
                this.CloseLoadingPanel();
                ex.ShowError();
            }

            this.CloseLoadingPanel();
        }

        /// <summary>
        /// Any exception raised while disposing components or the base form is swallowed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
                base.Dispose(disposing);
            }
            catch { }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.ClientSize = new System.Drawing.Size(298, 268);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
