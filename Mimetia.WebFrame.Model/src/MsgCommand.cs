/*
 * Describes one configured message command and turns an incoming request into a response.
 * GetAllMsgCode loads the commands from JSON config files, keyed by MsgCode. A request's Process
 * sets Request on the matching command and calls Process here. Process builds a link or news
 * response according to MsgType, writes a MsgLog entry, and then Handler applies the branch and
 * user-type checks and may pass the response to a method loaded by reflection. Non-WeChat links go
 * through GetLoadServer, which keeps each user on the same server through the static _loginList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;

using Newtonsoft.Json;
using Mimetia.WebFrame.Util;
using Mimetia.WebFrame.DataQuery.IModel;
using Mimetia.WebFrame.Db.DAL;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// 消息命令定义类
    /// </summary>
    public class MsgCommand
    {
        // 请求的包体信息
        private RequestBase _request;
        // 额外数据
        private string _extraData;
        // 消息编码
        private string _msgCode;
        // 消息名称
        private string _name;
        // 消息类型
        private string _msgType;
        // 消息链接
        private string _url;
        //负载均衡服务器列表
        private string[] _loadServerUrl;
        //不允许登录的IP列表地址
        private string _loadDenyAddr;
        // 消息编号
        private string _itemId;
        // 消息列表
        private List<NewsItem> _articles;
        // 服务名称空间
        private string _assemblyName;
        // 服务DLL路径
        private string _dllFile;
        // 服务方法名称
        private string _method;
        // 分公司授权列表（机构编号头匹配就行）
        // 如果设置此参数，则表示此功能授权给列表内的分公司
        private string _permitBranchList;
        // 强制访问用户类型列表（如：【1,2,3,4,0（空）】）
        // 1：个险，2：银保，3：团险，4：电销，0：内勤（）
        // 如果设置此参数，则表示此功能授权给列表内的人员类型访问
        private string _userType;
        // 用户登录数据（独立负载均衡）
        public static Dictionary<string, UserLoginData> _loginList = new Dictionary<string,UserLoginData>();

        /// <summary>
        /// 构造函数
        /// </summary>
        internal MsgCommand()
        {
            // ExtraData starts empty rather than null, so GetWebEntranceUrl passes an empty string
            // to WebEntrance when no caller has set it.
            _extraData = string.Empty;
        }
        /// <summary>
        /// 消息编码
        /// </summary>
        public string MsgCode
        {
            get { return _msgCode; }
            set { _msgCode = value; }
        }
        /// <summary>
        /// 消息名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public string MsgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }
        /// <summary>
        /// 消息链接
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 负载均衡服务器列表
        /// </summary>
        public string[] LoadServerUrl
        {
            // Used by ReplaceServerUrl as the prefixes to look for in a target URL, and by
            // GetLoadServer as the servers it chooses among.
            get { return _loadServerUrl; }
            set { _loadServerUrl = value; }
        }

        /// <summary>
        /// 不允许登录的IP列表地址
        /// </summary>
        public string LoadDenyAddr
        {
            // Path of a text file that GetLoadServer reads, one denied server per line. While this
            // is null, GetWebEntranceUrl does no load balancing.
            get { return _loadDenyAddr; }
            set { _loadDenyAddr = value; }
        }

        /// <summary>
        /// 消息编号
        /// </summary>
        public string ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// 消息列表
        /// </summary>
        public List<NewsItem> Articles
        {
            // Process iterates this list for news commands, so a news command with no Articles
            // throws NullReferenceException there.
            get { return _articles; }
            set { _articles = value; }
        }
        /// <summary>
        /// 请求的包体信息
        /// </summary>
        public RequestBase Request
        {
            get
            {
                return _request;
            }
            set
            {
                _request = value;
            }
        }
        /// <summary>
        /// 额外数据
        /// </summary>
        public string ExtraData
        {
            get
            {
                return _extraData;
            }
            set
            {
                _extraData = value;
            }
        }
        /// <summary>
        /// 服务名称空间
        /// </summary>
        public string AssemblyName
        {
            get { return _assemblyName; }
            set { _assemblyName = value; }
        }
        /// <summary>
        /// 服务DLL路径
        /// </summary>
        public string DllFile
        {
            get { return _dllFile; }
            set { _dllFile = value; }
        }
        /// <summary>
        /// 服务方法名称
        /// </summary>
        public string Method
        {
            get { return _method; }
            set { _method = value; }
        }

        /// <summary>
        /// 分公司授权列表（机构编号头匹配就行）
        /// 如果设置此参数，则表示此功能授权给列表内的分公司
        /// </summary>
        public string PermitBranchList
        {
            get { return _permitBranchList; }
            set { _permitBranchList = value; }
        }

        /// <summary>
        /// 强制访问用户类型列表（如：【1,2,3,4,0】）
        /// 1：个险，2：银保，3：团险，4：电销，0：内勤
        /// 如果设置此参数，则表示此功能授权给列表内的人员类型访问
        /// </summary>
        public string UserType
        {
            get { return _userType; }
            set { _userType = value; }
        }

        /// <summary>
        /// 是否转发给朋友
        /// </summary>
        public bool Share
        {
            get;
            // Copied to IsShare on every view, agent and news response that Process builds.
            set;
        }

        /// <summary>
        /// 取得所有命令配置
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<string, MsgCommand> GetAllMsgCode()
        {
            // The config files are read again on each call, so every call returns fresh MsgCommand
            // objects. A Request set on one command does not carry over to the next request.
            Dictionary<string, MsgCommand> msgCodeList = new Dictionary<string, MsgCommand>();
            // Each path that Tools.GetFiles returns for the MsgCodeConfig setting must hold a JSON
            // array of commands.
            string[] files = Tools.GetFiles(Tools.GetAppSetting("MsgCodeConfig"));
            for (int i = 0; i < files.Length; i++)
            {
                string src = Tools.GetFileContent(files[i]);
                List<MsgCommand> list = JsonConvert.DeserializeObject<List<MsgCommand>>(src);
                foreach (MsgCommand item in list)
                {
                    // Dictionary.Add throws ArgumentException when two entries share a MsgCode,
                    // whether in one file or across files. A null MsgCode throws
                    // ArgumentNullException.
                    msgCodeList.Add(item.MsgCode, item);
                }
            }
            return msgCodeList;
        }

        /// <summary>
        /// 处理返回内容
        /// </summary>
        internal ResponseBase Process()
        {
            ResponseBase res;
            // The match is case-sensitive, so "View" falls to the default branch and throws.
            switch (MsgType)
            {
                case "view":
                    // 如果是连接
                    res = new ResponseViewMsg { Url = GetWebEntranceUrl(false, Url) };
                    res.IsShare = this.Share;
                    break;
                case "agent":
                    // 如果是agent连接
                    res = new ResponseViewMsg { Url = GetWebEntranceUrl(false, Url) };
                    res.IsShare = this.Share;
                    break;
                case "news":
                    // 如果是图文
                    ResponseNewsMsg msg = new ResponseNewsMsg { NewsItem = Articles };
                    foreach (NewsItem item in msg.NewsItem)
                    {
                        // ItemId is reassigned before each item's URL is built, so each link
                        // carries its own item's ItemId. For example, items 5 and 7 give links
                        // with 5 and 7, and the command keeps "7" afterwards.
                        this.ItemId = item.ItemId.ToString();
                        // transToWx is true here, so news links skip load balancing and always use
                        // WebEntranceRoot.
                        item.Url = GetWebEntranceUrl(true, item.Url);
                    }
                    res = msg;
                    res.IsShare = this.Share;
                    break;
                default:
                    throw new Exception(string.Format("未能识别的订阅码类型: {0}", MsgType));
            }
            // 记录日志
            MsgLog log = new MsgLog();
            // Request must already be set; GetWebEntranceUrl above also reads it.
            log.UserCode = _request.FromUserName;
            log.MsgCode = this.MsgCode;
            log.Name = this.Name;
            log.Save();
            // 调用处理方法
            res = this.Handler(res);
            return res;
        }
        /// <summary>
        /// 调用业务方法
        /// </summary>
        /// <param name="msg">响应消息</param>
        private ResponseBase Handler(ResponseBase msg)
        {
            // 返回结果
            ResponseBase rb = msg;
            // 检查支公司授权列表,本机构一定要返回正确的值，否则其它机构的用户也能看见本机构的内容
            if (!string.IsNullOrEmpty(this.PermitBranchList))
            {
                // Each check returns the same msg object when it passes and a new text message
                // when it fails. A different result means access was denied, and it is returned at
                // once.
                rb = CheckPermitBranch(msg);
                // 如果不相等，说明出问题
                if (!rb.Equals(msg)) return rb;
            }
            if (!string.IsNullOrEmpty(this.UserType))// 不等于空表示要授权
            {
                // Reached only after the branch check passed, so when both lists are set the user
                // must match both.
                rb = CheckPermitUserType(msg);
                // 如果不相等，说明出问题
                if (!rb.Equals(msg)) return rb;
            }
            if (string.IsNullOrEmpty(this.AssemblyName)
                || string.IsNullOrEmpty(this.DllFile)
                || string.IsNullOrEmpty(this.Method))
            {
                // 如果都没有定义，则不再继续处理
                return msg;
            }
            try
            {
                // DllFile is turned into a path by Tools.GetFileName. AssemblyName goes to
                // CreateInstance, so it must be a full type name in that assembly. If the type is
                // not found, CreateInstance returns null, and the GetType call below throws into
                // the catch.
                Assembly asm = Assembly.LoadFrom(Tools.GetFileName(DllFile));
                Mimetia.WebFrame.DataQuery.IModel.ResponseBase instance = (Mimetia.WebFrame.DataQuery.IModel.ResponseBase)asm.CreateInstance(this.AssemblyName);
                object o = instance.GetType().GetMethod(this.Method);
                if (o == null)
                    throw new Exception(string.Format("未找到方法：{0}", this.Method));
                // The method is called with this command and msg, and its result is cast to
                // ResponseBase. Any failure becomes a text message holding the exception text. An
                // exception thrown inside the method arrives wrapped in TargetInvocationException,
                // so the user sees the wrapper's message.
                return (ResponseBase)instance.GetType().GetMethod(this.Method).Invoke(instance, new object[] { this, msg });
            }
            catch (Exception ex)
            {
                // 业务处理出错
                return TextMsg(msg, ex.Message);
            }
        }
        /// <summary>
        /// 检查人员类型授权列表,本机构一定要返回正确的值，否则其它类型的用户也能看见本功能的内容,绝对要记得
        /// </summary>
        /// <param name="msg">响应</param>
        /// <returns></returns>
        private ResponseBase CheckPermitUserType(ResponseBase msg)
        {
            // The user record is looked up by the sender's code through
            // t1_users.GetModelByUserCode.
            string userCode = _request.FromUserName;
            var dalUser = new t1_users();
            // 取得用户编号
            var userInfo = dalUser.GetModelByUserCode(userCode);
            // Entries are split on ASCII ';' or full-width '；', with empty entries dropped. Commas
            // do not split, so "1,2" stays one entry.
            string[] userTypes = this.UserType.Split(new string[] { ";", "；" }, StringSplitOptions.RemoveEmptyEntries);
            // A value made only of separators, such as ";;", leaves no entries and grants access.
            if (userTypes.Length == 0) return msg;
            // 循环进行校检
            for (int i = 0; i < userTypes.Length; i++)
            {
                // This is a prefix match on the user's type. With UserType "1;2", users of type
                // "2" pass, and so do users of type "21".
                string curUserType = userTypes[i];
                // 找到就结束
                if (userInfo.UserType.StartsWith(curUserType)) return msg;
            }
            // 如果返回为真，则取消授权列表,本机构还是要返回正确的值
            return TextMsg(msg, string.Format("对不起，此功能目前仅限于部分人员类型使用:{0}【0-内勤，1-个险，2-银保，3-团险，4-电销】", UserType));
        }
        /// <summary>
        /// 检查支公司授权列表,本机构一定要返回正确的值，否则其它机构的用户也能看见本机构的内容,绝对要记得
        /// </summary>
        /// <param name="msg">响应</param>
        /// <returns></returns>
        private ResponseBase CheckPermitBranch(ResponseBase msg)
        {
            string userCode = _request.FromUserName;
            var dalUser = new t1_users();
            // 取得用户编号
            var userInfo = dalUser.GetModelByUserCode(userCode);
            // Split with the same rules as CheckPermitUserType.
            string[] branchs = this.PermitBranchList.Split(new string[] { ";", "；" }, StringSplitOptions.RemoveEmptyEntries);
            // A value made only of separators grants access.
            if (branchs.Length == 0) return msg;
            // 循环进行校检
            for (int i = 0; i < branchs.Length; i++)
            {
                // This is a prefix match on the branch number. The list "3201;3302" admits
                // BranchNo "320105" and rejects "3401".
                string curBranch = branchs[i];
                // 找到就结束
                if (userInfo.BranchNo.StartsWith(curBranch)) return msg;
            }
            // 如果返回为真，则取消授权列表,本机构还是要返回正确的值
            return TextMsg(msg, string.Format("对不起，此功能目前仅限于部分地区使用:{0}", PermitBranchList));
        }

        /// <summary>
        /// 文本返回
        /// </summary>
        /// <param name="msg">response message</param>
        /// <param name="content">content</param>
        /// <returns></returns>
        public static ResponseBase TextMsg(ResponseBase msg, string content)
        {
            // Builds a new text response that keeps CreateTime, FromUserName and ToUserName from
            // msg unchanged. It is used for every denial and every business error.
            return new ResponseTextMsg
            {
                Content = content,
                CreateTime = msg.CreateTime,
                FromUserName = msg.FromUserName,
                MsgType = "text",
                ToUserName = msg.ToUserName
            };
        }

        // 消息连接地址
        private string GetWebEntranceUrl(bool transToWx, string url)
        {
            // Packs the sender's code, name and phone, the target URL, ExtraData and the current
            // ItemId into a WebEntrance; GetUrl then builds the final link on serverUrl.
            WebEntrance webEntrance = new WebEntrance();
            webEntrance.UserData = new UserInfo();
            webEntrance.UserData.userCode = _request.FromUserName;
            webEntrance.UserData.name = _request.Fn;
            webEntrance.UserData.mobile = _request.Tel;
            webEntrance.TargetUrl = url;
            webEntrance.TransToWx = transToWx;
            webEntrance.ExtraData = _extraData;
            webEntrance.ItemId = this.ItemId;
            string serverUrl = Tools.GetAppSetting("WebEntranceRoot");
            //如果是转换到微信页面，则不需要进行负载均衡，这样，微信页面看见的内容是统一的
            if (!transToWx && this.LoadServerUrl != null && this.LoadDenyAddr != null)
            {
                // Load balancing requires both LoadServerUrl and LoadDenyAddr to be non-null. The
                // chosen server then replaces the matching prefix of the target URL.
                serverUrl = GetLoadServer();
                webEntrance.TargetUrl = ReplaceServerUrl(serverUrl, url);
            }
            return webEntrance.GetUrl(serverUrl);
        }
        private string ReplaceServerUrl(string serverUrl, string url)
        {
            string new_url = url;
            for (int i = 0; i < LoadServerUrl.Length; i++)
            {
                if (!url.StartsWith(LoadServerUrl[i]))
                    continue;
                new_url = string.Format("{0}{1}", serverUrl, url.Substring(LoadServerUrl[i].Length));
                break;
            }
            return new_url;
        }
        /// <summary>
        /// 返回可用的负载均衡地址
        /// </summary>
        /// <returns>可用地址，如果没有定义LoadServerUrl，则返回默认地址</returns>
        private string GetLoadServer()
        {
            // 返回值
            if (LoadServerUrl.Length == 0)
                return Tools.GetAppSetting("WebEntranceRoot");
            // 需要排除的地址列表
            List<string> denyIpList = new List<string>();
            // A missing deny file acts as an empty deny list.
            if (File.Exists(LoadDenyAddr))
            {
                // 如果指定了文件
                // 读取需要刷除的ip列表文件

                try
                {
                    // Reading stops at the first empty line or at end of file, so lines after a
                    // blank line are ignored. A read error keeps whatever lines were read before
                    // it.
                    using (StreamReader sr = new StreamReader(LoadDenyAddr, System.Text.Encoding.Default))
                    {
                        while (true)
                        {
                            string str = sr.ReadLine();
                            if (string.IsNullOrEmpty(str)) break;
                            denyIpList.Add(str.Replace("\n", ""));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // 文件问题，取缺省
                }
            }
            // 先过虑不可用的地址
            List<string> newServerUrl = new List<string>();
            // allowUrl keeps every configured server as a fallback.
            List<string> allowUrl = new List<string>();
            for (int i = 0; i < LoadServerUrl.Length; i++)
            {
                allowUrl.Add(LoadServerUrl[i]);
                // 完全匹配排除
                if (denyIpList.Contains(LoadServerUrl[i]))
                {
                    continue;
                }
                // 其它情况加到列表
                newServerUrl.Add(LoadServerUrl[i]);
            }
            // If every server is denied, all servers are used again rather than none.
            if (newServerUrl.Count == 0) newServerUrl = allowUrl;
            // With a single candidate, no session is stored in _loginList.
            if (newServerUrl.Count == 1)
            {
                // 如果有一个，则直接返回
                return newServerUrl[0];
            }
            // 如果有两个以上，则必须选择一个，同时，要保证把相同的用户编号访问到指定的服务器上，保持服务器
            // 加锁
            lock (typeof(MsgCommand))
            {
                // 当前时间
                DateTime now = DateTime.Now;
                // The lock on typeof(MsgCommand) serializes all access here to the static
                // _loginList, which every command shares.
                if (_loginList.ContainsKey(this._request.FromUserName))
                {
                    // 如果已经存在，则取出
                    UserLoginData userData = _loginList[this._request.FromUserName];
                    // 如果尚未过期，且该地址仍可用
                    if (userData.LoginTime.AddMinutes(int.Parse(Tools.GetAppSetting("UserLoginMaxMinutes", "10"))) >= now && newServerUrl.Contains(userData.LoginUrl))
                    {
                        // 更新登录时间
                        userData.LoginTime = now;
                        // Example with UserLoginMaxMinutes at 10: a user last seen at 10:00 who
                        // returns at 10:08 reuses the stored server, and LoginTime moves to 10:08.
                        // A return at 10:11, or one whose stored server is now denied, gets a new
                        // random server below. A non-numeric setting makes int.Parse throw.
                        Log.Debug("oldloginUrl", string.Format("{0}:{1}",userData.UserCode,userData.LoginUrl));
                        return userData.LoginUrl;
                    }
                    // 更新登录时间
                    userData.LoginTime = now;
                    // 随机选择一个有效的登录点
                    int i = Tools.GetRandom(0, newServerUrl.Count);
                    // The existing entry is updated in place, so later calls stick to the new
                    // server.
                    userData.LoginUrl = newServerUrl[i];
                    Log.Debug("timeoutLoginUrl", string.Format("{0}:{1}", userData.UserCode, userData.LoginUrl));
                    return newServerUrl[i];
                }
                // 随机选择一个可用点开始
                int index = Tools.GetRandom(0, newServerUrl.Count);
                // On this user's first visit, the random choice is recorded so that later calls
                // return the same server.
                UserLoginData login = new UserLoginData();
                login.UserCode = this._request.FromUserName;
                login.LoginTime = now;
                login.LoginUrl = newServerUrl[index];
                // Add cannot collide, because ContainsKey was checked under the same lock.
                _loginList.Add(this._request.FromUserName, login);
                Log.Debug("newLoginUrl", string.Format("{0}:{1}", login.UserCode,login.LoginUrl));
                return login.LoginUrl;
            }
        }
    }
}
