// Stand-in for Spring.NET's Spring.Context.Support.ContextHandler: written from this project's callers
// (the <spring><context> section of Web.config / App.config).
using System.Configuration;
using System.Xml;

namespace Spring.Context.Support
{
    /// <summary>Configuration section handler for spring/context: hands back the section's XML.</summary>
    public class ContextHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
