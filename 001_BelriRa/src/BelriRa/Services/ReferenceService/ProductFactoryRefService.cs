/*
 * Holds a context for factory reference work and defines a product-and-factory row. Its
 * DisplayName attributes give captions in bound grids or property views, and Browsable(false)
 * hides both ids. Internal setters let only this assembly fill the ids and Atc.
 */
using DevExpress.XtraSplashScreen;
using LanvoLix;
using System;
using System.ComponentModel;

namespace BelriRa.Services.ReferenceService
{
    public class ProductFactoryRefService
    {
        public ProductFactoryRefService(QuameniaKassaContext context)
        {
            Context = context;
        }

        public QuameniaKassaContext Context { get; set; }
    }

    public class ProductFactoryRefModel
    {
        [DisplayName("Наименование")]
        public string ProductName { get; set; }
        [DisplayName("Производитель")]
        public string FactoryName { get; set; }
        [Browsable(false)]
        public Guid ProductId { get; internal set; }
        [Browsable(false)]
        public Guid? FactoryId { get; internal set; }
        public string Atc { get; internal set; }
    }
}
