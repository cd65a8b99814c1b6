// Stand-in for Spring.NET's Spring.Data.Core.AdoAccessor: written from this project's callers
// (((AdoAccessor)this.AdoTemplate).CreateDbParameters() in SeldaLio.T1.DAL).
using System.Configuration;
using System.Data.Common;
using Spring.Data.Common;

namespace Spring.Data.Core
{
    /// <summary>Finds the ADO.NET provider of the named connection string and makes parameters for it.</summary>
    public abstract class AdoAccessor
    {
        private DbProviderFactory factory;

        /// <summary>Name of the entry in connectionStrings; its providerName chooses the provider.</summary>
        public string ConnectionStringName { get; set; }

        protected ConnectionStringSettings ConnectionStringSettings
        {
            get
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[ConnectionStringName];
                if (settings == null)
                {
                    throw new ConfigurationErrorsException("No connection string named '" + ConnectionStringName + "'.");
                }
                return settings;
            }
        }

        protected DbProviderFactory Factory
        {
            get
            {
                if (factory == null)
                {
                    factory = DbProviderFactories.GetFactory(ConnectionStringSettings.ProviderName);
                }
                return factory;
            }
        }

        public IDbParameters CreateDbParameters()
        {
            return new DbParameters(Factory);
        }
    }
}
