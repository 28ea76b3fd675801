using System;

namespace BelriRa.Views.Reports.ProductMovement
{
    /// <summary>
    /// Texts of the product movement window's Excel export.
    /// </summary>
    internal static class RenriRenResources
    {
        internal static class Strings
        {
            /// <summary>
            /// Display text before '|', file pattern after, as a file dialog filter expects.
            /// </summary>
            public const string ProductMovementViewForm_btExportToExsel_Click_Excel_files_____xls___xlsx___xlsx__SL_ = "Excel files (*.xls, *.xlsx)|*.xlsx";
            /// <summary>
            /// A property, not a constant: each read builds a new name from the current time.
            /// </summary>
            public static string ProductMovementViewForm_btExportToExsel_Click_ProductMovement____DateTime_Now_ToFileTime__xlsx => $"ProductMovement_{DateTime.Now.ToFileTime()}.xlsx";
        }
    }
}
