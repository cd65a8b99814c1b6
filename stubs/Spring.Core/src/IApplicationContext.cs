// Stand-in for Spring.NET's Spring.Context.IApplicationContext: written from this project's callers
// (008 SpringControllerFactory, 005 SpringContextObject/SpringHelper).
namespace Spring.Context
{
    /// <summary>The container: objects looked up by their configured id.</summary>
    public interface IApplicationContext
    {
        bool ContainsObject(string name);

        object GetObject(string name);
    }
}
