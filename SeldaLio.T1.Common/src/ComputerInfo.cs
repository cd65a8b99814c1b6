/*
 * Lists the machine's fixed drives in a three-column DataTable of name, total size and free space,
 * with both sizes given as whole gigabytes followed by " G".
 */
using System.Data;
using System.IO;

namespace SeldaLio.T1.Common
{
    public class ComputerInfo
    {
        ///<summary>
        ///获取物理硬盘的分区信息:返回的硬盘信息化为一个DataTable。
        ///</summary>
        public static DataTable GetDriveInfo()
        {
            //建立一个DataTable.
            DataTable Dt = new DataTable();
            Dt.Columns.Add("Drive");
            Dt.Columns.Add("TotalSize");
            Dt.Columns.Add("SpareSize");

            //获取计算器上所有硬盘（或分区）的信息
            DriveInfo[] s = DriveInfo.GetDrives();

            //遍历这个硬盘的每个分区信息，并作相应保存
            foreach (DriveInfo drive in s)
            {
                //如果这个分区不是固定的（比如是光驱，活动硬盘，网络映射等），则跳过本次循环
                if (drive.DriveType.ToString() != "Fixed")
                {
                    continue;
                }

                // 遍历出每个硬盘的名字，总空间，可用空间并以 G 为单位赋给Table的相应行。
                DataRow dr = Dt.NewRow();
                dr["Drive"] = drive.Name;
                // A drive that is not ready keeps only its name and its size cells stay empty,
                // because its sizes cannot be read.
                if(drive.IsReady)
                {
                    // Integer division truncates, so 500,107,862,016 bytes give 465 G.
                    dr["TotalSize"] = (drive.TotalSize / 1024 / 1024 / 1024).ToString() + " G";
                    // TotalFreeSpace counts all free space and ignores per-user disk quotas.
                    dr["SpareSize"] = (drive.TotalFreeSpace / 1024 / 1024 / 1024).ToString() + " G";
                }
                Dt.Rows.Add(dr);
            }

            return Dt;
        }
    
    }
}
