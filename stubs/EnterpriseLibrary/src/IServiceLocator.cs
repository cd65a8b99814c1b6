// Stand-in for the Common Service Locator's Microsoft.Practices.ServiceLocation.IServiceLocator: written
// from this project's callers (EnterpriseLibraryContainer.Current.GetInstance<Database>(name) in SeldaLio.T1.DAL's DBHelper).
namespace Microsoft.Practices.ServiceLocation
{
    /// <summary>Hands out named instances.</summary>
    public interface IServiceLocator
    {
        TService GetInstance<TService>(string key);
    }
}
