/*
 * Turns an error returned by the fiscal RPC service into a thrown exception. The exception text
 * carries the error's code, message and data, plus a Russian explanation when the message matches
 * a known error name. OnError never returns normally, because every branch throws, so a caller can
 * treat the call as the end of its own path. Every exception is a plain System.Exception, so
 * callers can tell errors apart only by reading the message text.
 */
using MELDEVIO.CashApp.Logics.Models.JsonRpc.Response;
using System;
using System.Text;

namespace MELDEVIO.CashApp.Logics.Helpers
{
    public class ErrorHelper
    {
        /// <summary>
        /// Takes a ResponseError whose Message holds the error name. A null error fails with
        /// NullReferenceException while the header is built, before any matching.
        /// </summary>
        public static void OnError(ResponseError error)
        {
            StringBuilder sb = new StringBuilder();

            // The header is built first and shared by all branches. The embedded \n breaks make it
            // three lines, and AppendLine adds a final line break.
            sb.AppendLine($"MELDEVIO Content: Code: {error.Code} " +
                    $"\n Message: {error.Message} " +
                    $"\n Data: {error.Data}");

            // Matching is exact and case-sensitive, so a name with different casing or extra
            // spaces falls to the default branch. A null Message also reaches the default branch.
            switch (error.Message)
            {
                // Each known case adds one line of the form 'NAME - description' after the header
                // and then throws. For example, Message ERROR_RECEIPT_NOT_FOUND gives the three
                // header lines followed by 'ERROR_RECEIPT_NOT_FOUND - Чек не найден'.
                case "ERROR_RECEIPT_TIME_PAST":
                    sb.AppendLine($"{error.Message} - Время чека старое");
                    throw new Exception(sb.ToString());
                // The text of the terminal-ID entry notes that these three acknowledge errors all
                // concern unauthorized access to the fiscal data server.
                case "ERROR_ACKNOWLEGE_SIGNATURE_INVALID":
                    sb.AppendLine($"{error.Message} - Ошибка сервера ОФД по подписи чека");
                    throw new Exception(sb.ToString());
                case "ERROR_ACKNOWLEGE_TERMINAL_ID_MISMATCH":
                    sb.AppendLine($"{error.Message} - Ошибка сервера ОФД по номеру ФМ (все три позиции связаны с несанкционированным доступом к серверу ОФД)");
                    throw new Exception(sb.ToString());
                case "ERROR_ACKNOWLEGE_WRONG_LENGTH":
                    sb.AppendLine($"{error.Message} - Ошибка сервера ОФД по длине строк");
                    throw new Exception(sb.ToString());
                case "ERROR_CLOSE_ZREPORT_TIME_PAST":
                    sb.AppendLine($"{error.Message} - Время закрытие чека старое");
                    throw new Exception(sb.ToString());
                case "ERROR_CURRENT_TIME_FORMAT_INVALID":
                    sb.AppendLine($"{error.Message} - Формат текущего времени ошибочна");
                    throw new Exception(sb.ToString());
                case "ERROR_CURRENT_ZREPORT_IS_EMPTY":
                    sb.AppendLine($"{error.Message} - Текущий Z-report пустой");
                    throw new Exception(sb.ToString());
                case "ERROR_DATA_SIZE_NOT_SUPPORTED":
                    sb.AppendLine($"{error.Message} - Размер информации не поддерживается");
                    throw new Exception(sb.ToString());
                case "ERROR_FIRST_RECEIPT_TRANSACTION_TIME_FORMAT_INVALID":
                    sb.AppendLine($"{error.Message} - Формат времени чека ошибочная");
                    throw new Exception(sb.ToString());
                case "ERROR_LAST_TRANSACTION_TIME_FORMAT_INVALID":
                    sb.AppendLine($"{error.Message} - Формат времени последней транзакции ошибочна");
                    throw new Exception(sb.ToString());
                case "ERROR_LOCKED_FOREVER":
                    sb.AppendLine($"{error.Message} - Фискальный модуль заблокирован");
                    throw new Exception(sb.ToString());
                // This entry and ERROR_ZREPORT_PARTITION_INVALID have only '--' as their
                // description, so the exception explains nothing beyond the error name.
                case "ERROR_LOCK_CHALLENGE_INVALID":
                    sb.AppendLine($"{error.Message} - --");
                    throw new Exception(sb.ToString());
                case "ERROR_MAINTENANCE_REQUIRED":
                    sb.AppendLine($"{error.Message} - Требуется обслуживание со стороны ОФД");
                    throw new Exception(sb.ToString());
                // The refund errors for card, cash and, further down, VAT each report that there
                // is too little of that kind of money to cover a refund.
                case "ERROR_NOT_ENOUGH_CARD_FOR_REFUND":
                    sb.AppendLine($"{error.Message} - Не достаточно средств для возврата (пластик)");
                    throw new Exception(sb.ToString());
                case "ERROR_NOT_ENOUGH_CASH_FOR_REFUND":
                    sb.AppendLine($"{error.Message} - Не достаточно средств для возврата (наличка)");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_COUNT_ZERO":
                    sb.AppendLine($"{error.Message} - Количество чеков равно нулю");
                    throw new Exception(sb.ToString());
                // This error, ERROR_RECEIPT_MEMORY_FULL and
                // ERROR_RECEIPT_STORE_DAYS_LIMIT_EXCEEDED all describe stored data running out of
                // room or time.
                case "ERROR_ZREPORT_SPACE_IS_FULL":
                    sb.AppendLine($"{error.Message} - Память Z-report заполнена");
                    throw new Exception(sb.ToString());
                case "ERROR_ZREPORT_PARTITION_INVALID":
                    sb.AppendLine($"{error.Message} - --");
                    throw new Exception(sb.ToString());
                case "ERROR_ZREPORT_OPEN_TIME_FORMAT_INVALID":
                    sb.AppendLine($"{error.Message} - Формат времени открытия Z-report ошибочна");
                    throw new Exception(sb.ToString());
                case "ERROR_ZREPORT_IS_NOT_OPEN":
                    sb.AppendLine($"{error.Message} - Z-report не открыт");
                    throw new Exception(sb.ToString());
                case "ERROR_ZREPORT_IS_ALREADY_OPEN":
                    sb.AppendLine($"{error.Message} - Z-report уже открыт");
                    throw new Exception(sb.ToString());
                case "ERROR_ZREPORT_INDEX_OUT_OF_BOUNDS":
                    sb.AppendLine($"{error.Message} - Номер Z-report не правильный");
                    throw new Exception(sb.ToString());
                case "ERROR_SALE_REFUND_COUNT_OVERFLOW":
                    sb.AppendLine($"{error.Message} - Превышено кол-во операций (продажи и возврата) в Z-отчете");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_TRANSACTION_TIME_FORMAT_INVALID":
                    sb.AppendLine($"{error.Message} - Формат времени последнего отправленного чека ошибочна");
                    throw new Exception(sb.ToString());
                // The three ERROR_RECEIPT_TOTAL_PRICE entries concern the receipt total. The
                // mismatch text says the total exceeds the sum of the item positions.
                case "ERROR_RECEIPT_TOTAL_PRICE_ZERO":
                    sb.AppendLine($"{error.Message} - Общая сумма чека не может быть нулем");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_TOTAL_PRICE_OVERFLOW":
                    sb.AppendLine($"{error.Message} - Общая сумма превышает максимального значение");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_INDEX_OUT_OF_BOUNDS":
                    sb.AppendLine($"{error.Message} - Номер чека не правильный");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_NOT_FOUND":
                    sb.AppendLine($"{error.Message} - Чек не найден");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_FORMAT_INVALID":
                    sb.AppendLine($"{error.Message} - Формат чека на правильный");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_TOTAL_PRICE_MISMATCH":
                    sb.AppendLine($"{error.Message} - Общая сумма превышает стоимость по товарным позициям");
                    throw new Exception(sb.ToString());
                case "ERROR_RECEIPT_MEMORY_FULL":
                    sb.AppendLine($"{error.Message} - Память чека заполнена");
                    throw new Exception(sb.ToString());
                // The description says the stored receipts should be sent.
                case "ERROR_RECEIPT_STORE_DAYS_LIMIT_EXCEEDED":
                    sb.AppendLine($"{error.Message} - Кол-во дней хранения чеков превышено, следует отправить чеки");
                    throw new Exception(sb.ToString());
                case "ERROR_OPEN_CLOSE_ZREPORT_WRONG_LENGTH":
                    sb.AppendLine($"{error.Message} - Ошибка связана с длиной строки Z-report");
                    throw new Exception(sb.ToString());
                case "ERROR_NOT_ENOUGH_VAT_FOR_REFUND":
                    sb.AppendLine($"{error.Message} - Не достаточно средств для возврата (НДС)");
                    throw new Exception(sb.ToString());
                case "ERROR_OPEN_ZREPORT_TIME_PAST":
                    sb.AppendLine($"{error.Message} - Время открытия Z-report старое");
                    throw new Exception(sb.ToString());
                // Any other name, including an empty or null one, throws with the header alone, so
                // unlisted server errors still surface with their code and data.
                default:
                    throw new Exception(sb.ToString());
            }
        }
    }
}
