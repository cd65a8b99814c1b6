/*
 * Runs each Common helper once on data it makes itself and prints what comes back, covering JSON
 * output, number checks, Base64, drive info, the configured connection string, paged queries,
 * mail, logging and the verify image. The database part inserts five rows, reads one page of them
 * through CommonPageClass and then deletes them by name. The verify image runs last, inside a
 * request context built by hand with its own session.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Web;
using System.Web.SessionState;
using SeldaLio.T1.Common;
using SeldaLio.T1.Common.Security;

namespace SeldaLio.T1.Examples
{
    /// <summary>
    /// Calls each Common helper on input it makes and prints the results.
    /// Needs MariaDB t1 (scripts/db-setup.sh) and an SMTP sink on 127.0.0.1:25:
    /// python3 -m smtpd -n -c DebuggingServer 127.0.0.1:25
    /// </summary>
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    class Program
    {
        static void Main(string[] args)
        {
            // The apostrophe in the first name means the printed JSON shows how ToJsonString
            // writes a quote character inside a value.
            ArrayList list = new ArrayList { new Item { Id = 1, Name = "it's" }, new Item { Id = 2, Name = "b" } };
            Console.WriteLine("CJson: " + new CJson().ToJsonString<Item>("items", list));

            // Each input is printed with its result as returned; nothing here checks the answers.
            foreach (string s in new[] { "123", "1.5", "1999999999", "2000000000", "abc" })
                Console.WriteLine("Validator.IsNumeric(" + s + "): " + Validator.IsNumeric(s));
            Console.WriteLine("Validator.IsNumericArray(1,2,x): " + Validator.IsNumericArray(new[] { "1", "2", "x" }));

            string enc = Base64.Encode("hello T1");
            Console.WriteLine("Base64: " + enc + " -> " + Base64.Decode(enc));

            foreach (DataRow dr in ComputerInfo.GetDriveInfo().Rows)
                Console.WriteLine("Drive: " + dr["Drive"] + " " + dr["TotalSize"] + " / free " + dr["SpareSize"]);

            Console.WriteLine("BaseConfigFactory.GetDBConnectString: " + BaseConfigFactory.GetDBConnectString);

            // Five NPCs to page through, two a page; the second page is read.
            DbProviderFactory factory = DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["T1"].ProviderName);
            // The connection is disposed when the inserts finish; the paging and cleanup calls
            // below open their own.
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = ConfigurationManager.ConnectionStrings["T1"].ConnectionString;
                conn.Open();
                // Five rows with the same name and two rows per page give ceil(5/2) = 3 pages, so
                // page 2 should hold the third and fourth rows by NpcId, provided no earlier rows
                // share that name.
                for (int i = 1; i <= 5; i++)
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "insert into TB_Npc (NpcName) values (@name)";
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@name";
                    p.Value = "example npc";
                    cmd.Parameters.Add(p);
                    cmd.ExecuteNonQuery();
                }
            }
            // The five strings are handed over as separate query fragments: column list, from
            // clause, a where clause carrying its own leading space, order by, and NpcId.
            CommonPageClass page = new CommonPageClass("NpcId,NpcName", "from TB_Npc", " where NpcName = 'example npc'", "order by NpcId", "NpcId");
            page.m_Pagesize = 2;
            page.m_CurrentPage = 2;
            DataSet ds = page.GetDataSetObject();
            Console.WriteLine("CommonPageClass: records " + page.m_RecordCount + ", pages " + page.m_PageCount + ", page " + page.m_CurrentPage + " has " + ds.Tables[0].Rows.Count + " rows");
            foreach (DataRow dr in ds.Tables[0].Rows)
                Console.WriteLine("  " + dr["NpcId"] + " " + dr["NpcName"]);
            // Deletes by the same name the inserts used, so a rerun starts from five rows again;
            // if any earlier step throws, the rows are left in the table.
            Database.ExecuteNonQuery(BaseConfigFactory.GetDBConnectString, CommandType.Text, "delete from TB_Npc where NpcName = 'example npc'");

            Console.WriteLine("ESM.SendMail: " + ESM.SendMail("someone@localhost", "T1 example", "<b>hello</b> from the Common example"));

            // The printed path is built here from the base directory, not read from the logging
            // configuration.
            Log4netStatic.GetILog.Info("Common example ran");
            Log4netStatic.GetBugger.Debug("Common example debug line");
            Console.WriteLine("Log4netStatic: wrote to " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"));

            // VerifyImage stores its code in the session, so it runs inside a request context
            // (last: once System.Web is in use, Mono reads configuration the web way).
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/GetImage.aspx", ""), new HttpResponse(new StringWriter()));
            // The session container has to be in place before VerifyImage is constructed, since
            // the next lines read Session["VerifyCode"] from it.
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            VerifyImage vi = new VerifyImage(4, false, 60, 17);
            // Printing vi.Text beside the session value lets the two be compared.
            Console.WriteLine("VerifyImage: " + vi.Text + " " + vi.Image.Width + "x" + vi.Image.Height + ", session VerifyCode=" + HttpContext.Current.Session["VerifyCode"]);
            // Clearing the current context keeps the fake request from reaching any code that runs
            // after this.
            HttpContext.Current = null;

        }
    }
}
