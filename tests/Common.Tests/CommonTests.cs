/*
 * Checks the shared helpers of SeldaLio.T1.Common one by one: configuration values, mail sending
 * against a local SMTP sink, paging with CommonPageClass on the t1 database, the CJson writer,
 * Validator, Base64, drive information and log4net output. The paging tests insert their own NPC
 * rows through ADO.NET, taking the provider and connection string from the "T1" connection string
 * of the configuration file. They remove those rows by name afterwards, so each paging test reads
 * only the rows it made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SeldaLio.T1.Common;
using SeldaLio.T1.Common.Security;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeldaLio.T1.Common.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Two-property type for the CJson test, whose expected JSON lists Id before Name.
        /// </summary>
        public class Row
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void BaseConfigFactoryReadsTheSiteConfigFile()
        {
            Assert.Contains("Database=t1", BaseConfigFactory.GetDBConnectString);
            // The Adsclick connection string is expected to be empty text, not null.
            Assert.Equal("", BaseConfigFactory.GetDBConnectString_Adsclick);
        }

        [Fact]
        public void EsmSendsMailToTheConfiguredSmtpServer()
        {
            StringBuilder received = new StringBuilder();
            // Listens on loopback at the port a default SmtpClient reads from the configuration,
            // so that the mail ESM sends lands on this sink.
            TcpListener listener = new TcpListener(IPAddress.Loopback, new SmtpClient().Port);
            listener.Start();
            // The sink speaks just enough SMTP: a 220 greeting, 250 to each command, 354 to DATA,
            // and 221 to QUIT, after which it stops. Every line is recorded so that the envelope
            // and headers can be checked afterwards.
            Thread sink = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                    writer.WriteLine("220 sink");
                    bool data = false;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        received.AppendLine(line);
                        // In DATA mode, lines are message content, headers included, and are only
                        // recorded until a line holding a single dot ends the message. This is how
                        // the Subject line reaches received.
                        if (data) { if (line == ".") { data = false; writer.WriteLine("250 OK"); } continue; }
                        string cmd = line.ToUpperInvariant();
                        if (cmd.StartsWith("DATA")) { data = true; writer.WriteLine("354 go on"); }
                        else if (cmd.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 OK");
                    }
                }
            });
            sink.Start();
            bool sent = ESM.SendMail("player@localhost", "Welcome to T1", "<b>hi</b>");
            // The join waits at most ten seconds, so a mail that never arrives cannot hang the
            // run. Stopping the listener then frees the port.
            sink.Join(10000);
            listener.Stop();

            Assert.True(sent);
            // The sender t1@localhost is not passed to SendMail, so it must come from
            // configuration.
            Assert.Contains("MAIL FROM:<t1@localhost>", received.ToString());
            Assert.Contains("RCPT TO:<player@localhost>", received.ToString());
            Assert.Contains("Subject: Welcome to T1", received.ToString());
        }

        static DbProviderFactory Factory()
        {
            // The provider is chosen by the ProviderName of the "T1" connection string, so these
            // helpers name no database driver themselves.
            return DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["T1"].ProviderName);
        }

        static DbConnection OpenT1()
        {
            DbConnection conn = Factory().CreateConnection();
            conn.ConnectionString = ConfigurationManager.ConnectionStrings["T1"].ConnectionString;
            conn.Open();
            return conn;
        }

        /// <summary>A command of sql on conn with the parameter @name = name.</summary>
        static DbCommand NameCommand(DbConnection conn, string sql, string name)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = "@name";
            p.Value = name;
            cmd.Parameters.Add(p);
            return cmd;
        }

        /// <summary>
        /// All inserts share one connection, which last_insert_id needs because it reports the id
        /// made on that same connection. The ids come back in insertion order.
        /// </summary>
        static List<int> AddNpcs(string name, int count)
        {
            List<int> ids = new List<int>();
            using (DbConnection conn = OpenT1())
                for (int i = 0; i < count; i++)
                    ids.Add(Convert.ToInt32(NameCommand(conn, "insert into TB_Npc (NpcName) values (@name); select last_insert_id();", name).ExecuteScalar()));
            return ids;
        }

        static void DeleteNpcs(string name)
        {
            using (DbConnection conn = OpenT1())
                NameCommand(conn, "delete from TB_Npc where NpcName = @name", name).ExecuteNonQuery();
        }

        /// <summary>
        /// Pages the rows of one name two at a time, ordered by NpcId; five rows make three pages
        /// holding ids 0–1, 2–3 and 4. The pager is handed back so that tests can read its counts
        /// and current page after the read.
        /// </summary>
        static int[] Page(string name, int page, out CommonPageClass pager)
        {
            pager = new CommonPageClass("NpcId,NpcName", "from TB_Npc", "where NpcName = '" + name + "'", "order by NpcId", "NpcId");
            pager.m_Pagesize = 2;
            pager.m_CurrentPage = page;
            DataSet ds = pager.GetDataSetObject();
            List<int> ids = new List<int>();
            foreach (DataRow dr in ds.Tables[0].Rows)
                ids.Add(Convert.ToInt32(dr["NpcId"]));
            return ids.ToArray();
        }

        /// <summary>Adds five NPCs of a new name, runs test with the name and their ids in order, and deletes them.</summary>
        static void WithFiveNpcs(Action<string, List<int>> test)
        {
            // The random suffix keeps the where clause of Page from matching any other NPC.
            string name = "page" + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<int> ids = AddNpcs(name, 5);
            try { test(name, ids); }
            finally { DeleteNpcs(name); }
        }

        [Fact]
        public void CommonPageClassReadsTheFirstAndALaterPage()
        {
            WithFiveNpcs((name, ids) =>
            {
                CommonPageClass pager;
                Assert.Equal(new[] { ids[0], ids[1] }, Page(name, 1, out pager));
                Assert.Equal(5, pager.m_RecordCount);
                // Five rows at two per page give 5 / 2 rounded up, which is three pages.
                Assert.Equal(3, pager.m_PageCount);
                Assert.Equal(new[] { ids[2], ids[3] }, Page(name, 2, out pager));
            });
        }

        [Fact]
        public void CommonPageClassPastTheLastPageReadsTheLastPage()
        {
            WithFiveNpcs((name, ids) =>
            {
                CommonPageClass pager;
                // Page 9 is past the third and last page. The pager is expected to fall back to
                // page 3, which holds only the fifth row, and to report 3 as its current page.
                Assert.Equal(new[] { ids[4] }, Page(name, 9, out pager));
                Assert.Equal(3, pager.m_CurrentPage);
            });
        }

        [Fact]
        public void CJsonQuotesEachPropertyAndReplacesSingleQuotes()
        {
            ArrayList list = new ArrayList { new Row { Id = 1, Name = "it's" }, new Row { Id = 2, Name = null } };
            // Expected form: the list name as an unquoted key, and each property and value in
            // single quotes, so the number 1 becomes '1'. A single quote inside a value is turned
            // into a double quote, and a null becomes ''.
            Assert.Equal("{rows:[{'Id':'1','Name':'it\"s'},{'Id':'2','Name':''}]}", new CJson().ToJsonString<Row>("rows", list));
        }

        [Fact]
        public void ValidatorIsNumericStopsNearTheInt32Range()
        {
            Assert.True(Validator.IsNumeric("1999999999"));
            // Both values lie below Int32.MaxValue (2147483647), so the limit is pinned at
            // 1999999999 rather than at the Int32 bound itself.
            Assert.False(Validator.IsNumeric("2000000000"));
            // One non-numeric entry makes the whole array fail.
            Assert.False(Validator.IsNumericArray(new[] { "1", "x" }));
        }

        [Fact]
        public void Base64DecodesWhatItEncodes()
        {
            Assert.Equal("aGVsbG8=", Base64.Encode("hello"));
            Assert.Equal("hello", Base64.Decode("aGVsbG8="));
            // A null input gives an empty string rather than an exception.
            Assert.Equal("", Base64.Encode(null));
        }

        [Fact]
        public void ComputerInfoListsFixedDrivesInGigabytes()
        {
            DataTable dt = ComputerInfo.GetDriveInfo();
            Assert.NotEmpty(dt.Rows);
            // Needs at least one drive row, and sizes are expected to end with " G".
            Assert.EndsWith(" G", dt.Rows[0]["TotalSize"].ToString());
        }

        [Fact]
        public void Log4netStaticLogsThroughLog4netConfig()
        {
            string text = "logged " + Guid.NewGuid();
            Log4netStatic.GetILog.Info(text);
            // Opened with FileShare.ReadWrite so the file can be read while log4net still holds it
            // open for writing. The GUID in the text shows that the line came from this run.
            using (StreamReader r = new StreamReader(new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs/Logger.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains(text, r.ReadToEnd());
        }
    }
}
