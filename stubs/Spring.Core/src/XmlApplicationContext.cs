// Stand-in for Spring.NET's Spring.Context.Support.XmlApplicationContext: written from this project's
// callers. Reads <resource uri="~/..."/> object files holding <object id type singleton> with
// <property name value|ref> children.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;
using Spring.Objects.Factory;

namespace Spring.Context.Support
{
    /// <summary>A container built from the object definitions of the configured resources.</summary>
    public class XmlApplicationContext : IApplicationContext
    {
        private readonly Dictionary<string, XmlElement> definitions = new Dictionary<string, XmlElement>();
        private readonly Dictionary<string, object> singletons = new Dictionary<string, object>();
        private readonly object syncRoot = new object();

        /// <summary>
        /// Only the resource elements of the section are read, and in each file only object
        /// elements, so other elements such as import or alias are skipped here, whereas Spring.NET
        /// handles them.
        /// </summary>
        public XmlApplicationContext(XmlNode section)
        {
            foreach (XmlNode node in section.ChildNodes)
            {
                XmlElement resource = node as XmlElement;
                if (resource == null || resource.LocalName != "resource")
                {
                    continue;
                }
                LoadResource(resource.GetAttribute("uri"));
            }
        }

        private void LoadResource(string uri)
        {
            string path = uri;
            if (path.StartsWith("~/"))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Substring(2));
            }
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.LocalName == "object")
                {
                    definitions[element.GetAttribute("id")] = element;
                }
            }
        }

        public bool ContainsObject(string name)
        {
            return name != null && definitions.ContainsKey(name);
        }

        public object GetObject(string name)
        {
            XmlElement definition;
            if (name == null || !definitions.TryGetValue(name, out definition))
            {
                throw new NoSuchObjectDefinitionException(name, "no definition in the spring/context resources");
            }
            if (definition.GetAttribute("singleton") == "false")
            {
                return CreateObject(name, definition);
            }
            // Singletons are built on the first GetObject of their id, not when the context is
            // built as Spring.NET does, so a bad type or property surfaces only at that first
            // lookup.
            lock (syncRoot)
            {
                object instance;
                if (!singletons.TryGetValue(name, out instance))
                {
                    instance = CreateObject(name, definition);
                    singletons[name] = instance;
                }
                return instance;
            }
        }

        private object CreateObject(string name, XmlElement definition)
        {
            string typeName = definition.GetAttribute("type");
            Type type = Type.GetType(typeName, true);
            object instance = Activator.CreateInstance(type);
            foreach (XmlNode node in definition.ChildNodes)
            {
                XmlElement property = node as XmlElement;
                if (property == null || property.LocalName != "property")
                {
                    continue;
                }
                string propertyName = property.GetAttribute("name");
                PropertyInfo info = FindProperty(type, propertyName);
                if (info == null)
                {
                    throw new ConfigurationErrorsException("Object '" + name + "' (" + typeName + ") has no writable property '" + propertyName + "'.");
                }
                object value;
                if (property.HasAttribute("ref"))
                {
                    value = GetObject(property.GetAttribute("ref"));
                }
                else
                {
                    // Only the value attribute is read, so a property given as a nested value,
                    // list or object element gets an empty string here, unlike Spring.NET, which
                    // reads those forms.
                    value = ConvertValue(property.GetAttribute("value"), info.PropertyType);
                }
                info.SetValue(instance, value, null);
            }
            return instance;
        }

        // Walks up the base classes so that a property declared on a base (or hidden by "new") is found.
        private static PropertyInfo FindProperty(Type type, string propertyName)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                PropertyInfo info = current.GetProperty(propertyName,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (info != null && info.CanWrite)
                {
                    return info;
                }
            }
            return null;
        }

        private static object ConvertValue(string text, Type propertyType)
        {
            if (propertyType == typeof(string) || propertyType == typeof(object))
            {
                return text;
            }
            Type target = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (target.IsEnum)
            {
                return Enum.Parse(target, text, true);
            }
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            return converter.ConvertFromInvariantString(text);
        }
    }
}
