/*
 * Builds paged SQL SELECT text from caller-supplied clause fragments and runs it against the
 * stored connection string, returning one page of rows. The constructor stores the select list,
 * FROM, WHERE, ORDER/GROUP BY and key-column fragments, and the properties let callers change
 * these, the page number and the page size before calling GetDataSetObject. That method first runs
 * a count query and fills RecordCount and PageCount. It then clamps CurrentPage into range and
 * runs either a plain TOP query for page one or a TOP query that skips earlier pages' keys with
 * NOT IN. Fragments are concatenated as given, so each must carry its own keyword such as From or
 * Order By.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldaLio.T1.Common
{
    public class CommonPageClass
    {
        public CommonPageClass(string pstrSelectFiled, string pstrSqlFrom, string pstrSqlWhere, string pstrOrderGroupby, string pstrKeyWord)
        {
            this.strSelectFiled = pstrSelectFiled;
            this.strSqlFrom = pstrSqlFrom;
            this.strSqlWhere = pstrSqlWhere;
            this.strKeyWord = pstrKeyWord;
            this.strOrderGroupby = pstrOrderGroupby;
        }


        /// <summary>
        /// Page numbers start at 1, and GetDataSetObject clamps this value to between 1 and
        /// PageCount before querying.
        /// </summary>
        private int CurrentPage = 1;
        /// <summary>
        /// Rows per page, used both as the TOP count and as the divisor for PageCount, so it must
        /// be above zero.
        /// </summary>
        private int PageSize = 20;

        /// <summary>
        /// Filled in by GetDataSetObject from the count query, so any values set beforehand are
        /// overwritten.
        /// </summary>
        private int PageCount;
        private int RecordCount;

        private string strSelectFiled = null;
        private string strSqlFrom = null;
        private string strSqlWhere = null;
        private string strOrderGroupby = null;


        /// <summary>
        /// Column compared with NOT IN to skip earlier pages' rows; it appears in the outer
        /// condition and as the subquery's select list.
        /// </summary>
        private string strKeyWord = null;

        //默认数据库 
        private string strDB = BaseConfigFactory.GetDBConnectString;

        //Current Page
        public int m_CurrentPage
        {
            get { return CurrentPage; }
            set { this.CurrentPage = value; }
        }
        public int m_Pagesize
        {
            get { return PageSize; }
            set { this.PageSize = value; }
        }
        public int m_PageCount
        {
            get { return PageCount; }
            set { this.PageCount = value; }
        }
        public int m_RecordCount
        {
            get { return RecordCount; }
            set { this.RecordCount = value; }
        }
        public string m_strSelectFiled
        {
            get { return this.strSelectFiled; }
            set { this.strSelectFiled = value; }
        }
        public string m_strSqlFrom
        {
            get { return this.strSqlFrom; }
            set { this.strSqlFrom = value; }
        }
        public string m_strSqlWhere
        {
            get { return this.strSqlWhere; }
            set { this.strSqlWhere = value; }
        }
        public string m_strOrderGroupby
        {
            get { return this.strOrderGroupby; }
            set { this.strOrderGroupby = value; }
        }
        public string m_strDB
        {
            get { return this.strDB; }
            set { this.strDB = value; }
        }
        public string m_strKeyWord
        {
            get { return this.strKeyWord; }
            set { this.strKeyWord = value; }
        }



        //取记录集方法
        public DataSet GetDataSetObject()
        {
            //统计记录数Sql
            string strSqlCountNum = "Select count(*) " + this.strSqlFrom + " " + this.strSqlWhere;


            //取每页记录Sql
            string strSqlFirstPage = "Select Top " + PageSize + " " + this.strSelectFiled + " " + this.strSqlFrom + " " + this.strSqlWhere + " " + this.strOrderGroupby;
            string strSqlNoFirstPage = "";

            //统计记录数
            DataSet ds = Database.ExecuteDataset(strDB, CommandType.Text, strSqlCountNum);
            // The count query returns a single row, so its first cell is the total.
            RecordCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);

            //计算页数
            if ((RecordCount % this.PageSize) != 0)
            {
                this.PageCount = (RecordCount / this.PageSize) + 1;
            }
            else
            {
                this.PageCount = (RecordCount / this.PageSize);
            }

            // A page past the end falls back to the last page; with zero records PageCount is 0,
            // so CurrentPage becomes 0 here and is raised back to 1 below.
            if (CurrentPage > PageCount)
            {
                CurrentPage = PageCount;
            }

            //根据条件查询
            string strSql = "";

            if (CurrentPage <= 1) CurrentPage = 1;

            // With no WHERE fragment the skip condition opens its own Where clause; otherwise it
            // is joined with And onto the caller's fragment, which must therefore begin with
            // Where.
            if (this.strSqlWhere.Trim() == "")
            {
                // For CurrentPage 3 and PageSize 20, the inner query takes the first 40 keys in
                // the same order, and the outer TOP 20 returns the next 20 rows.
                strSqlNoFirstPage = "Select Top " + PageSize + " " + this.strSelectFiled + " " + this.strSqlFrom + "  Where " + this.strKeyWord + " not in(Select Top " + (PageSize * (CurrentPage - 1)) + " " + this.strKeyWord + " " + this.strSqlFrom + "  " + this.strOrderGroupby + ") " + this.strOrderGroupby;
            }
            else
            {
                strSqlNoFirstPage = "Select Top " + PageSize + " " + this.strSelectFiled + " " + this.strSqlFrom + " " + this.strSqlWhere + "  And " + this.strKeyWord + " not in(Select Top " + (PageSize * (CurrentPage - 1)) + " " + this.strKeyWord + "  " + this.strSqlFrom + " " + this.strSqlWhere + " " + this.strOrderGroupby + ") " + this.strOrderGroupby;
            }

            // Page one uses the simpler query because its skip count would be zero.
            if (CurrentPage > 1)
            {
                strSql = strSqlNoFirstPage;
            }
            else
            {
                strSql = strSqlFirstPage;
            }

            return Database.ExecuteDataset(strDB, CommandType.Text, strSql);
        }
    }
}
