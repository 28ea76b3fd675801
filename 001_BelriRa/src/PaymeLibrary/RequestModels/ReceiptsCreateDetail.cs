/*
 * Detail block of a create request carrying the item list; a null list is serialized as JSON null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PaymeLibrary.RequestModels
{
    public class ReceiptsCreateDetail
    {
        /// <summary>
        /// Список товаров/услуг
        /// </summary>
        public List<ReceiptsCreateDetailItem> items { set; get; }
    }
}
