/*
 * Loads an XML file into a new DataSet, letting ReadXml infer tables and columns from the file's
 * elements.
 */
using System.Data;

namespace SeldaLio.T1.Common
{
    /// <summary>
    /// XML文件读取类
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// 把XML文件读成DataSet
        /// </summary>
        public static DataSet GetXml(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path);
            return ds;
        }
    }
}
