namespace ClickLibrary.Models
{
    /// <summary>
    /// Ответ для метода PAYMENT
    /// </summary>
    public class PaymentResponceModel : BaseResponce
    {
        /// <summary>
        ///  Id транзакции
        /// </summary>
        public long? payment_id { get; set; }

        /// <summary>
        /// Статус платежа
        /// </summary>
        public int? payment_status { get; set; }

        /// <summary>
        /// Режим подтверждения платежа
        /// </summary>
        public bool confirm_mode { get; set; }

        /// <summary>
        /// Маска номер карты
        /// </summary>
        public string card_number { get; set; }

        /// <summary>
        /// Маска номер телефона
        /// </summary>
        public string phone_number { get; set; }
    }




    /// <summary>
    /// Ответ для метода CHECK
    /// </summary>
    public class PaymentStatusResponceModel : BaseResponce
    {
        /// <summary>
        ///  Id транзакции
        /// </summary>
        public long? payment_id { get; set; }

        /// <summary>
        /// Статус платежа
        /// </summary>
        public int? payment_status { get; set; }
    }


    /// <summary>
    /// This is one line of the receipt sent for fiscalization. All sums here are whole numbers held
    /// as int, while count is a decimal, so a fractional quantity can be sent. The lower-case
    /// property names, including catigory, are serialized exactly as written, so renaming a
    /// property changes the JSON field name the provider receives. line_no gives the order of the
    /// line in the document.
    /// </summary>
    public class ReceiptProduct
    {
        /// <summary>
        /// Наименование товара или услуги
        /// </summary>
        public string name { get; set; }


        /// <summary>
        /// Цена товара
        /// </summary>
        public int amount { get; set; }


        /// <summary>
        /// Количество товаров
        /// </summary>
        public decimal count { get; set; }


        /// <summary>
        /// Код товара или услуги
        /// </summary>
        public string code { get; set; }



        /// <summary>
        /// Порядковый номер строки документа
        /// </summary>
        public int line_no { get; set; }

        /// <summary>
        /// Сумма строки
        /// </summary>
        public int line_sum { get; set; }

        /// <summary>
        /// Идентификационный код товара
        /// </summary>
        public string minfin_good_code { get; set; }

        /// <summary>
        /// Стоимость товара или услуги без учета суммы налога
        /// </summary>
        public int item_sum { get; set; }

        /// <summary>
        /// Размер ставки налога
        /// </summary>
        public int tax_percent { get; set; }

        /// <summary>
        /// Сумма налога
        /// </summary>
        public int tax_sum { get; set; }

        /// <summary>
        /// Единица измерения 
        /// </summary>
        public string measure { get; set; }

        /// <summary>
        /// Категория товара
        /// </summary>
        public string catigory { get; set; }

        /// <summary>
        /// Плагин
        /// </summary>
        public string plugin { get; set; }
    }

}
