/*
 * Loads a user's menu tree and function URLs through DAppTree and answers lookups on them. It also
 * builds an HTML navigation menu and parameter tables from XML that the service returns. The
 * lookup methods filter the arrays held in AppTrees and FuncUrlTrees, so those must be set first,
 * for example from the out arrays of GetMenuTree or GetAllNode. Most service failures are recorded
 * in the MyError passed in rather than thrown. The navigation builder writes into menuStr and
 * shared scratch fields, so its calls on one instance must not overlap.
 */
using Mimetia.AppFrame.Web.Service.Data;
using Mimetia.AppFrame.Web.Service.Interface;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Xml;

namespace Mimetia.AppFrame.Web.Control
{
    public class CAppTree
    {

        /// <summary>
        /// Node list read by every node lookup below; while it is null those lookups throw
        /// ArgumentNullException from Where.
        /// </summary>
        private SAppTree[] _AppTrees;

        public SAppTree[] AppTrees
        {
            get { return _AppTrees; }
            set { _AppTrees = value; }
        }

        /// <summary>
        /// Function URL list read by GetFuncUrl and GetFuncUrlByUrl; it holds only nodes that had a
        /// URL, so it can be shorter than AppTrees.
        /// </summary>
        private SFuncUrl[] _funcUrlTrees;

        public SFuncUrl[] FuncUrlTrees
        {
            get { return _funcUrlTrees; }
            set { _funcUrlTrees = value; }
        }


        /// <summary>
        /// 功能点地址
        /// </summary>
        public SFuncUrl GetFuncUrl(char type, int id)
        {

            // Returns the first match in array order; if the same type and id pair appears more
            // than once, the later entries are ignored.
            SFuncUrl[] result = _funcUrlTrees.Where(p => p.funcId == id && p.type == type).ToArray();
            if (result.Length > 0)
            {
                return result[0];
            }
            else
            {
                // No match gives the default value of SFuncUrl rather than an error.
                return default(SFuncUrl);
            }
        }

        /// <summary>
        /// 功能点地址
        /// </summary>
        public SFuncUrl GetFuncUrlByUrl(string url)
        {
            // Prefix match ignoring case: url "/App/Report.aspx?x=1" matches an entry
            // "/app/report.aspx" because the lowered entry is found at index 0. When several
            // entries are prefixes, the first one in the array wins, not the longest.
            SFuncUrl[] result = _funcUrlTrees.Where(p => url.ToLower().IndexOf(p.url.ToLower()) == 0).ToArray();
            if (result.Length > 0)
            {
                return result[0];
            }
            else
            {
                return default(SFuncUrl);
            }
        }

        /// <summary>
        /// 菜单类型转化
        /// </summary>
        private char GetMenuType(MenuItemType menuItem)
        {
            // Anything other than FuncItem, MenuItem or PlateItem maps to '1', so such nodes never match
            // lookups by 'F', 'M' or 'P'.
            if (menuItem.Equals(MenuItemType.FuncItem))
                return 'F';
            else if (menuItem.Equals(MenuItemType.MenuItem))
                return 'M';
            else if (menuItem.Equals(MenuItemType.PlateItem))
                return 'P';
            else
                return '1';
        }

        /// <summary>
        /// 获取用户某个操作菜单权限的菜单树
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="userCert"></param>
        public void GetMenuTree(int appId, string userCert, out SAppTree[] appTrees, out SFuncUrl[] funUrls, MyError myerr)
        {
            DAppTree dAppTree = new DAppTree();
            // Both outputs start as null and stay null when the service returns nothing usable, so
            // callers must check each array.
            appTrees = null;
            funUrls = null;
            try
            {
                UserMenuResult result = dAppTree.GetAppTree(appId, userCert, myerr);

                ArrayList appTreeList = new ArrayList();
                ArrayList funUrlList = new ArrayList();
                // A null result stops here with both outputs still null.
                if (result == null)
                {
                    myerr.AddError("获取用户菜单数据失败:GetUserMenuList返回对象为空");
                    return;
                }

                // Any ResultType other than Normal is reported with the service message and debug
                // text, not thrown.
                if (result.ResultType.Equals(ServiceResultType.Normal))
                {
                    UserMenuData data = result.UserMenuData;
                    MenuItem[] menu = data.MenuList;
                    // An empty or missing MenuList is recorded as an error meaning no menu is
                    // available for this user in this application.
                    if (result.UserMenuData.MenuList != null && result.UserMenuData.MenuList.Length > 0)
                    {

                        IEnumerable<MenuItem> e = menu;
                        foreach (MenuItem item in e)
                        {

                            // Each menu item becomes one tree node; only items with a URL also get
                            // a function entry, so funUrls is indexed independently of appTrees.
                            SAppTree treenode = new SAppTree();
                            SFuncUrl funcUrl = new SFuncUrl();
                            treenode.id = item.MenuId;
                            treenode.name = item.MenuName;
                            treenode.type = GetMenuType(item.MenuType);
                            treenode.upId = item.SuperMenuId;
                            if (item.Url == null) //如果没有url则补充为N字符
                            {
                                treenode.url = 'N';
                            }
                            else
                            {
                                // The function entry reuses the node id and converted type, so
                                // GetFuncUrl(type, id) finds it with the same pair that identifies
                                // the node.
                                funcUrl.funcId = item.MenuId;
                                funcUrl.type = GetMenuType(item.MenuType);
                                funcUrl.url = item.Url;
                                funcUrl.reportType = item.FuncType;
                                treenode.url = 'Y';
                                funUrlList.Add(funcUrl);
                            }
                            appTreeList.Add(treenode);
                        }

                        //数组之间赋值
                        if (appTreeList.Count > 0)
                        {
                            // Copies the untyped lists into typed arrays; the casts hold because
                            // only values of these types were added above.
                            appTrees = new SAppTree[appTreeList.Count];
                            for (int i = 0; i < appTreeList.Count; i++)
                            {
                                appTrees[i] = (SAppTree)appTreeList[i];
                            }
                        }
                        // funUrls stays null when no item had a URL, even if appTrees was filled.
                        if (funUrlList.Count > 0)
                        {
                            funUrls = new SFuncUrl[funUrlList.Count];
                            for (int i = 0; i < funUrlList.Count; i++)
                            {
                                funUrls[i] = (SFuncUrl)funUrlList[i];
                            }
                        }
                    }
                    else
                    {
                        myerr.AddError("在此应用中，您无法获取功能菜单，WCF服务GetUserMenuList返回列表为null,可能没有权限");
                    }
                }
                else
                {
                    myerr.AddError("获取用户列表调用WCF服务GetUserMenuList返回类型：" + result.ResultType.ToString() + "信息：" + result.Message);
                    myerr.AddDugError(result.DebugMessage);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a null UserMenuData, is recorded with its stack
                // trace instead of propagating.
                myerr.AddError("获取功能菜单出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
            }
        }

        /// <summary>
        /// Same conversion as GetMenuTree, but from SMenuFun records whose type is already a
        /// letter, with no error collector: exceptions from the service or the loop propagate to
        /// the caller, and reportType is never filled.
        /// </summary>
        public void GetAllNode(int appId, string userCert, out SAppTree[] appTrees, out SFuncUrl[] funUrls)
        {
            IAppTree dAppTree = new DAppTree();
            IEnumerable<SMenuFun> result = dAppTree.GetAllNode(appId, userCert);
            IEnumerator<SMenuFun> enumerator = result.GetEnumerator();
            ArrayList appTreeList = new ArrayList();
            ArrayList funcList = new ArrayList();

            appTrees = null;
            funUrls = null;
            while (enumerator.MoveNext())
            {
                SMenuFun thedata = enumerator.Current;
                SAppTree treenode = new SAppTree();
                SFuncUrl funcUrl = new SFuncUrl();

                treenode.id = thedata.id;
                treenode.name = thedata.name;
                treenode.type = thedata.type;
                treenode.upId = thedata.upId;
                // An empty url means no function entry; because Equals is called on url, a null
                // url raises NullReferenceException here.
                if (!thedata.url.Equals(""))
                {
                    funcUrl.funcId = thedata.id;
                    funcUrl.type = thedata.type;
                    funcUrl.url = thedata.url;
                    treenode.url = 'Y';
                    funcList.Add(funcUrl);
                }
                else
                    treenode.url = 'N';
                appTreeList.Add(treenode);
            }
            //数组之间赋值
            if (appTreeList.Count > 0)
            {
                appTrees = new SAppTree[appTreeList.Count];
                for (int i = 0; i < appTreeList.Count; i++)
                {
                    appTrees[i] = (SAppTree)appTreeList[i];
                }
            }
            if (funcList.Count > 0)
            {
                funUrls = new SFuncUrl[funcList.Count];
                for (int i = 0; i < funcList.Count; i++)
                {
                    funUrls[i] = (SFuncUrl)funcList[i];
                }
            }
        }


        /// <summary>
        /// 父节点ID数据
        /// </summary>
        public IEnumerable<SAppTree> GetNodeByUpId(int id)
        {
            // Where is deferred: the array reference is captured now, but the filter runs each
            // time the result is enumerated. Object.Equals boxes both values and compares them
            // with the boxed type's Equals.
            return _AppTrees.Where(p => Object.Equals(p.upId, id));
        }

        /// <summary>
        /// 根据类型获取节点数据
        /// </summary>
        public IEnumerable<SAppTree> GetNodeByType(char type)
        {
            // All nodes with this type letter ('F', 'M' or 'P' as produced by GetMenuType), in
            // array order.
            return _AppTrees.Where(p => Object.Equals(p.type, type));
        }

        /// <summary>
        /// 根据类型和节点ID获取
        /// </summary>
        public SAppTree GetNodeByTypeAndId(char type, int id)
        {
            // The type letter is part of the key, so an 'M' node and an 'F' node with the same id
            // stay distinct; the first match in array order wins.
            SAppTree[] result = _AppTrees.Where(p => p.id == id && p.type == type).ToArray();
            if (result.Length > 0)
            {
                return result[0];
            }
            else
            {
                return default(SAppTree);
            }
        }

        /// <summary>
        /// 根据类型和父节点ID获取
        /// </summary>
        public IEnumerable<SAppTree> GetNodeByTypeAndIds(char type, int upid)
        {
            // Children of one parent limited to one type, e.g. GetNodeByTypeAndIds('F', 5) gives
            // the function nodes whose upId is 5.
            return _AppTrees.Where(p => Object.Equals(p.type, type) && Object.Equals(p.upId, upid));
        }

        /// <summary>
        /// 根据类型和节点ID获取节点名称
        /// </summary>
        public string getNodeName(char type, int id)
        {
            // A missing node yields null instead of throwing.
            SAppTree entity = GetNodeByTypeAndId(type, id);
            if (entity != null) return entity.name;
            return null;


        }

        /// <summary>
        /// 以节点获取平台节点
        /// </summary>
        private char getUpType(char type)
        {
            // Maps a node type to its expected parent type: 'F' to 'M' and 'M' to 'P'; 'P' and any
            // other letter fall through to 'P'.
            switch (type)
            {
                case 'F':
                    return 'M';
                case 'M':
                    return 'P';

            }
            return 'P';
        }

        /// <summary>
        /// Follows at most two parent links to find the plate ('P') above a node and returns its id
        /// as a string. Example: 'F' node 12 with upId 5 looks up 'M' node 5; if that node has upId
        /// 2 and 'P' node 2 exists, "2" is returned. A 'P' type returns its own id without checking
        /// that the node exists, and a broken chain returns null.
        /// </summary>
        public string GetPlateId(char type, int id)
        {
            if (type.Equals('P'))
                return id.ToString();
            else
            {
                SAppTree entity = GetNodeByTypeAndId(type, id);
                if (entity != null)
                {
                    char upType = getUpType(type);
                    // The parent is looked up by the expected parent type as well as upId, so a
                    // parent stored under another type is not found.
                    SAppTree entity1 = GetNodeByTypeAndId(upType, entity.upId);
                    if (entity1 != null)
                    {
                        // Reached directly when starting from an 'M' node, whose parent type is
                        // 'P'.
                        if (entity1.type.Equals('P'))
                        {
                            return entity1.id.ToString();
                        }
                        else
                        {
                            upType = getUpType(entity1.type);
                            SAppTree entity2 = GetNodeByTypeAndId(upType, entity1.upId);
                            // Only two levels are followed; a plate three links up is not reached
                            // and the method returns null.
                            if (entity2 != null && entity2.type.Equals('P'))
                            {
                                return entity2.id.ToString();
                            }
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 应用列表用户的应用ID数组
        /// </summary>
        /// <param name="appId">应用编码</param>
        /// <param name="userCerts">用户SSCert</param>
        public void GetAppList(out SAppTree[] appLists, int appId, string userCerts, MyError myerr)
        {
            // appLists stays null on any error; on success it has one entry per app, holding only
            // id and name.
            appLists = null;
            try
            {
                DAppTree dAppTree = new DAppTree();
                UserAppListResult appList = dAppTree.GetAppList(appId, userCerts);

                if (appList == null)
                {
                    myerr.AddError("获取用户应用列表出错，调用WCF服务zjaf_GetUserAppList返回NULL");
                    return;
                }
                else if (appList.ResultType.Equals(ServiceResultType.Normal))
                {
                    // A null UserAppListData or AppList raises an exception that is handled by the
                    // catch below.
                    UserAppData[] apps = appList.UserAppListData.AppList;
                    // k always equals i, so the entries keep the order the service returned.
                    int k = 0;
                    appLists = new SAppTree[apps.Length];
                    for (int i = 0; i < apps.Length; i++)
                    {
                        SAppTree entity = new SAppTree();
                        entity.id = apps[i].AppId;
                        entity.name = apps[i].AppName;
                        appLists[k] = entity;
                        k++;
                    }
                }
                else
                {
                    myerr.AddError("获取用户列表调用WCF服务zjaf_GetUserAppList返回类型：" + appList.ResultType.ToString() + "信息：" + appList.Message);
                    myerr.AddDugError(appList.DebugMessage);
                }
            }
            catch (Exception ex)
            {
                myerr.AddError("调用WCF服务zjaf_GetUserAppList()方法出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
            }
        }

        /// <summary>
        /// 根据应用编码，功能编码及菜单类型获取功能点URL
        /// </summary>
        /// <param name="appId"> 应用编码</param>
        /// <param name="funcId">功能编码</param>
        /// <param name="userCerts">用户SSCert</param>
        /// <param name="funcType">菜单类型</param>
        /// <returns>功能点URL s_funcUrl</returns>
        public SFuncUrl GetUrl(int appId, int funcId, string userCert, string funcType, MyError myerr)
        {
            try
            {
                IAppTree dAppTree = new DAppTree();
                // Builds one function URL from the reply for this function. Null parts of the
                // reply are checked before ResultType, so a partly null reply is reported as NULL.
                // Every failure records an error in myerr and returns null.
                UserMenuResult menulist = dAppTree.GetFuncUrl(appId, funcId, userCert, funcType);
                if (menulist == null || menulist.UserMenuData == null || menulist.UserMenuData.MenuList == null)
                {
                    myerr.AddError("获取功能点URL出错，调用WCF服务zjaf_GetFuncUrl返回NULL");
                    return null;
                }
                else if (menulist.ResultType.Equals(ServiceResultType.Normal))
                {

                    if (menulist.UserMenuData.MenuList.Length > 0)
                    {
                        // Only the first menu item is used; any further items are ignored.
                        MenuItem item = menulist.UserMenuData.MenuList[0];
                        return new SFuncUrl
                        {
                            funcId = item.MenuId,
                            type = GetMenuType(item.MenuType),
                            url = item.Url,
                            reportType = item.FuncType
                        };


                    }
                    else
                    {
                        myerr.AddError("无功能点URL，调用WCF服务zjaf_GetFuncUrl返回NULL");
                        return null;
                    }
                }
                else
                {
                    myerr.AddError("获取功能点URL,调用WCF服务zjaf_GetFuncUrl返回类型" + menulist.ResultType.ToString() + "信息：" + menulist.Message);
                    myerr.AddDugError(menulist.DebugMessage);
                    return null;
                }
            }
            catch (Exception ex)
            {
                myerr.AddError("调用WCF服务zjaf_GetUserAppList()方法出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Returns the application's name, or an empty string when the result is null, not Normal,
        /// or the call throws; exceptions here are swallowed and no error is recorded anywhere.
        /// </summary>
        public string GetAppName(string appId)
        {
            string appName = "";
            try
            {
                DAppTree dAppTree = new DAppTree();
                ServiceResult appNameResult = dAppTree.GetAppName(appId);

                if (appNameResult != null && appNameResult.ResultType.Equals(ServiceResultType.Normal))
                {
                    appName = appNameResult.AnyOtherData.Data.ToString();
                }
                if (appName == null) appName = "";
                return appName;
            }
            catch (Exception)
            {
                return appName;
            }
        }

        /// <summary>
        /// 根据功能编码获取功能转入参数键值队列
        /// </summary>
        /// <param name="funcId"></param>
        /// <param name="userId"></param>
        /// <param name="logincert"></param>
        /// <returns></returns>
        public Hashtable GetParaList(int funcId, int userId, string logincert, MyError myerr)
        {
            try
            {

                IAppTree dAppTree = new DAppTree();
                // Gets a function's input parameters as XML split across OutList, joins the pieces
                // and parses them into a Hashtable mapping each code to its value. The ordered
                // list of codes is added under the extra key _ZJFRAMEPARACODE, so one table gives
                // both lookup by code and the original order.
                ServiceResult result = dAppTree.GetParaList(funcId, userId, logincert);

                if (result != null && result.ResultType.Equals(ServiceResultType.Normal) && result.OutList != null && result.OutList.Length > 0)
                {
                    //转换成List
                    List<string> paraList = result.OutList.ToList<string>();
                    string paraStr = "";
                    // Pieces are concatenated in array order with no separator; only the joined
                    // text is parsed as XML.
                    foreach (string s in paraList)
                    {
                        paraStr += s;
                    }

                    //解析Xml
                    XmlDocument xmldoc = new XmlDocument();
                    // Stops the parser from resolving external resources such as DTDs or external
                    // entities while loading.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(paraStr);
                    Hashtable paraTable = new Hashtable();
                    ArrayList paraCode = new ArrayList();
                    readParaXml(xmldoc.DocumentElement, paraTable, paraCode);
                    // XML with no para nodes returns null, and the collected code list is
                    // discarded.
                    if (paraTable.Count > 0)
                    {
                        paraTable.Add("_ZJFRAMEPARACODE", paraCode);
                        return paraTable;
                    }
                    return null;
                }
                else
                {
                    // A Normal result with an empty OutList returns null without recording an
                    // error.
                    if (result == null || !result.ResultType.Equals(ServiceResultType.Normal))
                        myerr.AddError("获取功能参数出错，调用WCF服务zjaf_GetFuncParaList返回：" + (result == null ? "NULL" : result.Message));
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Malformed XML, a childless para with no value attribute, a para with no code, or
                // a repeated code (Hashtable.Add throws on duplicate keys) all end here with null.
                myerr.AddError("获取功能参数出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
                return null;
            }

        }


        /// <summary>
        /// Expects a root element whose children are para elements. Each para appends its code to
        /// paraCode in document order and adds a table entry: the value attribute when it has no
        /// children, otherwise its inner XML wrapped in &lt;root&gt;…&lt;/root&gt; so the nested
        /// content can be parsed again as one document. Example: &lt;root&gt;&lt;para code="a"
        /// value="1"/&gt;&lt;para code="b"&gt;&lt;x/&gt;&lt;/para&gt;&lt;/root&gt; gives a→"1",
        /// b→"&lt;root&gt;&lt;x /&gt;&lt;/root&gt;" and codes [a, b].
        /// </summary>
        private void readParaXml(XmlNode xn, Hashtable paraList, ArrayList paraCode)
        {

            if (xn.Name.Equals("para"))
            {

                //存储转入参数的表情
                paraCode.Add(xn.Attributes["code"].Value);

                if (!xn.HasChildNodes)
                {
                    paraList.Add(xn.Attributes["code"].Value, xn.Attributes["value"].Value);
                }
                else
                {
                    paraList.Add(xn.Attributes["code"].Value, "<root>" + xn.InnerXml + "</root>");
                }
                // Siblings are walked by recursion, so the first sibling that is not a para, such
                // as a comment node, ends the scan.
                if (xn.NextSibling != null)
                    readParaXml(xn.NextSibling, paraList, paraCode);
            }
            else if (xn.Name.Equals("root") && xn.HasChildNodes)
            {
                // Only an element named root is descended into; any other document element yields
                // an empty table.
                readParaXml(xn.FirstChild, paraList, paraCode);
            }

        }

        //根据页面路径获取文件
        public SFuncUrl GetUrl(int appId, string filePath, string userCert, MyError myerr)
        {
            try
            {
                IAppTree dAppTree = new DAppTree();
                // Same handling as the funcId overload, except that the service finds the function
                // by page path.
                UserMenuResult menulist = dAppTree.GetFuncUrl(appId, filePath, userCert);
                if (menulist == null || menulist.UserMenuData == null || menulist.UserMenuData.MenuList == null)
                {
                    myerr.AddError("获取功能点URL出错，调用WCF服务zjaf_GetFuncUrl返回NULL");
                    return null;
                }
                else if (menulist.ResultType.Equals(ServiceResultType.Normal))
                {

                    if (menulist.UserMenuData.MenuList.Length > 0)
                    {
                        MenuItem item = menulist.UserMenuData.MenuList[0];
                        return new SFuncUrl
                        {
                            funcId = item.MenuId,
                            type = GetMenuType(item.MenuType),
                            url = item.Url,
                            reportType = item.FuncType
                        };


                    }
                    else
                    {
                        myerr.AddError("无功能点URL，调用WCF服务zjaf_GetFuncUrl返回NULL");
                        return null;
                    }
                }
                else
                {
                    myerr.AddError("获取功能点URL,调用WCF服务zjaf_GetFuncUrl返回类型" + menulist.ResultType.ToString() + "信息：" + menulist.Message);
                    myerr.AddDugError(menulist.DebugMessage);
                    return null;
                }
            }
            catch (Exception ex)
            {
                myerr.AddError("调用WCF服务zjaf_GetUserAppList()方法出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
                return null;
            }
        }


        private ArrayList _moduleList;
        /// <summary>
        /// Holds the HTML built by the XML GetMenuTree overload; each successful call rebuilds it
        /// from scratch.
        /// </summary>
        private string _menuStr;
        /// <summary>
        /// These fields are scratch state that readMenuXml overwrites for each node, so one instance
        /// must not build two menus at the same time.
        /// </summary>
        private string id = "";
        private string name = "";
        private string url = "";
        private string appid = "";

        public ArrayList moduleList
        {
            get { return _moduleList; }
            set { _moduleList = value; }
        }

        public string menuStr
        {
            get { return _menuStr; }
            set { _menuStr = value; }
        }

        /// <summary>
        /// 根据应用编码及登录唯一ID等到用户权限的导航菜单
        /// </summary>
        /// <param name="appId">应用编码</param>
        /// <param name="loginCertId">登录唯一ID</param>
        /// <param name="moduleId">当前模块</param>
        public void GetMenuTree(int appId, string loginCertId, string moduleId, MyError myerr)
        {
            try
            {
                IAppTree dAppTree = new DAppTree();
                // Turns the XML menu returned for this module into a nested HTML list in menuStr,
                // starting from <ul id = "nav">, and replaces moduleList with a new list. On a
                // null or non-Normal result menuStr keeps its earlier content. If parsing fails
                // midway, it is left partly built.
                ServiceResult menulist = dAppTree.GetMenuTree(appId, loginCertId, moduleId);
                if (menulist == null)
                {
                    myerr.AddError("获取用户应用列表出错，调用WCF服务zjaf_GetUserAppList返回NULL");
                    return;
                }
                else if (menulist.ResultType.Equals(ServiceResultType.Normal))
                {
                    //解析Xml

                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(menulist.AnyOtherData.Data.ToString());
                    moduleList = new ArrayList();
                    menuStr = "<ul id = \"nav\">";
                    readMenuXml(xmldoc.DocumentElement, moduleList);
                    menuStr += "</ul>";

                }
                else
                {
                    myerr.AddError(menulist.Message);
                    myerr.AddDugError(menulist.DebugMessage);
                }
            }
            catch (Exception ex)
            {
                myerr.AddError("调用WCF服务zjaf_GetUserAppList()方法出错:" + ex.Message);
                myerr.AddDugError(ex.StackTrace);
            }
        }

        /// <summary>
        /// Depth-first walk that appends HTML as it goes. Each node first reloads the four scratch
        /// fields from its own attributes: a missing url becomes "#", and the others become empty.
        /// It then emits an opening fragment for module, menu or schema, or a full link for item,
        /// and recurses into its first child. Finally it closes the tags it opened and recurses
        /// into its next sibling. Other element names only pass through to their children.
        /// </summary>
        private void readMenuXml(XmlNode xn, ArrayList moduleList)
        {
            if (xn.Attributes["id"] != null)
                id = xn.Attributes["id"].Value;
            else
                id = "";
            if (xn.Attributes["name"] != null)
                name = xn.Attributes["name"].Value;
            else
                name = "";

            if (xn.Attributes["url"] != null)
                url = xn.Attributes["url"].Value;
            else
                url = "#";
            if (xn.Attributes["appid"] != null)
                appid = xn.Attributes["appid"].Value;
            else
                appid = "";
            // Example: a module with id "m1", name "Sales" and children emits <li class="top"><a
            // href="#" rel="m1" class="top_link"><span class="down">Sales</span></a><ul id="m1"
            // class="sub">, closed below by </ul></li>; a childless module is emitted already
            // closed and titled 建设中.
            if (xn.Name.Equals("module"))
            {
                if (xn.HasChildNodes)
                {

                    menuStr = menuStr + "<li class=\"top\"><a href=\"" + url + "\" rel=\"" + id + "\" class=\"top_link\"><span class=\"down\">" + name + "</span></a>";
                    menuStr += "<ul id=\"" + id + "\" class=\"sub\">";
                }
                else
                {
                    menuStr = menuStr + "<li class=\"top\"><a href=\"" + url + "\" title=\"建设中\" class=\"top_link\"><span>" + name + "</span></a></li>";

                }


            }
            else if (xn.Name.Equals("item"))
            {
                // An item uses its own appid attribute; the value is not inherited from an
                // enclosing module.
                menuStr += getUrl(appid, url, name);

            }
            else if (xn.Name.Equals("menu"))
            {
                menuStr += "<li><a href=\"#\" class=\"fly\">" + name + "</a><ul>";
            }
            else if (xn.Name.Equals("schema"))
            {
                menuStr += "<li><a href=\"#\" class=\"fly\">" + name + "</a><ul>";
            }
            // After this call the scratch fields hold the values of the last descendant visited,
            // which is why the closing step below checks only the node name and whether it has
            // children.
            if (xn.HasChildNodes)
            {
                readMenuXml(xn.FirstChild, moduleList);
            }
            // Closing mirrors the opening: a module closes only if it opened a sub list, while
            // menu and schema always close.
            if (xn.Name.Equals("module"))
            {
                if (xn.HasChildNodes)
                    menuStr += "</ul></li>";
            }
            else
               if (xn.Name.Equals("menu")
                    || xn.Name.Equals("schema"))
                menuStr += "</ul></li>";

            if (xn.NextSibling != null)
            {
                readMenuXml(xn.NextSibling, moduleList);
            }

        }

        /// <summary>
        /// Builds one item link that opens in a new window. With no appid the url is used as is;
        /// with an appid the link goes through goapplication.aspx. Example: appid "7" with url "#"
        /// gives ./goapplication.aspx?zjappid=7, and url "/a b" gives
        /// ./goapplication.aspx?zjappid=7&amp;zjurl=%2fa+b, since HttpUtility.UrlEncode uses
        /// lowercase hex and turns spaces into +.
        /// </summary>
        private string getUrl(string appid, string url, string name)
        {
            string newurl = "";
            if (appid.Equals(""))
                newurl = url;
            else if (url.Equals("#") || url.Equals(""))
                newurl = "./goapplication.aspx?zjappid=" + appid;
            else
                newurl = "./goapplication.aspx?zjappid=" + appid + "&zjurl=" + System.Web.HttpUtility.UrlEncode(url);
            return "<li><a href=\"" + newurl + "\" target=\"_blank\">" + name + "</a></li>";
        }


    }
}
