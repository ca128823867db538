/*
 * Carries one share record with the same item, user code, open id and creation-time shape as
 * tb_click_info, plus a shareType string whose values nothing here restricts.
 */
using System;
namespace Mimetia.WebFrame.Db.Model
{
	/// <summary>
	/// tb_share_info:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class tb_share_info
	{
		public tb_share_info()
		{}
		#region Model
		private int _shareid;
		private int _itemid;
		private string _usercode;
		private string _openid;
		private string _sharetype;
		/// <summary>
		/// Nullable, so an unset creation time reads as null; itemId, by contrast, is a plain int
		/// and reads 0 when never assigned.
		/// </summary>
		private DateTime? _createtime;
		public int shareId
		{
			set{ _shareid=value;}
			get{return _shareid;}
		}
		public int itemId
		{
			set{ _itemid=value;}
			get{return _itemid;}
		}
		public string userCode
		{
			set{ _usercode=value;}
			get{return _usercode;}
		}
		public string openId
		{
			set{ _openid=value;}
			get{return _openid;}
		}
		public string shareType
		{
			set{ _sharetype=value;}
			get{return _sharetype;}
		}
		public DateTime? createTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}
