using System;
using System.Web;

namespace Mimetia.AppFrame.Web.Service.Structs
{
    /// <summary>
    /// 功能URL实体
    /// </summary>
    [Serializable]
    public class SFuncUrl
    {
        /// <summary>
        /// 功能权限ID
        /// </summary>
        private int _funcId;
        /// <summary>
        /// 功能类型：W-网页链接 E-可执行程序 R->报表
        /// </summary>
        private char _type;
        /// <summary>
        /// url地址
        /// </summary>
        private string _url;
        /// <summary>
        /// 报表类型:数据仓库的：W-	OLAP报表，Z-ZBB表格报表（旧），R-润乾报表（IOSP），FINE-帆软报表（ISPI）   资金监管的: fineReport -帆软报表
        /// </summary>
        private string _reportType;

        /// <summary>
        /// 功能权限ID
        /// </summary>
        public int funcId
        {
            // This identifies the function permission the URL belongs to.
            get { return _funcId; }
            set { _funcId = value; }
        }

        /// <summary>
        /// 功能类型：W-网页链接 E-可执行程序 R->报表
        /// </summary>
        public char type
        {
            // The documented codes are W, E and R, but the setter does not enforce them.
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// url地址
        /// </summary>
        public string url
        {
            // The url is stored as given, with no normalisation or validation.
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 报表类型:数据仓库的：W-	OLAP报表，Z-ZBB表格报表（旧），R-润乾报表（IOSP），FINE-帆软报表（ISPI）   资金监管的: fineReport -帆软报表
        /// </summary>
        public string reportType
        {
            // This is a free-form string rather than a char, so multi-letter codes such as "FINE"
            // and "fineReport" both fit. Comparisons must match case exactly.
            get { return _reportType; }
            set { _reportType = value; }
        }

        
    }
}
