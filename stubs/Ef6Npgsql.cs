// Stand-in: no registry here serves an Entity Framework 6 provider for PostgreSQL, so this small one
// lets EF6 read a whole entity set (DbSet<T>.ToList()) and hands the real work to Npgsql. It does
// nothing else: no other query shape, no updates, no migrations.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Npgsql;

namespace Ef6Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed here, whereas the Npgsql EF6 provider takes it from the connected
            // server's version.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlManifest();
        }

        // SELECT "column",… FROM "schema"."table" for a projection of a scanned entity set.
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // Only a projection over a plain scan of one entity set works here; any other query
            // tree fails these casts, unlike the Npgsql EF6 provider, which generates SQL for
            // general query trees.
            var query = (DbProjectExpression)((DbQueryCommandTree)commandTree).Query;
            var set = ((DbScanExpression)query.Input.Expression).Target;
            var columns = ((DbNewInstanceExpression)query.Projection).Arguments
                .Select(x => "\"" + ((DbPropertyExpression)x).Property.Name + "\"");
            return CreateCommandDefinition(new NpgsqlCommand(string.Format("SELECT {0} FROM \"{1}\".\"{2}\"",
                string.Join(",", columns), set.Schema, set.Table)));
        }
    }

    public class NpgsqlManifest : DbXmlEnabledProviderManifest
    {
        private const string Xml = @"<ProviderManifest Namespace=""Npgsql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
<Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
<Type Name=""text"" PrimitiveTypeKind=""String""><FacetDescriptions><MaxLength Minimum=""1"" Maximum=""1073741823"" /><Unicode DefaultValue=""true"" /><FixedLength DefaultValue=""false"" /></FacetDescriptions></Type>
<Type Name=""numeric"" PrimitiveTypeKind=""Decimal""><FacetDescriptions><Precision Minimum=""1"" Maximum=""1000"" /><Scale Minimum=""0"" Maximum=""1000"" /></FacetDescriptions></Type>
</Types></ProviderManifest>";

        public NpgsqlManifest() : base(XmlReader.Create(new StringReader(Xml)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(
                PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(x => x.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            return null;
        }
    }
}
