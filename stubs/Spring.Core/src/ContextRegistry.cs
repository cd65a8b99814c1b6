// Stand-in for Spring.NET's Spring.Context.Support.ContextRegistry: written from this project's callers
// (ContextRegistry.GetContext() in SeldaLio.T1.MVCWEB SpringControllerFactory and SeldaLio.T1.Common SpringHelper).
using System.Configuration;
using System.Xml;

namespace Spring.Context.Support
{
    /// <summary>Holds the one container built from the configuration section "spring/context".</summary>
    public static class ContextRegistry
    {
        private static readonly object syncRoot = new object();
        private static volatile IApplicationContext context;

        public static IApplicationContext GetContext()
        {
            if (context == null)
            {
                lock (syncRoot)
                {
                    if (context == null)
                    {
                        XmlNode section = ConfigurationManager.GetSection("spring/context") as XmlNode;
                        if (section == null)
                        {
                            throw new ConfigurationErrorsException("The configuration section 'spring/context' is missing.");
                        }
                        context = new XmlApplicationContext(section);
                    }
                }
            }
            return context;
        }
    }
}
