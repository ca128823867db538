/*
 * Holds one user row in memory as a serializable set of get/set properties, each writing straight
 * through to its own private field with no checks or conversions. The empty constructor leaves
 * every field at its default: null for strings, 0 for ints and DateTime.MinValue for the date
 * fields. Nothing here ties one property to another, so whoever fills the object keeps related
 * values such as OpenDate and EndDate consistent.
 */
using System;
namespace Mimetia.WebFrame.Db.Model
{
	/// <summary>
	/// t1_users:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class t1_users
	{
		/// <summary>
		/// No initialisation happens here, so an object that is created and never filled reports 0
		/// for userId, relId and tryTimes rather than a missing value.
		/// </summary>
		public t1_users()
		{}
		#region Model
		private int _userid;
		private string _usercode;
		private string _name;
		private string _usertype;
		private string _status;
		private DateTime _opendate;
		private DateTime _enddate;
		private string _password;
		private int _relid;
		private string _email;
		private string _mobile;
		private string _connecttel;
		private string _certid;
		private string _sex;
		/// <summary>
		/// The date fields are non-nullable DateTime, so an unset ActivateTime or LockToTime reads
		/// as DateTime.MinValue, not null, and a "not set" test has to compare against that value.
		/// </summary>
		private DateTime _activatetime;
		private DateTime _locktotime;
		private string _branchno;
		private DateTime _updatetime;
		private int _trytimes;
		public int userId
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string UserCode
		{
			set{ _usercode=value;}
			get{return _usercode;}
		}
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// F公共，I内部
		/// </summary>
		public string UserType
		{
			set{ _usertype=value;}
			get{return _usertype;}
		}
		public string Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		public DateTime OpenDate
		{
			set{ _opendate=value;}
			get{return _opendate;}
		}
		public DateTime EndDate
		{
			set{ _enddate=value;}
			get{return _enddate;}
		}
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		public int relId
		{
			set{ _relid=value;}
			get{return _relid;}
		}
		public string EMail
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string Mobile
		{
			set{ _mobile=value;}
			get{return _mobile;}
		}
		public string ConnectTel
		{
			set{ _connecttel=value;}
			get{return _connecttel;}
		}
		public string CertId
		{
			set{ _certid=value;}
			get{return _certid;}
		}
		public string Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		public DateTime ActivateTime
		{
			set{ _activatetime=value;}
			get{return _activatetime;}
		}
		public DateTime LockToTime
		{
			set{ _locktotime=value;}
			get{return _locktotime;}
		}
		public string BranchNo
		{
			set{ _branchno=value;}
			get{return _branchno;}
		}
		public DateTime UpdateTime
		{
			set{ _updatetime=value;}
			get{return _updatetime;}
		}
		/// <summary>
		/// tryTimes is a plain int with no bound here; nothing in this type increments, caps or
		/// resets it.
		/// </summary>
		public int tryTimes
		{
			set{ _trytimes=value;}
			get{return _trytimes;}
		}
		#endregion Model

	}
}
