using Newtonsoft.Json;

namespace PaymeLibrary.ResponceModels
{
    /// <summary>
    /// метод  createCard
    /// параметры
    /// number	string	Номер карты
    /// expire	string	Срок действия (Формат: mmyy)
    /// save	bool	Необязательное поле(необходимости сохранения карты)
    /// vendor_info	object	Необязательное поле
    /// .name string Наименование торговой точки
    /// .processing string Процессинг
    /// .product array Продукт
    /// .NET39 string Тип продукта
    /// </summary>
    public class SenderCard
    {
        /// <summary>
        /// Sent as given; the code applies no format check, so the card number must already be
        /// digits only.
        /// </summary>
        public string number { get; set; }
        /// <summary>
        /// Expiry in mmyy form, as the summary above states.
        /// </summary>
        public string expire { get; set; }
        
        /// <summary>
        /// Optional; Newtonsoft.Json writes it as null unless the serializer is set to ignore
        /// nulls.
        /// </summary>
        public VendorInfo vendor_info { get; set; }
    }

    public class VendorInfo
    {
        public string name { get; set; }
        public string processing { get; set; }
        public Product product { get; set; }
    }
}
