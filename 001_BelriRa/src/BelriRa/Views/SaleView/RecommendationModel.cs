/*
 * Holds one recommendation row for data-bound display: DisplayName sets the column captions, and
 * Browsable(false) hides the id.
 */
using System;
using System.ComponentModel;

namespace BelriRa.Views.SaleView
{
    public class RecommendationModel
    {
        [DisplayName("Рекомендация")]
        public string RecomendationName { get; set; }

        [DisplayName("Товары")]
        public int RecomendationCount { get; set; }

        [Browsable(false)]
        public Guid RecomendationId { get; set; }
    }
}
