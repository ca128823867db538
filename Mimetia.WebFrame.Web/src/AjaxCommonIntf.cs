/*
 * Handles AJAX posts. It reads the UTF-8 body as a request, records whether the session holds a
 * signed-in user, copies that user and any extra data from the entry link into the request,
 * processes it and writes the result as JSON. Any exception along the way becomes an error
 * response, so the reply is a JSON response in every case.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using Mimetia.WebFrame.DataQuery.IModel;
using InternalTypes = Mimetia.WebFrame.Model.InternalTypes;

namespace Mimetia.WebFrame.Web
{
    /// <summary>
    /// AJAX 通用接口：JSON 申请报文 -> 申请码处理 -> JSON 应答
    /// </summary>
    public class AjaxCommonIntf : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            // False, so ASP.NET does not reuse this handler instance for another request.
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            ResponseData respData;
            try
            {
                string postString = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                RequestData reqData = RequestData.Parse(postString);
                HttpSessionState session = context.Session;
                // Either a web token stored by WxWebIntf or user info stored by WebInterface
                // counts as a signed-in user.
                bool hasUser = session[InternalTypes.SESSION_zjToken] != null || session[InternalTypes.SESSION_userInfo] != null;
                reqData.HasSession = hasUser;
                if (hasUser)
                {
                    Mimetia.WebFrame.Model.UserInfo user = Mimetia.WebFrame.Model.UserInfo.GetUserInfo();
                    reqData.UserData = new UserInfo { BranchNo = user.branchNo, UserCode = user.userCode, Name = user.name, Mobile = user.mobile };
                }
                // Set whether or not a user is present; a session without extra data gives null,
                // and a stored value that is not a string throws InvalidCastException, which the
                // catch below handles.
                reqData.MsgExtraData = (string)session[InternalTypes.SESSION_extraData];
                respData = reqData.Process();
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the client; the exception itself is not
                // logged here.
                respData = new ResponseData();
                respData.ReturnError(ex.Message);
            }
            // These headers are set after the try block, so success and error replies share them.
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Write(respData.Format());
        }
    }
}
