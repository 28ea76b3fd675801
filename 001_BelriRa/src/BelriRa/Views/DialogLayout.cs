using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace BelriRa.Views
{
    /// <summary>
    /// Простая разметка диалогов: подписи с полями сверху вниз и кнопки ОК/Отмена внизу
    /// </summary>
    internal static class DialogLayout
    {
        /// <summary>
        /// Rows stack below the lowest existing control, so every Row must come before Buttons. The
        /// bottom-docked panel would otherwise be counted.
        /// </summary>
        public static T Row<T>(Form form, string caption, T editor) where T : Control
        {
            var top = 12;
            foreach (Control c in form.Controls)
                top = Math.Max(top, c.Bottom + 6);
            form.Controls.Add(new LabelControl { Text = caption, Left = 12, Top = top, AutoSize = true });
            // The editor goes 20 px below its caption, 320 wide, at its own height. The first row
            // puts the caption at 12 and the editor at 32.
            editor.SetBounds(12, top + 20, 320, editor.Height);
            form.Controls.Add(editor);
            return editor;
        }

        /// <summary>
        /// ОК вызывает onOk; форма закрывается с OK, если onOk не бросил исключение
        /// </summary>
        public static void Buttons(XtraForm form, Action onOk)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel };
            var ok = new SimpleButton { Text = "ОК" };
            ok.Click += (s, e) =>
            {
                try
                {
                    // With a null onOk, OK just closes the form with OK.
                    onOk?.Invoke();
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                }
                catch (Exception ex)
                {
                    // The form stays open, so the user can correct the input.
                    XtraMessageBox.Show(ex.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };
            // The flow is right to left: Cancel, added first, sits at the right edge, with OK to
            // its left.
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            form.Controls.Add(panel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            // A count of 1 means only the panel, so there are no rows. Otherwise the control
            // before the panel is the last editor. An editor ending at 52 gives 36 + 12 + 52 =
            // 100. The width 344 is 12 + 320 + 12.
            form.ClientSize = new System.Drawing.Size(344, form.Controls.Count == 1 ? 60 : panel.Height + 12 + form.Controls[form.Controls.Count - 2].Bottom);
        }
    }
}
