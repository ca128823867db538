/*
 * Holds one verification code record: the code, the mobile and user code it belongs to, when it
 * was created and when it stops being valid, plus a status, a try counter and serialNo. Properties
 * pass values straight to private fields, and the empty constructor leaves CreateTime and
 * ExpireTime at DateTime.MinValue, so a fresh object already lies in the past when compared with
 * the current time. No member here compares the times or reads the status.
 */
using System;

namespace Mimetia.WebFrame.Db.Model
{
    /// <summary>
    /// zjwx00verifyCode:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class zjwx00verifyCode
    {
        public zjwx00verifyCode()
        { }
        #region Model
        private int _verifyid;
        private string _usercode;
        private string _mobile;
        private string _verifycode;
        private DateTime _createtime;
        private DateTime _expiretime;
        private string _status;
        /// <summary>
        /// TryTimes is nullable, unlike tryTimes on t1_users, so a record whose counter was never
        /// set holds null; in C# adding 1 to a null int? still yields null, so the counter has to
        /// be given a starting value before it is incremented.
        /// </summary>
        private int? _trytimes;
        private string _serialno;
        /// <summary>
        /// 校验码内部序列号
        /// </summary>
        public int VerifyId
        {
            set { _verifyid = value; }
            get { return _verifyid; }
        }
        /// <summary>
        /// 用户号，根据手机号在用户表中查询反写
        /// </summary>
        public string UserCode
        {
            set { _usercode = value; }
            get { return _usercode; }
        }
        /// <summary>
        /// 校验码通知手机号
        /// </summary>
        public string Mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        /// <summary>
        /// 校验码
        /// </summary>
        public string VerifyCode
        {
            set { _verifycode = value; }
            get { return _verifycode; }
        }
        /// <summary>
        /// 校验码生成时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 校验码失效时间
        /// </summary>
        public DateTime ExpireTime
        {
            set { _expiretime = value; }
            get { return _expiretime; }
        }
        /// <summary>
        /// 校验码状态， 新生成N ... 
        /// </summary>
        public string Status
        {
            set { _status = value; }
            get { return _status; }
        }
        /// <summary>
        /// 校验码尝试次数， n
        /// </summary>
        public int? TryTimes
        {
            set { _trytimes = value; }
            get { return _trytimes; }
        }
        public string serialNo
        {
            set { _serialno = value; }
            get { return _serialno; }
        }
        #endregion Model

    }
}
