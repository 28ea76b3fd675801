/*
 * Sale lifecycle states stored as a byte, each with a Russian display name. Values run from 0 to 9
 * with no gaps, and Open, as 0, is the default value.
 */
using System.ComponentModel;

namespace LanvoLix.Models.Documents
{
    public enum SaleState : byte
    {
        [Description("Открыто")]
        Open = 0,
        [Description("Закрыто")]
        Close = 1,
        [Description("Отложено")]
        Delay = 2,
        [Description("Процесс оплаты")]
        PaymentProcess = 3,
        [Description("Процесс проверки")]
        CheckProcess = 4,
        [Description("Проверен")]
        Checked = 5,
        [Description("Удалено")]
        Deleted = 6,
        [Description("Возвращено")]
        Returned = 7,
        [Description("Оформляется возврат")]
        ReturnOrdered = 8,
        [Description("Ошибка")]
        Error = 9,
    }
}
