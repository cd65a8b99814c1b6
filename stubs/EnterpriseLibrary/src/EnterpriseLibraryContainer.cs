// Stand-in for Enterprise Library 5's Microsoft.Practices.EnterpriseLibrary.Common.Configuration.EnterpriseLibraryContainer:
// written from this project's callers (SeldaLio.T1.DAL's DBHelper.CreateDataBase).
using System;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>The container of Enterprise Library: here it only knows Database.</summary>
    public static class EnterpriseLibraryContainer
    {
        private static IServiceLocator current = new DatabaseLocator();

        public static IServiceLocator Current
        {
            get { return current; }
            set { current = value; }
        }

        /// <summary>
        /// Gives a Database for the connection string of the given name; an empty name means the
        /// default database, named by the appSetting "defaultDatabase".
        /// </summary>
        private class DatabaseLocator : IServiceLocator
        {
            public TService GetInstance<TService>(string key)
            {
                if (typeof(TService) != typeof(Database))
                {
                    throw new ArgumentException("Only Database instances are available, not " + typeof(TService).FullName + ".");
                }
                string name = string.IsNullOrEmpty(key) ? ConfigurationManager.AppSettings["defaultDatabase"] : key;
                ConnectionStringSettings settings = string.IsNullOrEmpty(name) ? null : ConfigurationManager.ConnectionStrings[name];
                if (settings == null)
                {
                    throw new ConfigurationErrorsException("No connection string for database '" + key + "' (appSetting defaultDatabase = '" + name + "').");
                }
                return (TService)(object)new Database(settings.ConnectionString, settings.ProviderName);
            }
        }
    }
}
