/*
 * Holds an access token, a ticket string and an app id together with the time they were last
 * written; the properties pass values through to private fields, and update_time reads
 * DateTime.MinValue until it is set.
 */
using System;
namespace Mimetia.WebFrame.Db.Model
{
	/// <summary>
	/// tb_wx_token:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class tb_wx_token
	{
		public tb_wx_token()
		{}
		#region Model
		private string _access_token;
		private string _js_ticket;
		private DateTime _update_time;
		private string _app_id;
		public string access_token
		{
			set{ _access_token=value;}
			get{return _access_token;}
		}
		public string js_ticket
		{
			set{ _js_ticket=value;}
			get{return _js_ticket;}
		}
		public DateTime update_time
		{
			set{ _update_time=value;}
			get{return _update_time;}
		}
		public string app_id
		{
			set{ _app_id=value;}
			get{return _app_id;}
		}
		#endregion Model

	}
}
