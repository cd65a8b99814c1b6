// Stand-in for Spring.NET's Spring.Objects.Factory.NoSuchObjectDefinitionException: written from this
// project's callers (GetObject of an id that has no definition throws, as Spring.NET does).
using System;

namespace Spring.Objects.Factory
{
    /// <summary>Thrown when an object id has no definition in the container's configuration.</summary>
    public class NoSuchObjectDefinitionException : Exception
    {
        public NoSuchObjectDefinitionException(string name, string message)
            : base("No object named '" + name + "' is defined : " + message)
        {
            ObjectName = name;
        }

        public string ObjectName { get; private set; }
    }
}
