/*
 * Groups the sender, recipient, subject, body, code and result fields of one email as settable
 * properties with no logic.
 */
using System;

namespace RalbeRen.Models
{
	public class EmailEntity
	{
		public string FromEmail { get; set; }
		public string responseMessage { get; set; }
		public int EmailIdOut { get; set; }
		public string ErrorLog { get; set; }
		public string Application { get; set; }
		/// <summary>
		/// Failed and Delivered are plain ints that start at 0 until assigned.
		/// </summary>
		public int Failed { get; set; }
		public int Delivered { get; set; }
		public string ToReceipent { get; set; }
		public string Body { get; set; }
		public string Subject { get; set; }
		public string Code { get; set; }
		public string Guid { get; set; }
		public string PersonName { get; set; }
		public string screenType { get; set; }
	}
}
