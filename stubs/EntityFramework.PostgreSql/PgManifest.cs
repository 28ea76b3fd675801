// Stands in for the SQL Server provider manifest: the PostgreSQL store types the model maps to.
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace EntityFramework.PostgreSql
{
    internal sealed class PgManifest : DbXmlEnabledProviderManifest
    {
        public static readonly PgManifest Instance = new PgManifest();

        private const string Xml = @"<ProviderManifest Namespace='PostgreSql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>
<Type Name='bool' PrimitiveTypeKind='Boolean'/><Type Name='int2' PrimitiveTypeKind='Int16'/><Type Name='int4' PrimitiveTypeKind='Int32'/>
<Type Name='int8' PrimitiveTypeKind='Int64'/><Type Name='float4' PrimitiveTypeKind='Single'/><Type Name='float8' PrimitiveTypeKind='Double'/>
<Type Name='uuid' PrimitiveTypeKind='Guid'/><Type Name='timestamptz' PrimitiveTypeKind='DateTimeOffset'><FacetDescriptions><Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false'/></FacetDescriptions></Type>
<Type Name='interval' PrimitiveTypeKind='Time'><FacetDescriptions><Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false'/></FacetDescriptions></Type>
<Type Name='numeric' PrimitiveTypeKind='Decimal'><FacetDescriptions><Precision Minimum='1' Maximum='38' DefaultValue='18' Constant='false'/><Scale Minimum='0' Maximum='38' DefaultValue='2' Constant='false'/></FacetDescriptions></Type>
<Type Name='timestamp' PrimitiveTypeKind='DateTime'><FacetDescriptions><Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false'/></FacetDescriptions></Type>
<Type Name='varchar' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength Minimum='1' Maximum='10485760' DefaultValue='4000' Constant='false'/><Unicode DefaultValue='true' Constant='true'/><FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>
<Type Name='char' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength Minimum='1' Maximum='10485760' DefaultValue='1' Constant='false'/><Unicode DefaultValue='true' Constant='true'/><FixedLength DefaultValue='true' Constant='true'/></FacetDescriptions></Type>
<Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength DefaultValue='1073741823' Constant='true'/><Unicode DefaultValue='true' Constant='true'/><FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>
<Type Name='bytea' PrimitiveTypeKind='Binary'><FacetDescriptions><MaxLength DefaultValue='1073741823' Constant='true'/><FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>
</Types></ProviderManifest>";

        private PgManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        /// <summary>
        /// Every information type throws NotSupportedException here, unlike the SQL Server provider
        /// manifest, which returns XML for the store schema definition and mapping, so nothing that
        /// reads the store schema can go through this manifest.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) => throw new System.NotSupportedException(informationType);

        private static bool Facet(TypeUsage t, string name, out object value)
        {
            value = t.Facets.TryGetValue(name, false, out var f) && !f.IsUnbounded ? f.Value : null;
            return value != null;
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            switch (edm.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    var fixedLength = storeType.EdmType.Name == "char";
                    return Facet(storeType, "MaxLength", out var n) && storeType.EdmType.Name != "text"
                        ? TypeUsage.CreateStringTypeUsage(edm, true, fixedLength, (int)n) : TypeUsage.CreateStringTypeUsage(edm, true, fixedLength);
                case PrimitiveTypeKind.Decimal:
                    return Facet(storeType, "Precision", out var p) && Facet(storeType, "Scale", out var s)
                        ? TypeUsage.CreateDecimalTypeUsage(edm, (byte)p, (byte)s) : TypeUsage.CreateDecimalTypeUsage(edm);
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(edm, false);
                default: return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            var t = StoreTypeNameToStorePrimitiveType;
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return Facet(edmType, "MaxLength", out var n)
                        ? TypeUsage.CreateStringTypeUsage(t["varchar"], true, false, (int)n) : TypeUsage.CreateStringTypeUsage(t["text"], true, false);
                case PrimitiveTypeKind.Decimal:
                    return Facet(edmType, "Precision", out var p) && Facet(edmType, "Scale", out var s)
                        ? TypeUsage.CreateDecimalTypeUsage(t["numeric"], (byte)p, (byte)s) : TypeUsage.CreateDecimalTypeUsage(t["numeric"], 18, 2);
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(t["bytea"], false);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDefaultTypeUsage(t["timestamp"]);
                default: return TypeUsage.CreateDefaultTypeUsage(t[PgSqlGenerator.StoreName(kind)]);
            }
        }
    }
}
