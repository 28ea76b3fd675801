/*
 * Thin wrappers over the DevExpress XtraMessageBox that fix the button set and icon for each kind
 * of dialog and return the button the user pressed. A caption that is null or empty is replaced by
 * a fixed Russian default, so callers can pass only the text.
 */
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelriRa.Helpers
{
    internal static class XtraMessageBoxHelper
    {
        /// <summary>
        /// Yes/No dialog with the question icon; the caller compares the result with
        /// DialogResult.Yes or DialogResult.No.
        /// </summary>
        public static DialogResult ShowQuestion(string text, string caption = null)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = "Вопрос";
            }
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Single OK button with the Asterisk (information) icon, so the result is normally
        /// DialogResult.OK.
        /// </summary>
        public static DialogResult ShowInfo(string text, string caption = null)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = "Информация";
            }
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Uses the same default caption, buttons and icon as ShowInfo, so the two show identical
        /// dialogs.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption = null)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = "Информация";
            }
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The Hand icon is the stop/error icon; the default caption differs from the information
        /// dialogs.
        /// </summary>
        public static DialogResult ShowError(string text, string caption = null)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = "Ошибка";
            }
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
