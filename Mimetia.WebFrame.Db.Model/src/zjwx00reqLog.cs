/*
 * Records one request for a user code with its reqCode and sendDate, shaped like zjwx00msgLog;
 * reqId starts at 0 and sendDate at DateTime.MinValue until set.
 */
using System;

namespace Mimetia.WebFrame.Db.Model
{
    /// <summary>
    /// zjwx00reqLog:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class zjwx00reqLog
    {
        public zjwx00reqLog()
        { }
        #region Model
        private int _reqid;
        private string _usercode;
        private string _reqcode;
        private DateTime _senddate;
        public int reqId
        {
            set { _reqid = value; }
            get { return _reqid; }
        }
        public string userCode
        {
            set { _usercode = value; }
            get { return _usercode; }
        }
        public string reqCode
        {
            set { _reqcode = value; }
            get { return _reqcode; }
        }
        public DateTime sendDate
        {
            set { _senddate = value; }
            get { return _senddate; }
        }
        #endregion Model
        /// <summary>
        /// Formats as reqCode, userCode, sendDate without reqId; for example reqCode "R1" and
        /// userCode "u9" give "R1, u9, " followed by sendDate in the current culture's default
        /// format.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}", reqCode, userCode, sendDate);
        }
    }
}
