/*
 * Sends HTML mail over SMTP using server, account and sender settings read from the XML file
 * /config/email.config. The static constructor loads that file once into emailinfo when the type
 * is first used, and SendMail reads only that cached copy. Serialiaze writes a new file but does
 * not refresh the cache, so saved settings take effect only after the type is loaded again, for
 * example in a new application domain.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Xml.Serialization;
namespace SeldaLio.T1.Common
{
    /// <summary>
    /// email相关的支持类
    /// </summary>
    public class ESM
    {
        static protected Component.EmailInfo emailinfo;
        
        static ESM() {
            emailinfo = GetConfig();
        }

        /// <summary>
        /// Any exception while reading or parsing the file is swallowed and null comes back; when
        /// that happens at type load, SendMail has no settings to read.
        /// </summary>
        public static Component.EmailInfo GetConfig() {
            try
            {
             return  Deserialize();
            }
            catch {
                return null;
            }
        }

        public static void Serialiaze(Component.EmailInfo __emailinfo)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Component.EmailInfo));
                // FileMode.Create replaces an existing file, and any error while writing is
                // ignored, so the caller gets no sign of failure.
                Stream s = new FileStream(Utils.GetMapPath("/config/email.config"), FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                serializer.Serialize(s, __emailinfo);
                s.Close();
            }
            catch
            { }
        }

        public static Component.EmailInfo Deserialize()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Component.EmailInfo));
            Stream s = new FileStream(Utils.GetMapPath("/config/email.config"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return (Component.EmailInfo)serializer.Deserialize(s);
        }

        public static bool SendMail(string toEmail, string title, string body)
        {
            SmtpClient smtpc = new SmtpClient();
            smtpc.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtpc.Host = emailinfo.Smtp;
            smtpc.Credentials = new System.Net.NetworkCredential(emailinfo.Username, emailinfo.Password);
            MailMessage msg = new MailMessage(emailinfo.Sysemail, toEmail);
            msg.Subject = title;
            msg.Body = body;
            msg.BodyEncoding = System.Text.Encoding.GetEncoding("GB2312");
            msg.IsBodyHtml = true;
            msg.Priority = MailPriority.High;
            try
            {
                smtpc.Send(msg);
                return true;
            }
            catch (Exception ex)
            {
                // Needs a current HttpContext. A short failure notice goes into the page response,
                // the error details go to the trace log, and false is returned.
                System.Diagnostics.Trace.TraceError("send fail: " + ex.ToString());
                System.Web.HttpContext.Current.Response.Write("send fail");
                return false;
            }
        }
    }
}
