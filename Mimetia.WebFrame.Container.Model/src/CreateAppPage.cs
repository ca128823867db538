/*
 * Writes a page's template markup to a static HTML file under the web root and returns the page's
 * public URL. CreatePage reads pageId from the request data and fetches the template text by
 * joining the page definition to its template. It writes that text as UTF-8 and adds the URL to
 * the response data. DoQuery is not supported, so callers must invoke CreatePage directly.
 */
using Mimetia.WebFrame.DataQuery.IModel;
using Mimetia.WebFrame.Db.DAL;
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Mimetia.WebFrame.Container.Model
{
    class CreateAppPage : ResponseBase
    {
        /// <summary>
        /// 开始查询
        /// </summary>
        public override void DoQuery()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 生成应用页面
        /// </summary>
        public void CreatePage()
        {
            AppSettingsReader reader = new AppSettingsReader();

            // int.Parse throws if pageId is not an integer, so the value joined into the SQL below
            // is always a number.
            int pageId = int.Parse(this.ReqData.GetParam("pageId").ToString());

            String sql = "SELECT templetHtmlCssJs html FROM dbo.cm01_mainPageDefine pg,dbo.cm01_templetDefine md WHERE pg.pageId=" + pageId + " AND pg.templetId=md.templetId";
            System.Data.DataSet ds = DbHelperSQL.Query(sql);
            String html = "";
            // When no row matches, html stays "" and an empty file is still written.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                html = ds.Tables[0].Rows[0][0].ToString();
                // Full-width less-than characters stored in the template are turned back into '<'
                // before the file is written.
                html = html.Replace('＜', '<');
            }

            String pageName = "ZjCmAppPage" + pageId + ".html";
            String pageFilePath = reader.GetValue("PageFilePath", typeof(String)).ToString();
            String pageDir = HttpContext.Current.Server.MapPath("~") + pageFilePath;

            // The base is everything before "AjaxCommonIntf" in the request URL. For example, a
            // request to .../app/AjaxCommonIntf.ashx with PageFilePath "pages" and pageId 7 gives
            // .../app/pages/ZjCmAppPage7.html?zjcmpageid=7.
            String url = Regex.Split(HttpContext.Current.Request.Url.AbsoluteUri, "AjaxCommonIntf")[0] + pageFilePath + "/" + pageName + "?zjcmpageid=" + pageId;

            // An existing file with the same name is overwritten, so generating a page again
            // replaces it.
            File.WriteAllText(pageDir + "\\" + pageName, html, Encoding.UTF8);
            this.RetData.AddReturnData("pageUrl", url);
        }
    }
}
