/*
 * Saves one posted file into a directory under a base name the caller chooses, creating the
 * directory first if needed.
 */
using System.IO;
using System.Web;

namespace SeldaLio.T1.Common
{
    /// <summary>
    /// 文件上传类
    /// </summary>
    public class UpLoadFiles
    {
        /// <summary>
        /// 把上传文件保存为 dir 下的 name + 原扩展名，返回保存的文件名；没有文件时返回""
        /// </summary>
        public static string UploadFile(string dir, string name, HttpPostedFileBase file)
        {
            if (file == null || file.FileName == "")
                return "";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            // Only the extension of the client file name is kept, so name "a1" with "pic.JPG"
            // saves "a1.JPG".
            string fileName = name + Path.GetExtension(file.FileName);
            file.SaveAs(Path.Combine(dir, fileName));
            return fileName;
        }
    }
}
