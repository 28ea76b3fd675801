using System.Drawing;

namespace BelriRa.Properties
{
    /// <summary>
    /// Texts and images of the program. The images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each read creates a new 16x16 bitmap, so every caller gets its own instance.
        /// </summary>
        internal static Bitmap Qr_Code => new Bitmap(16, 16);
        internal static Bitmap UDS_16 => new Bitmap(16, 16);
        internal static Bitmap UDS_16_2 => new Bitmap(16, 16);

        internal static string ShiftDetailView_ShiftDetailView_Смена => "Смена";
        internal static string ShiftDetailView_OpenShiftButton_Click_Конечно => "Конечно открыть смену?";
        internal static string ShiftDetailView_OpenShiftButton_Click_Подтверждение => "Подтверждение";
        internal static string ShiftDetailView_OpenShiftButton_Click_Смена_открыта => "Смена открыта";
        internal static string ShiftDetailView_OpenShiftButton_Click_Смена_закрыта => "Смена закрыта";
        internal static string ShiftDetailView_closeShiftButton_Click_ => "Закрыть смену?";
        /// <summary>
        /// P0 shows a fraction as a whole percent: 0.15 shows as 15 percent, with the sign placed
        /// by the culture. The trailing space lets MaxAllowedDiscountPercentage_2 follow.
        /// </summary>
        internal static string MaxAllowedDiscountPercentage_1 => "Максимально допустимая скидка {0:P0}. ";
        internal static string MaxAllowedDiscountPercentage_2 => "Уменьшите скидку.";
        internal static string KKTClient_OnlineNKM => "Онлайн НКМ";
        internal static string QuantityShouldBeGreaterThanZero => "Количество должно быть больше нуля";
        internal static string CheckPositionsMax => "В чеке не может быть больше 200 позиций";
        /// <summary>
        /// The trailing space lets a value be appended after the colon.
        /// </summary>
        internal static string Market_54 => "Смена открыта: ";
        internal static string Market_55 => "Смена закрыта: ";
    }
}
