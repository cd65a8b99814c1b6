/*
 * Gives lazily created access to two log4net loggers, named Logger and Bugger, that share one XML
 * configuration. The first read of either property loads Log4net.config from the application's
 * base directory and keeps watching it, so edits to the file are picked up while the process runs;
 * later reads return the cached logger.
 */
using System;
using System.Web;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace SeldaLio.T1.Common
{
    /// <summary>
    /// 表示 Log4netStatic 类。
    /// </summary>
	public class Log4netStatic
	{
        private static log4net.ILog logger;

        /// <summary>
        /// ILog对象
        /// </summary>
        public static log4net.ILog GetILog
        {
            get
            {
                if (logger == null)
                {
                    // 如果使用XML格式的配置文件，需要向主程序集或者调用程序集注册
                    log4net.Config.XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log4net.config")));
                    logger = log4net.LogManager.GetLogger("Logger");
                }

                return logger;
            }
        }

        private static log4net.ILog bugger;

        /// <summary>
        /// ILog对象
        /// </summary>
        public static log4net.ILog GetBugger
        {
            get
            {
                // Each property configures on its own, so when both are used the configuration
                // call runs twice against the same file.
                if (bugger == null)
                {
                    // 如果使用XML格式的配置文件，需要向主程序集或者调用程序集注册
                    log4net.Config.XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log4net.config")));
                    bugger = log4net.LogManager.GetLogger("Bugger");
                }

                return bugger;
            }
        }

	}
}
