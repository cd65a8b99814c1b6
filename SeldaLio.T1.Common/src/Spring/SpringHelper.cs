/*
 * Fetches a named object from the Spring.NET context registry and casts it to T; a wrong T throws
 * InvalidCastException.
 */
using Spring.Context.Support;

namespace SeldaLio.T1.Common.Spring
{
    /// <summary>
    /// 从Spring.NET容器取对象
    /// </summary>
    public static class SpringHelper
    {
        public static T GetObjectWithSpringContext<T>(string objectName)
        {
            return (T)ContextRegistry.GetContext().GetObject(objectName);
        }
    }
}
