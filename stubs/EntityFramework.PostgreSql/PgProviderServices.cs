// Stands in for the SQL Server provider of Entity Framework 6 (SqlProviderServices): provider services for PostgreSQL over Npgsql.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Migrations.Sql;
using Npgsql;

namespace EntityFramework.PostgreSql
{
    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        private PgProviderServices()
        {
            AddDependencyResolver(new SingletonDependencyResolver<Func<MigrationSqlGenerator>>(() => new PgMigrationSqlGenerator(), "Npgsql"));
        }

        /// <summary>
        /// The token is fixed, whatever server the connection reaches. SqlProviderServices instead
        /// reads the server version from the connection to choose its token.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "15";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => PgManifest.Instance;

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            var gen = new PgSqlGenerator(command);
            command.CommandText = gen.Generate(commandTree);
            foreach (var p in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter(p.Key, PgSqlGenerator.DbTypeOf(p.Value)));
            return CreateCommandDefinition(command);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            if (connection.State == System.Data.ConnectionState.Open) return true;
            try
            {
                using (var c = new NpgsqlConnection(connection.ConnectionString)) c.Open();
                return true;
            }
            catch (PostgresException e) when (e.SqlState == "3D000")
            {
                return false;
            }
        }

        // A new database compares and lower-cases text by the ICU root locale, Cyrillic included.
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) =>
            OnServer(connection, "CREATE DATABASE {0} TEMPLATE template0 ENCODING 'UTF8' LOCALE_PROVIDER icu ICU_LOCALE 'und' LOCALE 'C.UTF-8'");

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection) =>
            OnServer(connection, "DROP DATABASE IF EXISTS {0}");

        private static void OnServer(DbConnection connection, string sql)
        {
            var b = new NpgsqlConnectionStringBuilder(connection.ConnectionString);
            var name = b.Database;
            b.Database = "postgres";
            b.Pooling = false;
            NpgsqlConnection.ClearAllPools();
            using (var c = new NpgsqlConnection(b.ConnectionString))
            using (var cmd = new NpgsqlCommand(string.Format(sql, PgSqlGenerator.Quote(name)), c))
            {
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }

    // Stands in for the SQL Server provider's default connection factory: a connection string gives an Npgsql connection.
    public sealed class PgConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString) => new NpgsqlConnection(nameOrConnectionString);
    }
}

namespace EntityFramework.PostgreSql
{
    // Stands in for the SQL Server provider's registration where no config file is read (the test runner): the same as BelriRa.exe.config says.
    public sealed class PgConfiguration : System.Data.Entity.DbConfiguration
    {
        public PgConfiguration()
        {
            SetProviderFactory("Npgsql", NpgsqlFactory.Instance);
            SetProviderServices("Npgsql", PgProviderServices.Instance);
            SetDefaultConnectionFactory(new PgConnectionFactory());
        }
    }
}
