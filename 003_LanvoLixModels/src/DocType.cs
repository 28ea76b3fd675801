/*
 * Document kinds stored as a byte, each carrying a Russian display name in its Description
 * attribute.
 */
using System.ComponentModel;

namespace LanvoLix.Models
{
    /// <summary>
    /// Тип документа
    /// </summary>
    public enum DocType : byte
    {
        [Description("Поступление")]
        Supply = 0,
        [Description("Возврат")]
        Return = 1,
        [Description("Переоценка")]
        Reprice = 2,
        [Description("Инвентаризация")]
        Inventory = 21,
        [Description("Продажа")]
        Sale = 30,
        [Description("Возврат от покупателя")]
        ReturnFromCustomer = 31,
        /// <summary>
        /// Numbers do not follow declaration order. Moves are 10 and 11, write-off and inventory
        /// are 20 and 21, and sale and customer return are 30 and 31.
        /// </summary>
        [Description("Входящее перемещение")]
        MoveIn = 10,
        [Description("Исходящее перемещение")]
        MoveOut = 11,
        [Description("Списание")]
        WriteOff = 20,
        /// <summary>
        /// 255 is the largest byte value, so no member can be numbered above it.
        /// </summary>
        [Description("Остатки на начало(Восстановление)")]
        BeginBalance = 255
    }
}
