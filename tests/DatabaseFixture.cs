using System;
using System.Data.Entity;
using System.IO;
using EntityFramework.PostgreSql;
using LanvoLix;
using LanvoLix.Common;
using Xunit;

namespace BelriRa.Tests
{
    // A fresh PostgreSQL database (BELRIRA_TEST_DB names the server, see build.sh) reached as the program
    // reaches it: DbCon.txt encrypted and DbMig.txt in the working folder; the first context creates the schema.
    public sealed class DatabaseFixture
    {
        public DatabaseFixture()
        {
            var server = Environment.GetEnvironmentVariable("BELRIRA_TEST_DB") ?? throw new InvalidOperationException("BELRIRA_TEST_DB is not set; run ./build.sh test");
            DbConfiguration.SetConfiguration(new PgConfiguration());
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(dir, "DbCon.txt"), StringCipher.EncryptString(server + ";Database=" + Path.GetFileName(dir).Replace('-', '_')));
            File.WriteAllText(Path.Combine(dir, "DbMig.txt"), "");
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            DbConnectionFactory.ReloadConfig();
            using (var db = new QuameniaKassaContext()) SyncSeed.Seed.Fill(db);
            Environment.CurrentDirectory = cwd; // both files are read once, by the first context
            Directory.Delete(dir, true);
        }
    }

    [CollectionDefinition("Database")]
    public sealed class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
