/*
 * Turns exceptions into readable text and sends it to a message box, a daily log file or a
 * monitor; it also splits search input into terms and rewrites characters in a string. ShowError
 * and WriteErrorToFile build the same text in the same way. Entity validation errors are listed
 * per entity and per property, and any other exception is listed by walking its chain of inner
 * exceptions. Log writes from several threads are serialized on one shared lock. The two string
 * helpers keep no state.
 */
namespace NordaRo.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;

    static class Extensions
    {
        // Background tasks log their failures at once; the day's file takes one writer at a time.
        static readonly object errorFile = new object();

        /// <summary>
        /// NoInlining stops the JIT from merging these helpers into their callers, so each one
        /// stays a separate frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowError(this Exception ex)
        {
            try
            {
                // Any open splash screen is closed before the message box is shown.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                StringBuilder sb = new StringBuilder();
                // Each failed entity adds a header line with its type name and entry state,
                // followed by one line per failing property. Inner exceptions are not walked on
                // this branch.
                if (ex is System.Data.Entity.Validation.DbEntityValidationException dbEx)
                {
                    foreach (System.Data.Entity.Validation.DbEntityValidationResult validationError in dbEx.EntityValidationErrors)
                    {
                        sb.AppendLine("Object: " + validationError.Entry.Entity.GetType().Name + " has validation error" + string.Format("State {0}:", validationError.Entry.State));
                        foreach (System.Data.Entity.Validation.DbValidationError err in validationError.ValidationErrors)
                        {
                            sb.AppendLine("Error in property " + err.PropertyName + ": " + err.ErrorMessage + ".");
                        }
                    }
                }
                else
                    while (ex != null)
                    {
                        // One line is added per level, outermost first: an outer "A" wrapping an
                        // inner "B" gives "A", then "B".
                        sb.AppendLine(ex.Message);
                        ex = ex.InnerException;
                    }
                DevExpress.XtraEditors.XtraMessageBox.Show(sb.ToString(), "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // If building or showing the box throws, a plain message box shows that secondary
                // exception in full instead of the original one.
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteErrorToFile(this Exception ex)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The text is built exactly as in ShowError, but no splash screen is closed, so
                // this can be called away from the UI flow.
                if (ex is System.Data.Entity.Validation.DbEntityValidationException dbEx)
                {
                    foreach (System.Data.Entity.Validation.DbEntityValidationResult validationError in dbEx.EntityValidationErrors)
                    {
                        sb.AppendLine("Object: " + validationError.Entry.Entity.GetType().Name + " has validation error" + string.Format("State {0}:", validationError.Entry.State));
                        foreach (System.Data.Entity.Validation.DbValidationError err in validationError.ValidationErrors)
                        {
                            sb.AppendLine("Error in property " + err.PropertyName + ": " + err.ErrorMessage + ".");
                        }
                    }
                }
                else
                    while (ex != null)
                    {
                        sb.AppendLine(ex.Message);
                        ex = ex.InnerException;
                    }
                // The log folder is fixed and is created on first use if it does not exist.
                System.IO.DirectoryInfo di2 = new System.IO.DirectoryInfo(@"d:\Errors");
                if (!di2.Exists)
                {
                    di2.Create();
                }
                var path = di2.FullName;
                // The lock spans opening, writing and disposing the writer, so entries from
                // concurrent callers never interleave. Opening with append set to true keeps one
                // file per calendar day, named from the short date.
                lock (errorFile)
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(path, DateTime.Today.ToShortDateString() + ".ДатаИОшибка.txt"), true))
                {
                    // Each entry is a blank line, the current timestamp, a separator line and then
                    // the message text.
                    sw.WriteLine(Environment.NewLine + DateTime.Now.ToString());
                    sw.WriteLine("_____________________________________");
                    sw.WriteLine(sb.ToString());
                }
            }
            catch (Exception e)
            {
                // A failed write, such as an unavailable drive, falls back to a message box, so it
                // still surfaces UI even on a background thread.
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<string> SplitSearchTerms(this string searchText)
        {
            // Null, empty or all-whitespace input yields an empty sequence. Because this is an
            // iterator, nothing runs until the result is enumerated.
            if (string.IsNullOrWhiteSpace(searchText))
            {
                yield break;
            }
            // A term is either a double-quoted run, matched shortest-first and kept with its
            // quotes, or a run of characters other than the space. For example, red "big box" 5
            // yields red, "big box" and 5. Only the space character separates terms, so tabs stay
            // inside them, and an unmatched quote stays attached to its word.
            var m = Regex.Matches(searchText, @"[\""].+?[\""]|[^ ]+");
            foreach (Match mm in m)
            {
                yield return mm.Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToLookalikeChars(this string n) => ReplaceLookalikeChars(n);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SendToMonitor(this Exception ex)
        {
            // Passes the exception to the monitor manager as an Error event labelled "Exception".
            BelriRa.MonitorRenriren.Manager.WriteForSend(BelriRa.MonitorEventType.Error, "Exception", ex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReplaceLookalikeChars(string text)
        {
            // Each Replace is ordinal and case-sensitive and runs over the whole output of the
            // previous one, so the order of the calls decides the final text.
            return
                text.Replace("1", "!")
                .Replace("0", ".")
                .Replace("а", "ȳ")
                .Replace("б", "ɻ")
                .Replace("в", "ʪ")
                .Replace("г", "ɹ")
                .Replace("д", "ɰ")
                .Replace("е", "ɬ")
                .Replace("ж", "ɺ")
                .Replace("з", "ɧ")
                .Replace("и", "ʶ")
                .Replace("й", "ʤ")
                .Replace("к", "ɭ")
                .Replace("л", "ʧ")
                .Replace("м", "ɱ")
                .Replace("н", "ʨ")
                .Replace("о", "ɳ")
                .Replace("п", "ʮ")
                .Replace("р", "ʯ")
                .Replace("с", "ʰ")
                .Replace("т", "ʱ")
                .Replace("у", "ʲ")
                .Replace("ф", "˺")
                .Replace("х", "˻")
                .Replace("ц", "˼")
                .Replace("ч", "ˢ")
                .Replace("ш", "˥")
                .Replace("щ", "˶")
                .Replace("ь", "˹")
                .Replace("ы", "˸")
                .Replace("ъ", "˷")
                .Replace("э", "ɩ")
                .Replace("ю", "ʿ")
                .Replace("я", "ɮ")
                .Replace("А", "ȳ")
                .Replace("Б", "ɻ")
                .Replace("В", "ʪ")
                .Replace("Г", "ɹ")
                .Replace("Д", "ɰ")
                .Replace("Е", "ɬ")
                .Replace("Ж", "ɺ")
                .Replace("З", "ɧ")
                .Replace("И", "ˢ")
                .Replace("Й", "˥")
                .Replace("К", "ɭ")
                .Replace("Л", "ʧ")
                .Replace("М", "ɱ")
                .Replace("Н", "ʨ")
                .Replace("О", "ɳ")
                .Replace("П", "ʮ")
                .Replace("Р", "ʯ")
                .Replace("С", "ʰ")
                .Replace("Т", "ʱ")
                .Replace("У", "ʲ")
                .Replace("Ф", "˺")
                .Replace("Х", "˻")
                .Replace("Ц", "˼")
                .Replace("Ч", "ˢ")
                .Replace("Ш", "˥")
                .Replace("Щ", "˶")
                .Replace(".", "˶")
                .Replace("Ы", "ɱ")
                .Replace("Ъ", "ʨ")
                .Replace("Э", "˥")
                .Replace("Ю", "ʿ")
                .Replace("Я", "ɬ");

        }
    }
}
