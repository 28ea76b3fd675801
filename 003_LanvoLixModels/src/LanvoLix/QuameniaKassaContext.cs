/*
 * Entity Framework 6 context that maps the store's products, stock batches, sales, shifts,
 * customers, suppliers, settings and reference data to one database. The constructor reads
 * DbConnectionFactory for the connection string and for whether pending migrations are applied on
 * first use. OnModelCreating sets decimal precision, string lengths, required columns and indexes
 * that conventions alone would not give. Each DbSet property registers its entity type with the
 * model and is the entry point for querying and saving rows of that type.
 */
using LanvoLix.Migrations;
using LanvoLix.Models;
using LanvoLix.Models.Customers;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.DMEDs;
using LanvoLix.Models.Documents.Sales;
using LanvoLix.Models.Interactive;
using LanvoLix.Models.Order;
using LanvoLix.Models.Promo;
using LanvoLix.Models.Refs;
using LanvoLix.Models.Settings;
using LanvoLix.Models.Suppliers;
using LanvoLix.Models.UserAuthentification;
using System.Data.Entity;

namespace LanvoLix
{
    public class QuameniaKassaContext : DbContext
    {



        /// <summary>
        /// Database.SetInitializer registers the strategy for the whole context type, not just this
        /// instance, so every construction re-registers it from the current AutoMigration value.
        /// </summary>
        public QuameniaKassaContext() : base(DbConnectionFactory.ConnectionString)
        {
            // With AutoMigration on, pending migrations from LanvoLix.Migrations.Configuration are
            // applied when the database is first used. Otherwise NullDatabaseInitializer does no
            // creation, migration or compatibility check, so the existing schema must already
            // match this model or queries fail in SQL.
            if (DbConnectionFactory.AutoMigration)
                Database.SetInitializer(new MigrateDatabaseToLatestVersion<QuameniaKassaContext, Configuration>());
            else
                Database.SetInitializer<QuameniaKassaContext>(new NullDatabaseInitializer<QuameniaKassaContext>());
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF6 maps decimal to decimal(18,2) by default on SQL Server; scale 6 keeps rounding
            // parameters such as 0.125 or 0.000500, which two decimals could not hold.
            modelBuilder.Entity<PriceRound>().Property(a => a.Floor).HasPrecision(18, 6);
            modelBuilder.Entity<PriceRound>().Property(a => a.Accuracy).HasPrecision(18, 6);

            modelBuilder.Entity<BatchOperation>().Property(a => a.Quantity).HasPrecision(18, 6);
            // The composite index serves lookups that filter by batch and then range or sort by
            // time; the single-column indexes below serve queries on only one of these fields.
            modelBuilder.Entity<BatchOperation>().HasIndex(a => new { a.BatchId, a.TimeStamp });
            modelBuilder.Entity<BatchOperation>().HasIndex(a => a.DocType);
            modelBuilder.Entity<BatchOperation>().HasIndex(a => a.BatchId);
            modelBuilder.Entity<BatchOperation>().HasIndex(a => a.TimeStamp);

            // The pattern used throughout: quantities and unit prices keep six decimals, while
            // money totals and VAT keep two.
            modelBuilder.Entity<Batch>().Property(a => a.VAT).HasPrecision(18, 2);
            modelBuilder.Entity<Batch>().Property(a => a.BuyPrice).HasPrecision(18, 6);
            modelBuilder.Entity<Batch>().Property(a => a.SalePrice).HasPrecision(18, 6);
            modelBuilder.Entity<Batch>().Property(a => a.StartQuantity).HasPrecision(18, 6);
            modelBuilder.Entity<Batch>().HasIndex(a => a.ProductId);
            modelBuilder.Entity<Batch>().HasIndex(a => a.UpdatedTimeStamp);

            // A fractional quantity is possible at scale 6. For example, 0.5 × 1234.567891 gives
            // 617.2839455, but a scale-2 amount column can only store 617.28.
            modelBuilder.Entity<SaleItem>().Property(a => a.Quantity).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItem>().Property(a => a.MarketingScore).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItem>().Property(a => a.VATAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItem>().Property(a => a.SaleAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItem>().Property(a => a.SoldPrice).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItem>().Property(a => a.SoldAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItem>().Property(a => a.BuyAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItem>().Property(a => a.BuyPrice).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItem>().Property(a => a.Discount).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItem>().Property(a => a.DiscountAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItem>().HasIndex(a => a.ProductId);

            modelBuilder.Entity<Sale>().Property(a => a.BuyAmount).HasPrecision(18, 2);
            modelBuilder.Entity<Sale>().Property(a => a.SaleAmount).HasPrecision(18, 2);
            modelBuilder.Entity<Sale>().Property(a => a.VATAmount).HasPrecision(18, 2);
            modelBuilder.Entity<Sale>().Property(a => a.DiscountAmount).HasPrecision(18, 2);
            modelBuilder.Entity<Sale>().Property(a => a.MarketingScoreAmount).HasPrecision(18, 6);

            // A unique index on Number makes SaveChanges throw a DbUpdateException when a second
            // sale uses an existing number.
            modelBuilder.Entity<Sale>().HasIndex(a => a.Number).IsUnique();
            modelBuilder.Entity<Sale>().HasIndex(a => a.UserId);
            modelBuilder.Entity<Sale>().HasIndex(a => a.Date);
            modelBuilder.Entity<Sale>().HasIndex(a => a.CustomerId);

            // Required columns are created NOT NULL, and EF validation rejects a null value before
            // any SQL is sent.
            modelBuilder.Entity<MoneyOperation>().Property(a => a.Date).IsRequired();
            modelBuilder.Entity<MoneyOperation>().Property(a => a.AmountIn).HasPrecision(18, 2);
            modelBuilder.Entity<MoneyOperation>().Property(a => a.AmountOut).HasPrecision(18, 2);
            // Strings longer than 100 characters fail EF validation on SaveChanges instead of
            // being cut short.
            modelBuilder.Entity<MoneyOperation>().Property(a => a.Notes).HasMaxLength(100);
            modelBuilder.Entity<MoneyOperation>().Property(a => a.CreatedBy).HasMaxLength(100);

            // These precisions match SaleItem field by field, so any value that fits a SaleItem
            // column fits the matching column here. A change to one should be made to both.
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.Quantity).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.MarketingScore).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.VATAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.SaleAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.SoldPrice).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.SoldAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.BuyAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.BuyPrice).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.Discount).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItemDeleted>().Property(a => a.DiscountAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleItemDeleted>().HasIndex(a => a.ProductId);

            // Unlike Sale, this table has no unique index on Number, so several rows here may
            // share the same number.
            modelBuilder.Entity<SaleDeleted>().Property(a => a.BuyAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleDeleted>().Property(a => a.SaleAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleDeleted>().Property(a => a.VATAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleDeleted>().Property(a => a.DiscountAmount).HasPrecision(18, 2);
            modelBuilder.Entity<SaleDeleted>().Property(a => a.MarketingScoreAmount).HasPrecision(18, 6);
            modelBuilder.Entity<SaleDeleted>().HasIndex(a => a.UserId);
            modelBuilder.Entity<SaleDeleted>().HasIndex(a => a.Date);
            modelBuilder.Entity<SaleDeleted>().HasIndex(a => a.CustomerId);

            // Payment amounts are money values and therefore use two decimals.
            modelBuilder.Entity<SalePayment>().Property(a => a.Amount).HasPrecision(18, 2);

            modelBuilder.Entity<ShiftPayment>().Property(a => a.Amount).HasPrecision(18, 2);
            modelBuilder.Entity<ShiftPayment>().Property(a => a.UserAmount).HasPrecision(18, 2);

            // Shift cash figures are money totals at two decimals. The unique Number index below
            // rejects two shifts with the same number.
            modelBuilder.Entity<Shift>().Property(a => a.CashAtOpening).HasPrecision(18, 2);
            modelBuilder.Entity<Shift>().Property(a => a.Incashment).HasPrecision(18, 2);
            modelBuilder.Entity<Shift>().Property(a => a.CashAtClosing).HasPrecision(18, 2);
            modelBuilder.Entity<Shift>().HasIndex(p => p.Number).IsUnique();

            // A unique index on ProductId allows at most one row per product in each of these
            // three tables; inserting a second row for the same product fails on save.
            modelBuilder.Entity<ProductBarcode>().HasIndex(p => p.ProductId).IsUnique();
            modelBuilder.Entity<ProductLocation>().HasIndex(p => p.ProductId).IsUnique();
            modelBuilder.Entity<ProductQuick>().HasIndex(p => p.ProductId).IsUnique();

            // The "char" column type with max length 50 gives a fixed-length char(50) column. SQL
            // Server pads shorter codes with spaces, so a code such as "A01" is read back with 47
            // trailing spaces.
            modelBuilder.Entity<ProductAtcCode>().Property(p => p.Code).HasColumnType("char")
                .HasMaxLength(50);

            // ReferentPrice is a unit price but is kept at two decimals, unlike the six used for
            // batch and sale prices.
            modelBuilder.Entity<Product>().Property(p => p.ReferentPrice)
                 .HasPrecision(18, 2);
            // These indexes are not unique, so several products may share a name or barcode.
            modelBuilder.Entity<Product>().HasIndex(a => a.Name);
            modelBuilder.Entity<Product>().HasIndex(a => a.Barcode);
            modelBuilder.Entity<ProductPoint>()
            .Property(a => a.Point)
            .HasPrecision(18, 6);
            // Column names follow the lower-case property names qty and price as written.
            modelBuilder.Entity<InteractiveRemains>()
            .Property(a => a.qty)
            .HasPrecision(18, 6);
            modelBuilder.Entity<InteractiveRemains>()
            .Property(a => a.price)
            .HasPrecision(18, 6);

            // DiscountPercentage holds a value such as 12.5; a third decimal place does not fit at
            // scale 2.
            modelBuilder.Entity<Customer>()
            .Property(a => a.DiscountPercentage)
            .HasPrecision(18, 2);
            modelBuilder.Entity<CustomerPayment>()
           .Property(a => a.Amount)
           .HasPrecision(18, 2);
            // Customer payment numbers must be unique and are marked required below, so each
            // payment row carries its own number.
            modelBuilder.Entity<CustomerPayment>().HasIndex(a => a.Number).IsUnique();

            modelBuilder.Entity<CustomerPayment>().Property(a => a.Number).IsRequired();
            modelBuilder.Entity<CustomerPayment>().Property(a => a.ShiftId).IsRequired();
            modelBuilder.Entity<CustomerPayment>().Property(a => a.PaymentTypeId).IsRequired();
            modelBuilder.Entity<CustomerPayment>().Property(a => a.BranchId).IsRequired();
            modelBuilder.Entity<CustomerPayment>().Property(a => a.Amount).IsRequired();

            // Per-document sale limits and minimum/maximum stock levels are quantities, so they
            // use scale 6 like other quantities.
            modelBuilder.Entity<ProductSalesOption>().Property(a => a.maxSaleQuantityPerDoc).HasPrecision(18, 6);
            modelBuilder.Entity<ProductMinimum>().Property(a => a.MaximumQuantity).HasPrecision(18, 6);
            modelBuilder.Entity<ProductMinimum>().Property(a => a.MinimumQuantity).HasPrecision(18, 6);
            modelBuilder.Entity<SaleItemProductLabel>().Property(a => a.Quantity).HasPrecision(18, 6);
            // The ProductLabel index supports looking up sale lines by label value.
            modelBuilder.Entity<SaleItemProductLabel>().HasIndex(a => a.ProductLabel);

            modelBuilder.Entity<DmedPrescription>().Property(a => a.price).HasPrecision(18, 2);
            // The base call comes after the custom configuration, which keeps the explicit
            // settings above as part of the built model.
            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Each public DbSet property adds its entity type to the model. By EF6 convention, the
        /// table name comes from the entity class name, not from the property name.
        /// </summary>
        public DbSet<ProductPoint> ProductPoints { get; set; }
        public DbSet<AppUser> Users { get; set; }
        public DbSet<Permission> Permissions { get; set; }
        public DbSet<ProductOrder> ProductOrders { get; set; }
        public DbSet<ProductSearchHistory> ProductSearchHistories { get; set; }
        public DbSet<UserComputer> UserComputers { get; set; }

        public DbSet<RenrirenUz> RenrirenUz { get; set; }
        public DbSet<InteractiveRemains> InteractiveRemains { get; set; }
        public DbSet<Region> Regions { get; set; }
        public DbSet<PaymentType> PaymentTypes { get; set; }
        public DbSet<Branch> Branchs { get; set; }


        //Settings

        public DbSet<Setting> Settings { get; set; }
        public DbSet<PriceRound> PriceRounds { get; set; }
        /// <summary>
        /// The property name here is only the accessor used in code; under the convention noted
        /// above it does not name the table.
        /// </summary>
        public DbSet<RegisterInfo> RegiterInfos { get; set; }

        //Ref
        public DbSet<Country> Countries { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<Brand> Brands { get; set; }
        public DbSet<Manufacturer> Manufacturers { get; set; }

        public DbSet<PharmGroup> PharmGroups { get; set; }
        public DbSet<InternationalName> InternationalNames { get; set; }

        public DbSet<Category> Categories { get; set; }

        public DbSet<Recommendation> Recommendations { get; set; }
        public DbSet<RecommendationLink> RecommendationLinks { get; set; }

        public DbSet<ProductReplacement> ProductReplacements { get; set; }


        public DbSet<Product> Products { get; set; }
        public DbSet<ProductFacing> ProductFacings { get; set; }
        public DbSet<ProductAnalog> ProductAnalogs { get; set; }
        public DbSet<ProductLocation> ProductLocations { get; set; }
        public DbSet<ProductBarcode> ProductBarcodes { get; set; }
        public DbSet<ProductQuick> ProductQuick { get; set; }
        public DbSet<ProductAtcCode> ProductAtcCodes { get; set; }
        public DbSet<ProductMXIK> ProductMXIKs { get; set; }

        public DbSet<ProductSalesOption> ProductSalesOptions { get; set; }
        public DbSet<ProductLimit> ProductLimits { get; set; }
        public DbSet<AssortmentException> AssortmentExceptions { get; set; }
        public DbSet<MoneyOperationType> MoneyOperationTypes { get; set; }
        public DbSet<ProductMinimum> ProductMinimums { get; set; }
        //Зоны Хранения
        public DbSet<StorageCondition> StorageConditions { get; set; }

        public DbSet<ProductGroup> ProductGroups { get; set; }
        public DbSet<ProductGroupMap> ProductGroupMaps { get; set; }
        public DbSet<UzPharmInfo> UzPharmInfos { get; set; }


        //Поставщики
        public DbSet<Supplier> Suppliers { get; set; }
        public DbSet<SupplierContract> SupplierContracts { get; set; }
        public DbSet<SupplierPayment> SupplierPayments { get; set; }

        //Pokupateli
        public DbSet<Customer> Customers { get; set; }
        public DbSet<CustomerPayment> CustomerPayments { get; set; }

        public DbSet<Batch> Batchs { get; set; }
        /// <summary>
        /// BatchTasnif is written with its namespace because Models.Warehouse is not among the
        /// using directives above.
        /// </summary>
        public DbSet<Models.Warehouse.BatchTasnif> BatchTasnifs { get; set; }
        public DbSet<BatchOperation> BatchOperations { get; set; }

        public DbSet<Shift> Shifts { get; set; }
        public DbSet<ShiftPayment> ShiftPayments { get; set; }


        public DbSet<FiscalReceipInfo> FiscalReceipInfos { get; set; }
        public DbSet<Sale> Sales { get; set; }
        public DbSet<SaleItem> SaleItems { get; set; }
        public DbSet<SalePayment> SalePayments { get; set; }
        public DbSet<MoneyOperation> MoneyOperations { get; set; }

        //deleted

        public DbSet<SaleDeleted> SalesDeleted { get; set; }
        public DbSet<SaleItemDeleted> SaleItemsDeleted { get; set; }


        public DbSet<SaleItemProductLabel> SaleItemProductLabels { get; set; }


        /// <summary>
        /// Prescription rows store price at two decimals, as set in OnModelCreating.
        /// </summary>
        public DbSet<DmedPrescription> DmedPrescriptions { get; set; }
    }
}
