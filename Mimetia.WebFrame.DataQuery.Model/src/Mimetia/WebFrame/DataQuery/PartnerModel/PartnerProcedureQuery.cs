/*
 * Runs a stored procedure chosen by a partner request. The raw request body is read as JSON
 * holding procId and param, and the id is looked up in the table from Procedure.GetAllProcedures.
 * The procedure runs with the caller's token and branch number. Its first result table becomes
 * either an error response or rows plus the procedure's column definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mimetia.WebFrame.Util;
using System.Data;
using Mimetia.WebFrame.DataQuery.Model;
using Mimetia.WebFrame.DataQuery.IModel;
using Newtonsoft.Json;

namespace Mimetia.WebFrame.DataQuery.PartnerModel
{
    public class ProcedureQuery : ResponseBase
    {

        public override void DoQuery()
        {
            ProcedureData procDef = JsonConvert.DeserializeObject<ProcedureData>(ReqData.ReqData.ToString());

            Log.Debug("第三方接口", string.Format("procDef.procId={0}", procDef.procId));
            // procId is 0 both when sent as 0 and when the JSON omits it; either case, or a
            // missing param, yields a return error instead of an exception.
            if (procDef.procId == 0 || procDef.param == null)
            {
                RetData.ReturnError("调用时缺少参数.");
                return;
            }


            Dictionary<string, Procedure> procedures = Procedure.GetAllProcedures();

            if (!procedures.ContainsKey(procDef.procId.ToString()))
                throw new Exception(string.Format("存储过程中未定义：{0}", ReqData.ReqCode));

            Procedure procModel = procedures[procDef.procId.ToString()];


            DataSet ds = procModel.Execute(procDef.param, ReqData.UserToken, ReqData.UserData.BranchNo);


            // A procedure that yields no dataset or no tables is reported as exec=success.
            if (ds == null || ds.Tables.Count == 0)
            {

                RetData.AddReturnData("exec", "success");
                return;
            }
            // A first table with exactly the columns retCode and retMsg and at least one row is an
            // error reply. For example, a row ("-1","no data") becomes ReturnError("-1","no
            // data"). Any other shape, including that pair with zero rows, is returned as data.
            if (ds != null && ds.Tables[0].Columns.Contains("retCode") &&
                   ds.Tables[0].Columns.Contains("retMsg") && ds.Tables[0].Columns.Count == 2 && ds.Tables[0].Rows.Count > 0)
            {
                //响应为错误响应
                string retCode = ds.Tables[0].Rows[0]["retCode"].ToString();
                string retMsg = ds.Tables[0].Rows[0]["retMsg"].ToString();

                RetData.ReturnError(retCode, retMsg);
            }
            else
            {
                RetData.AddReturnData("rows", ds);
                RetData.AddReturnData("cols", procModel.Cols);

            }



        }
    }

    /// <summary>
    /// Deserialization target for the request body, in the form {"procId":n,"param":{...}}.
    /// </summary>
    class ProcedureData
    {
        private int _procId;

        public int procId { get { return _procId; } set { _procId = value; } }

        private Dictionary<string, object> _param;

        public Dictionary<string, object> param
        {
            get { return _param; }
            set { _param = value; }
        }

    }
}
