/*
 * Entity Framework 6 migration settings for QuameniaKassaContext. Model changes are applied
 * automatically, even when they drop data. Seed adds no rows.
 */
namespace LanvoLix.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<QuameniaKassaContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = true;
            AutomaticMigrationDataLossAllowed = true;
        }

        protected override void Seed(QuameniaKassaContext context)
        {
        }
    }
}
