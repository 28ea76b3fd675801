// Stands in for the back-office sync: writes the register info, branch, user, permissions, payment types, stock and settings it would deliver.
using System;
using System.IO;
using LanvoLix;
using LanvoLix.Common;
using LanvoLix.Models;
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
            var user = New<AppUser>();
            user.Id = Guid.NewGuid();
            user.UserName = UserName;
            user.StoredPasswordHash = StringCipher.EncryptString(Password);
            user.Name = "Администратор";
            user.IsActive = user.HasAccessToBranch = true;
            user.ModifiedAt = now;
            db.Users.Add(user);
            foreach (var name in new[] { "rightCashbox", "rightReport", "rightSettings", "CHECK_PAYMENT" })
            {
                var p = New<Permission>();
                p.Id = Guid.NewGuid();
                p.Module = PermissionModule.POS;
                p.GroupName = "Касса";
                p.Name = name;
                p.UserId = user.Id;
                db.Permissions.Add(p);
            }
            db.PaymentTypes.Add(new PaymentType { Id = (int)PaymentTypeEnum.Naqt, Name = "Наличный", PaymentView = PaymentView.Cash, OrderIndex = 1 });
            db.PaymentTypes.Add(new PaymentType { Id = (int)PaymentTypeEnum.Uzcard, Name = "UzCard", PaymentView = PaymentView.BankCard, OrderIndex = 2 });
            db.PaymentTypes.Add(new PaymentType { Id = (int)PaymentTypeEnum.Click, Name = "Click", PaymentView = PaymentView.Online, OrderIndex = 3 });
            var unit = new Unit { Id = Guid.NewGuid(), Name = "упаковка", ShortName = "уп" };
            db.Units.Add(unit);
            var products = new[] { ("Парацетамол 500 мг №10", "4780000000011", 3500m), ("Аспирин 100 мг №20", "4780000000028", 12000m), ("Но-шпа 40 мг №24", "4780000000035", 21000m) };
            foreach (var (name, barcode, price) in products)
            {
                var product = new Product { Id = Guid.NewGuid(), Name = name, Barcode = barcode, UnitId = unit.Id, PieceCount = 10 };
                db.Products.Add(product);
                var batch = new Batch { Id = Guid.NewGuid(), ProductId = product.Id, supplyItemId = Guid.NewGuid(), BuyPrice = price * 0.8m, SalePrice = price, VAT = 12,
                    Series = "A1", SupplierName = "Поставщик", StartQuantity = 20, ShelfLife = now.AddYears(2), StartTime = now, UpdatedTimeStamp = now };
                db.Batchs.Add(batch);
                db.BatchOperations.Add(new BatchOperation { Id = Guid.NewGuid(), BatchId = batch.Id, DocType = DocType.Supply, DocId = batch.supplyItemId, Quantity = 20, IsActivated = true, TimeStamp = now, Document = "Приход" });
            }
            db.Settings.Add(new Setting { Key = "ShiftSettings", Value = "{\"ShiftByUser\":false,\"MaxShiftHour\":24,\"ShowPaymentTotalByFakt\":false}" });
            db.SaveChanges();
        }
    }
}
