/*
 * Builds the response for a virtual-award request. Two stored-procedure checks run against the
 * current request data. Only when both return at least one row does VirtualAward.Model generate an
 * award URL for the openid resolved from the request's token. Each normal return writes a "url"
 * entry, left empty when a check fails.
 */
using Mimetia.WebFrame.Util;
using Mimetia.WebFrame.Model;
using Mimetia.WebFrame.DataQuery.IModel;
namespace Mimetia.WebFrame.DataQuery.Model.ActivityModel
{
    public class VirtualAward: Mimetia.WebFrame.DataQuery.IModel.ResponseBase
    {

        public void DrawVirtualAward()
        {

            string activityId, token;
            string url = "";
            activityId = ReqData.GetParam("activityId").ToString();
            token = ReqData.GetParam("token").ToString();

            // The definition check runs before the token is resolved, so a request that fails it
            // needs no token lookup.
            if (!HasVirtualAwardDefine(activityId))
            {
                RetData.AddReturnData("url", url);
                return;
            }

            WxWebToken webtoken = new WxWebToken();
            webtoken.GetModelByToken(token);
            string userCode = webtoken.WspParam.openid;

            if (!HasAwardInfo())
            {
                RetData.AddReturnData("url", url);
                return;
            }


            Mimetia.WebFrame.DataQuery.VirtualAward.Model model = new Mimetia.WebFrame.DataQuery.VirtualAward.Model();
            url = model.GenAwardUrl(userCode);

            RetData.AddReturnData("url", url);
            RetData.AddReturnData("msg", url);

     }

        /// <summary>
        /// Runs procedure "100401" with the whole request data. An error reported by CheckError
        /// counts as no award; otherwise any row in the first table means true.
        /// </summary>
        private bool HasAwardInfo()
        {
            ProcedureQuery pq = new ProcedureQuery();
            pq.ReqData = ReqData;


            var ds = pq.ExecuteProcedure("100401");
            if (pq.CheckError(ds))
                return false;

            return ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// Same pattern with procedure "100400". The query is driven by ReqData rather than the
        /// activityId argument.
        /// </summary>
        private bool HasVirtualAwardDefine(string activityId)
        {
            ProcedureQuery pq = new ProcedureQuery();
            pq.ReqData = ReqData;


            var ds = pq.ExecuteProcedure("100400");
            if (pq.CheckError(ds))
                return false;
            
            return ds.Tables[0].Rows.Count > 0;
        }

        public override void DoQuery()
        {
        }
    }
}
