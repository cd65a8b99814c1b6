// Stand-in for Spring.NET's Spring.Context.IApplicationContext: written from this project's callers
// (SeldaLio.T1.MVCWEB SpringControllerFactory, SeldaLio.T1.Common SpringContextObject/SpringHelper).
namespace Spring.Context
{
    /// <summary>The container: objects looked up by their configured id.</summary>
    public interface IApplicationContext
    {
        bool ContainsObject(string name);

        object GetObject(string name);
    }
}
