// Stand-in for FluorineFx's FluorineFx.ASObject: written from this project's callers
// (SeldaLio.T1.Handler Append.SaveAppendPoint, Pass.SavePassMaterial read obj["id"], ...; SeldaLio.T1.Sockets.Common's AMF3 bodies decode objects to it).
using System.Collections.Generic;

namespace FluorineFx
{
    /// <summary>An ActionScript object: its members by name, and its class name when it was typed.</summary>
    public class ASObject : Dictionary<string, object>
    {
        public ASObject() { }

        public ASObject(string typeName) { TypeName = typeName; }

        /// <summary>The class name it was sent with; null for an anonymous object.</summary>
        public string TypeName { get; set; }

        /// <summary>A member by name; null when the object has no such member.</summary>
        public new object this[string key]
        {
            get { object value; return TryGetValue(key, out value) ? value : null; }
            set { base[key] = value; }
        }
    }
}
