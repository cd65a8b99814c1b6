/*
 * Stateless static helpers: an integer-string check, path mapping that works with or without a web
 * request, reflection-based copying of same-named members between objects of any types, and
 * byte-array concatenation.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;

namespace SeldaLio.T1.Common
{
    /// <summary>
    /// 通用工具类
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// 判断字符串是否是Int32范围内的整数
        /// </summary>
        public static bool IsInt(string str)
        {
            int i;
            // The regex rejects forms that TryParse would accept, such as "+5" or " 5", and
            // TryParse then rejects overflow: "2147483647" passes, while "2147483648" fails.
            return str != null && Regex.IsMatch(str, "^[-]?[0-9]+$") && int.TryParse(str, out i);
        }

        /// <summary>
        /// 获得当前绝对路径：有HttpContext时用Server.MapPath，否则相对于应用程序目录
        /// </summary>
        public static string GetMapPath(string strPath)
        {
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.Server.MapPath(strPath);
            }
            // Outside a request, "~/config/a.config" becomes "config/a.config" with platform
            // separators and is joined to the app base directory. Trimming the leading slash keeps
            // Path.Combine from treating the path as rooted and dropping the base.
            string path = strPath.Replace("~/", "").TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        /// <summary>
        /// 把src中可读的同名公共属性和字段的值复制到dst中（类型可赋值时）
        /// </summary>
        public static void Copy(object dst, object src)
        {
            // Writable properties of dst are filled first, then its public fields. For each one, a
            // readable non-indexed source property of the same name wins over a source field, and
            // a value is copied only when its type is assignable; otherwise the target keeps its
            // value. A null argument throws at the GetType calls.
            Type srcType = src.GetType();
            foreach (PropertyInfo pi in dst.GetType().GetProperties())
            {
                if (!pi.CanWrite || pi.GetIndexParameters().Length > 0)
                    continue;
                PropertyInfo spi = srcType.GetProperty(pi.Name);
                if (spi != null && spi.CanRead && spi.GetIndexParameters().Length == 0 && pi.PropertyType.IsAssignableFrom(spi.PropertyType))
                {
                    pi.SetValue(dst, spi.GetValue(src, null), null);
                    continue;
                }
                FieldInfo sfi = srcType.GetField(pi.Name);
                if (sfi != null && pi.PropertyType.IsAssignableFrom(sfi.FieldType))
                    pi.SetValue(dst, sfi.GetValue(src), null);
            }
            foreach (FieldInfo fi in dst.GetType().GetFields())
            {
                // Readonly and const fields are skipped, so they keep their values.
                if (fi.IsInitOnly || fi.IsLiteral)
                    continue;
                PropertyInfo spi = srcType.GetProperty(fi.Name);
                if (spi != null && spi.CanRead && spi.GetIndexParameters().Length == 0 && fi.FieldType.IsAssignableFrom(spi.PropertyType))
                {
                    fi.SetValue(dst, spi.GetValue(src, null));
                    continue;
                }
                FieldInfo sfi = srcType.GetField(fi.Name);
                if (sfi != null && fi.FieldType.IsAssignableFrom(sfi.FieldType))
                    fi.SetValue(dst, sfi.GetValue(src));
            }
        }

        /// <summary>
        /// 合并两个字节数组（null视为空数组）
        /// </summary>
        public static byte[] GetMergeByte(byte[] first, byte[] second)
        {
            if (first == null) first = new byte[0];
            if (second == null) second = new byte[0];
            // Nulls count as empty: {1} with null gives {1}, and {1} with {2,3} gives {1,2,3}; a
            // new array is returned either way.
            byte[] result = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, result, 0, first.Length);
            Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
            return result;
        }
    }
}
