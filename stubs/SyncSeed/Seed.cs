// Stands in for the back-office sync: writes the register info, branches, a customer with a loyalty card, user, permissions, payment types, stock (with its drug register ids) and settings it would deliver.
using System;
using System.IO;
using LanvoLix;
using LanvoLix.Common;
using LanvoLix.Models;
using LanvoLix.Models.Customers;
using LanvoLix.Models.Refs;
using LanvoLix.Models.Settings;
using LanvoLix.Models.UserAuthentification;

namespace SyncSeed
{
    public static class Seed
    {
        public const string UserName = "admin", Password = "1234";

        // SyncSeed.exe [connection string]: with a connection string, writes DbCon.txt (encrypted) and DbMig.txt to the current folder first,
        // and SavedConfig.json pointing the pharmacy service, MXIK lookup, Click fiscal service and hub at the service stand-ins (port 8085).
        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                File.WriteAllText("DbCon.txt", StringCipher.EncryptString(args[0]));
                File.WriteAllText("DbMig.txt", "");
                const string standIns = "http://127.0.0.1:8085";
                File.WriteAllText("SavedConfig.json", "{\n  \"CentralHubUrl\": \"" + standIns + "/signalr\",\n  \"MxikUrl\": \"" + standIns + "\",\n  \"ClickFiscalUrl\": \"" + standIns + "/mobile/biller.php\",\n  \"ServiceApiUrl\": \"" + standIns + "/pos/api/v2\"\n}");
            }
            using (var db = new QuameniaKassaContext()) Fill(db);
            Console.WriteLine("Пользователь: " + UserName + ", пароль: " + Password);
        }

        private static T New<T>() => (T)Activator.CreateInstance(typeof(T), true);

        public static void Fill(QuameniaKassaContext db)
        {
            var branchId = Guid.NewGuid();
            var now = DateTime.Now;
            db.RegiterInfos.Add(new RegisterInfo { Id = Guid.NewGuid(), Login = "apteka", Token = StringCipher.EncryptString(branchId.ToString()), HardwareId = "" });
            db.Branchs.Add(new Branch { Id = branchId, name = "Аптека №1", Type = BranchTypes.POS, IsActive = true, LicensedUntil = now.AddYears(1) });
            // A second branch of the same company, where Перемещение в филиал moves goods to.
            db.Branchs.Add(new Branch { Id = Guid.NewGuid(), name = "Аптека №2", Type = BranchTypes.POS, IsActive = true, LicensedUntil = now.AddYears(1) });
            // A customer with a loyalty card, which Баланс карты лояльности finds by its number or phone.
            db.Customers.Add(new Customer { Id = Guid.NewGuid(), Name = "Иванова Мадина", Phone = "998901234567", DiscountCard = "2000000000017" });
            // Money-operation types the back office delivers too: the expense form (Расход) offers those not hidden.
            db.MoneyOperationTypes.Add(new MoneyOperationType { Id = 1, Name = "Расход" });
            db.MoneyOperationTypes.Add(new MoneyOperationType { Id = 2, Name = "Приход" });
            var user = New<AppUser>();
            user.Id = Guid.NewGuid();
            user.UserName = UserName;
            user.StoredPasswordHash = StringCipher.EncryptString(Password);
            user.Name = "Администратор";
            user.IsActive = user.HasAccessToBranch = true;
            user.ModifiedAt = now;
            db.Users.Add(user);
            // Every permission the program checks by a readable name (those named by hidden strings are not known).
            foreach (var name in new[] { "rightCashbox", "rightReport", "rightSettings", "rightUsers", "rightNews", "CHECK_PAYMENT", "adminCategoryAdd", "menuInvoice",
                "menuRemarkets", "menuServiceProviders", "panelAd", "panelClient", "panelFiscalization", "panelOffers", "panelProvider", "panelRanks", "panelReport",
                "panelTools", "panelWarehouse", "SALE_REPORT_VIEW", "SALE_REPORT_COST_POSS_PAYMENT_HIDE", "SALE_REPORT_ALLOW_RETURN_DOCUMENT", "SALE_REPORT_ALLOW_EDIT_EMPLOYEE_PERSON" })
            {
                var p = New<Permission>();
                p.Id = Guid.NewGuid();
                p.Module = PermissionModule.POS;
                p.GroupName = "Касса";
                p.Name = name;
                p.UserId = user.Id;
                db.Permissions.Add(p);
            }
            // Every payment type of PaymentTypeEnum, named by its description.
            var paymentTypes = new[] { (PaymentTypeEnum.Naqt, "Наличный", PaymentView.Cash), (PaymentTypeEnum.Uzcard, "UzCard", PaymentView.BankCard), (PaymentTypeEnum.Humo, "HUMO", PaymentView.BankCard),
                (PaymentTypeEnum.UnifiedQR, "Единый QR", PaymentView.Online), (PaymentTypeEnum.Click, "Click", PaymentView.Online), (PaymentTypeEnum.Payme, "PayMe", PaymentView.Online),
                (PaymentTypeEnum.Uzum, "Uzum", PaymentView.Online), (PaymentTypeEnum.Xazna, "XAZNA", PaymentView.Online), (PaymentTypeEnum.Insurance, "Страховая полис", PaymentView.InsuranceCompany),
                (PaymentTypeEnum.Credit, "Кредит", PaymentView.Credit), (PaymentTypeEnum.UDS, "UDS", PaymentView.Bonus) };
            for (int i = 0; i < paymentTypes.Length; i++)
                db.PaymentTypes.Add(new PaymentType { Id = (int)paymentTypes[i].Item1, Name = paymentTypes[i].Item2, PaymentView = paymentTypes[i].Item3, OrderIndex = (byte)(i + 1) });
            var unit = new Unit { Id = Guid.NewGuid(), Name = "упаковка", ShortName = "уп" };
            db.Units.Add(unit);
            // Each product with its class code (MXIK) and MELDEVIO package (code and name), as the back office classifies it.
            var products = new[] { ("Парацетамол 500 мг №10", "4780000000011", 3500m, 1501001, "03004001005001001"), ("Аспирин 100 мг №20", "4780000000028", 12000m, 1501002, "03004001006001002"),
                ("Но-шпа 40 мг №24", "4780000000035", 21000m, 1501003, "03004001007001003") };
            foreach (var (name, barcode, price, packageCode, mxik) in products)
            {
                var product = new Product { Id = Guid.NewGuid(), Name = name, Barcode = barcode, UnitId = unit.Id, PieceCount = 10, MXIK = mxik, MeldevioPackageCode = packageCode, MeldevioPackageName = "упаковка" };
                db.Products.Add(product);
                // its drug in the drug register (UzPharmInfo), by which DMED checks the drug of a prescription
                db.UzPharmInfos.Add(new UzPharmInfo { boxGroupId = db.UzPharmInfos.Local.Count + 1, linkedProductGuid = product.Id });
                var batch = new Batch { Id = Guid.NewGuid(), ProductId = product.Id, supplyItemId = Guid.NewGuid(), BuyPrice = price * 0.8m, SalePrice = price, VAT = 12,
                    Series = "A1", SupplierName = "Поставщик", StartQuantity = 20, ShelfLife = now.AddYears(2), StartTime = now, UpdatedTimeStamp = now };
                db.Batchs.Add(batch);
                db.BatchOperations.Add(new BatchOperation { Id = Guid.NewGuid(), BatchId = batch.Id, DocType = DocType.Supply, DocId = batch.supplyItemId, Quantity = 20, IsActivated = true, TimeStamp = now, Document = "Приход" });
            }
            // The pharmacy takes DMED prescriptions, through the DMED service stand-in on this machine.
            db.Settings.Add(new Setting { Key = "DMED", Value = "{\"Enable\":true,\"PharmacyId\":7,\"TOKEN\":\"token\",\"ApiUrl\":\"http://127.0.0.1:8085/v1.1/\"}" });
            db.Settings.Add(new Setting { Key = "ShiftSettings", Value = "{\"ShiftByUser\":false,\"MaxShiftHour\":24,\"ShowPaymentTotalByFakt\":false}" });
            db.SaveChanges();
        }
    }
}
