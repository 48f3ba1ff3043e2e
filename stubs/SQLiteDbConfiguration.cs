// Stand-in piece for the SQLite provider: the netstandard build of System.Data.SQLite has no
// DbProviderFactory on its connection, so Entity Framework cannot find the factory of an open
// SQLiteConnection by itself. This configuration (named in Web.config's
// <entityFramework codeConfigurationType>) answers SQLiteFactory for it.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;

namespace DraleLio.Stubs
{
    public class SQLiteDbConfiguration : DbConfiguration
    {
        public SQLiteDbConfiguration()
        {
            SetProviderFactoryResolver(new SQLiteFactoryResolver());
        }

        private class SQLiteFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                    return SQLiteFactory.Instance;
                return DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
