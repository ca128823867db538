/*
 * Carries one click record as a serializable object whose properties store and return their
 * private fields unchanged, starting from defaults because the constructor is empty.
 */
using System;
namespace Mimetia.WebFrame.Db.Model
{
	/// <summary>
	/// tb_click_info:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class tb_click_info
	{
		public tb_click_info()
		{}
		#region Model
		private int _clickid;
		private int _itemid;
		private string _usercode;
		private string _openid;
		/// <summary>
		/// Nullable, unlike the DateTime fields of t1_users and the log types, so a click with no
		/// recorded time keeps null rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _createtime;
		private string _fromopenid;
		public int clickId
		{
			set{ _clickid=value;}
			get{return _clickid;}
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
		public DateTime? createTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public string fromOpenId
		{
			set{ _fromopenid=value;}
			get{return _fromopenid;}
		}
		#endregion Model

	}
}
