/*
 * Records one message send: a user code, a msgCode and a sendDate, keyed by msgId, all at their
 * defaults until assigned.
 */
using System;
namespace Mimetia.WebFrame.Db.Model
{
	/// <summary>
	/// zjwx00msgLog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class zjwx00msgLog
	{
		public zjwx00msgLog()
		{}
		#region Model
		private int _msgid;
		private string _usercode;
		private string _msgcode;
		private DateTime _senddate;
		public int msgId
		{
			set{ _msgid=value;}
			get{return _msgid;}
		}
		public string userCode
		{
			set{ _usercode=value;}
			get{return _usercode;}
		}
		public string msgCode
		{
			set{ _msgcode=value;}
			get{return _msgcode;}
		}
		public DateTime sendDate
		{
			set{ _senddate=value;}
			get{return _senddate;}
		}
		#endregion Model
		/// <summary>
		/// Joins msgCode, userCode and sendDate with ", " and leaves msgId out; string.Format turns
		/// a null code into an empty string, so an unfilled log gives ", , " followed by
		/// DateTime.MinValue in the current culture's format.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}", msgCode, userCode, sendDate);
		}
	}
}
