namespace PaymeLibrary.RequestModels
{
    /// <summary>
    /// Package code and count per item.
    /// </summary>
    public class Package
    {
        /// <summary>
        /// Идентификатор упаковки товара или услуги 
        /// </summary>
        public long package_code { set; get; }

        /// <summary>
        /// Количество товара или услуги  
        /// </summary>
        public long count { set; get; }
    }
}
