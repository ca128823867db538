/*
 * Serves a request by running the stored procedure that its request code names. DoQuery may check
 * a verification code first, then runs the procedure through ExecuteProcedure. A two-column
 * retCode/retMsg result is turned into an error response. Otherwise it may generate a one-time
 * code for a mobile number, and it returns the return value plus either the rows and column
 * definitions or an exec success flag.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Mimetia.WebFrame.DataQuery.IModel;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.DataQuery.Model
{
    public class ProcedureQuery : ResponseBase
    {
        /// <summary>
        /// Set by ExecuteProcedure and read afterwards by DoQuery for ReturnValue and Cols, so it
        /// is null until a procedure has run.
        /// </summary>
        public Procedure proc;

        public override void DoQuery()
        {
            //提前验证验证码，避免客户端提交后不修改客户端验证码
            if (this.ReqData.ChkVerifyCode)
            {
                var model = new SystemModel();
                model.ReqData = this.ReqData;
                model.ChkVerifyCode();
                // The verification fields are removed after the check so they are not sent to the
                // stored procedure as parameters.
                this.ReqData.Param.Remove("verifyCode");
                if(this.ReqData.HasParam("verifySerial"))
                    this.ReqData.Param.Remove("verifySerial");
            }

            var set = this.ExecuteProcedure();

            // A procedure that reports an error this way ends the request here, before any code is
            // generated.
            if (CheckError(set)) return;
            
            // 生成一次性验证码
            if (this.ReqData.GenVerifyCode)
            {
                // When the client sent no mobile number, the first row's mobile column supplies
                // it; if there are no rows or no such column, the request fails.
                if(!ReqData.Param.ContainsKey("mobile") && !ReqData.Param.ContainsKey("bjj_mobile"))
                {
                    if (set == null || set.Tables[0].Rows.Count == 0 || set.Tables[0].Columns.Contains("mobile") == false)
                        throw new Exception("前端和后台均无传递手机号，无法生成验证码.");
                    this.ReqData.Param.Add("mobile", set.Tables[0].Rows[0]["mobile"].ToString());
                }

                var model = new SystemModel();
                model.ReqData = this.ReqData;
                model.WxGenVerifyCode();
                // The generator's RetData replaces this object's, so its content becomes the
                // response, and returnValue below is added to that replacement.
                this.RetData = model.RetData;
            }

            RetData.AddReturnData("returnValue", proc.ReturnValue);
            if (set == null || set.Tables.Count == 0)
            {
                RetData.AddReturnData("exec", "success");
            }
            else
            {
                // When a code was generated, the procedure's rows and columns are left out of the
                // response.
                if (!this.ReqData.GenVerifyCode)
                {
                    RetData.AddReturnData("rows", set);
                    RetData.AddReturnData("cols", proc.Cols);
                }
            }
        }

        public DataSet ExecuteProcedure()
        { 
            var procedures = Procedure.GetAllProcedures();
            //指定申请码的存储过程是否存在
            if (!procedures.ContainsKey(this.ReqData.ReqCode))
                throw new Exception(string.Format("存储过程中未定义：{0}", this.ReqData.ReqCode));

            proc = procedures[this.ReqData.ReqCode];
            //设置存储过程
            string branchNo = null;
            if (this.ReqData.UserData != null)
                branchNo = this.ReqData.UserData.BranchNo;
            DataSet dataSet = proc.Execute(this.ReqData.Param, this.ReqData.UserToken, branchNo);
            return dataSet;
        }

        /// <summary>
        /// Works like the parameterless overload, but the request code comes from the caller; the
        /// request's own parameters, token and branch are still used.
        /// </summary>
        public DataSet ExecuteProcedure(string reqCode)
        {
            var procedures = Procedure.GetAllProcedures();
            //指定申请码的存储过程是否存在
            if (!procedures.ContainsKey(reqCode))
                throw new Exception(string.Format("存储过程中未定义：{0}", reqCode));

            proc = procedures[reqCode];
            //设置存储过程
            string branchNo = null;
            if (this.ReqData.UserData != null)
                branchNo = this.ReqData.UserData.BranchNo;
            DataSet dataSet = proc.Execute(this.ReqData.Param, this.ReqData.UserToken, branchNo);
            return dataSet;
        }

        /// <summary>
        /// A result counts as an error only when its first table has exactly the columns retCode
        /// and retMsg and at least one row. For example, a first row of 1001 and "fail" calls
        /// ReturnError("1001", "fail") and returns true. Any other shape, including null or no
        /// tables, returns false.
        /// </summary>
        public bool CheckError(DataSet set)
        {
            if (set != null && set.Tables.Count > 0 &&
                set.Tables[0].Columns.Contains("retCode") && set.Tables[0].Columns.Contains("retMsg") && set.Tables[0].Columns.Count == 2 &&
                set.Tables[0].Rows.Count > 0)
            {
                string retCode = set.Tables[0].Rows[0]["retCode"].ToString();
                string retMsg = set.Tables[0].Rows[0]["retMsg"].ToString();

                this.RetData.ReturnError(retCode, retMsg);
                return true;
            }
            return false;
        }
    }
}
