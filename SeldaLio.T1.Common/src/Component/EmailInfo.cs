/*
 * Serializable holder for an SMTP host, login name, password and system sender address, all plain
 * settable strings.
 */
using System;

namespace SeldaLio.T1.Common.Component
{
	/// <summary>
	/// 邮件配置信息实体类（/config/email.config）
	/// </summary>
	[Serializable]
	public class EmailInfo
	{
		public EmailInfo()
		{}

		public string Smtp { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public string Sysemail { get; set; }
	}
}
