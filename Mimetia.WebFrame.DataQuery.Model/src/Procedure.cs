/*
 * Describes one stored procedure loaded from JSON config and runs it. GetAllProcedures reads every
 * file under the ProcedureConfig setting and indexes the definitions by request code. Execute
 * turns a request's parameter dictionary into SQL parameters and appends the caller's token, the
 * branch number and a return-value slot. It then runs the procedure on the chosen connection and
 * leaves the integer return code in ReturnValue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using Mimetia.WebFrame.Util;
using System.Data.SqlClient;
using System.Data;
using Mimetia.WebFrame.Db.DAL;

namespace Mimetia.WebFrame.DataQuery.Model
{
    public class Procedure
    {
        
        /// <summary>
        /// Filled from the procedure's RETURN value through the ref argument in Execute; it stays 0
        /// until Execute has run.
        /// </summary>
        public int ReturnValue = 0;
        /// <summary>
        /// 存储过程申请码
        /// </summary>
        private string reqCode;

        public string ReqCode
        {
            get { return reqCode; }
            set { reqCode = value; }
        }
        //存储过程名称
        private String procedureName;

        public String ProcedureName
        {
            get { return procedureName; }
            set { procedureName = value; }
        }

        //存储过程连接配置信息
        private String connectName;

        public String ConnectName
        {
            get { return connectName; }
            set { connectName = value; }
        }

        //存储过程列定义配置
        private Dictionary<String, Object> cols;
        
        /// <summary>
        /// Column definitions read from the JSON config; ProcedureQuery returns them to the client
        /// beside the rows.
        /// </summary>
        public Dictionary<String, Object> Cols
        {
            get { return cols; }
            set { cols = value; }
        }

        internal Procedure()
        {
            this.ConnectName = String.Empty;
            this.ReturnValue = 0;
        }

        /// <summary>
        /// 取得所有存储过程
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<string, Procedure> GetAllProcedures()
        {
            // The files are read again on every call, so each caller gets new Procedure instances
            // and config edits show up on the next request.
            var allProcedures = new Dictionary<string, Procedure>();
            string[] fileArray = Tools.GetFiles(Tools.GetAppSetting("ProcedureConfig"));
            for (int i = 0; i < fileArray.Length; i++)
            {
                string jsonText = Tools.GetFileContent(fileArray[i]);
                List<Procedure> proceduresInFile = JsonConvert.DeserializeObject<List<Procedure>>(jsonText);
                foreach (var procedure in proceduresInFile)
                {
                    // Request codes must be unique across all files; the first duplicate stops
                    // loading with an exception naming the code and the file.
                    if (allProcedures.ContainsKey(procedure.ReqCode))
                    {
                        throw new Exception(string.Format("存储过程中重复的申请码：{0}, 定义在文件：{1}中", procedure.ReqCode, fileArray[i]));
                    }
                    allProcedures.Add(procedure.ReqCode, procedure);
                }
            }
            return allProcedures;
        }


        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="param">参数值</param>
        public System.Data.DataSet Execute(Dictionary<string, object> param, string token, string branchNo)
        {
            // Three slots follow the caller's parameters: userToken, branchNo and the return
            // value, in that order. A request with 2 parameters therefore builds an array of 5.
            SqlParameter[] parameters = new SqlParameter[param.Count + 3];

            int i = 0;

            Log.Debug("申请码", this.ReqCode);
            Log.Debug("存储过程名", this.ProcedureName);
            foreach (var key in param.Keys)
            {
                SqlParameter tempParameter;
                try
                {
                    StringBuilder objSb = new StringBuilder();
                    // A value that parses as a JSON string array is flattened into one
                    // comma-separated string, so ["01","02"] becomes 01,02. Any value that fails
                    // this parse lands in the catch and is passed through unchanged.
                    string[] objArray = JsonConvert.DeserializeObject<String[]>(param[key].ToString());
                    for(int ptr=0; ptr<objArray.Length; ptr++)
                    { 
                        if(ptr>0) objSb.Append("," );
                        objSb.Append(string.Format("{0}", objArray[ptr]));
                    }
                    tempParameter = new SqlParameter(key, objSb.ToString());
                    Log.Debug(string.Format("第{0}参数{1}", i, key), objSb.ToString());
                }
                catch
                {
                    tempParameter = new SqlParameter(key, param[key]);
                    Log.Debug(string.Format("第{0}参数{1}", i, key), Convert.ToString(param[key]));
                }
                parameters[i++] = tempParameter;
            }
            Log.Debug("机构号", branchNo);
            parameters[param.Count] = new SqlParameter("userToken", token);
            parameters[param.Count + 1] = new SqlParameter("branchNo", branchNo);

            SqlParameter returnParameter = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            returnParameter.Direction = ParameterDirection.ReturnValue;
            parameters[param.Count + 2] = returnParameter;
            // An empty ConnectName uses the default connection; the choice is passed with this call
            // only, so concurrent requests do not share it.
            string connectString = String.IsNullOrEmpty(this.ConnectName) ? ZjAppDbHelperSQL.connectionString : Tools.GetConnectString(this.ConnectName);
            // ReturnValue is passed by ref, so this instance's field carries the procedure's
            // return code back to the caller.
            DataSet dataSet = ZjAppDbHelperSQL.RunProcedure(this.ProcedureName, parameters, null,ref ReturnValue, connectString);
            Log.Debug("返回记录数", (dataSet != null && dataSet.Tables.Count != 0 ? dataSet.Tables[0].Rows.Count.ToString() : "为空"));
            return dataSet;
        }

    
    }
}
