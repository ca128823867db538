/*
 * Holds the result of a data query (a return code, an error flag and message, a serial number and
 * a dictionary of named result sets) and converts it to and from JSON with Newtonsoft.Json.
 * Callers fill the dictionary through the AddReturnData overloads, which share CheckReturnKey so
 * each result name appears once, and mark failure through ReturnError. Encrypt replaces RetData
 * with a copy in which prefixed keys or columns go through Encryptor.SecretDes, so it covers only
 * data already added when it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json;
namespace Mimetia.WebFrame.DataQuery.IModel
{
    /// <summary>
    /// 返回数据的结构定义
    /// </summary>
    public class ResponseData
    {
        /// <summary>
        /// RetData starts as an empty Dictionary&lt;string, object&gt;; the AddReturnData
        /// overloads, CheckReturnKey and Encrypt all cast it to that type, so assigning another
        /// type through the setter makes them throw InvalidCastException. RetCode "0" with IsError
        /// false is the success state.
        /// </summary>
        public ResponseData()
        {
            RetData = new Dictionary<string, object>();
            RetCode = "0";
            IsError = false;
        }

        private string _retCode;

        /// <summary>
        /// 返回码，0成功码，其余代表错误
        /// </summary>
        public string RetCode
        {
            get { return _retCode; }
            set { _retCode = value; }
        }

        private bool _isError;

        /// <summary>
        /// 是否错误, false 成功, true 错误
        /// </summary>
        public bool IsError
        {
            get { return _isError; }
            set { _isError = value; }
        }

        private string _retMsg;

        /// <summary>
        /// 提示错误内容
        /// </summary>
        public string RetMsg
        {
            get { return _retMsg; }
            set { _retMsg = value; }
        }

        private string _serialNo;

        /// <summary>
        /// 序列号，调用函数、查询出数据库记录后写入，前端不需处理
        /// </summary>
        public string SerialNo
        {
            get { return _serialNo; }
            set { _serialNo = value; }
        }

        /// <summary>
        /// Declared as object so the serializer writes whatever is stored; the constructor, the
        /// AddReturnData overloads and Encrypt store only a Dictionary&lt;string, object&gt; here.
        /// </summary>
        private object _retData;
        /// <summary>
        /// 返回数据
        /// 字典对象，Key为结果集名称
        /// </summary>
        public object RetData
        {
            get { return _retData; }
            set { _retData = value; }
        }

        /// <summary>
        /// 返回成功后的值，JSON格式
        /// </summary>
        /// <returns></returns>
        public string Format()
        {
            // Serializes every public property, including IsError, RetMsg, SerialNo and RetData,
            // so an unset RetMsg is written as null.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Inverse of Format; properties missing from retText keep their constructor values, such
        /// as RetCode "0".
        /// </summary>
        internal static ResponseData Parse(string retText)
        {
            ResponseData retData = JsonConvert.DeserializeObject<ResponseData>(retText);
            return retData;
        }

        /// <summary>
        /// 添加列表数据到返回结果集
        /// </summary>
        /// <param name="name">返回结果名称，如果已经存在，抛出异常</param>
        /// <param name="tb">返回结果集</param>
        public void AddReturnData(string name, DataTable tb)
        {
            // The duplicate check runs before any rows are converted, so a repeated name throws
            // without doing the copy work.
            CheckReturnKey(name);

            List<Dictionary<string, object>> retList = new List<Dictionary<string, object>>();

            // Each row becomes a dictionary keyed by trimmed column name; two columns whose names
            // differ only by surrounding spaces make Dictionary.Add throw ArgumentException.
            foreach (DataRow row in tb.Rows)
            {
                Dictionary<string, object> tempData = new Dictionary<string, object>();
                foreach (DataColumn col in tb.Columns)
                {
                    // DateTime columns become year-month-day text with 24-hour time, and DBNull
                    // becomes an empty string rather than null.
                    if (col.DataType == typeof(DateTime))
                    {
                        string timeStr = (DBNull.Value == row[col]) ? string.Empty :
                            Convert.ToDateTime(row[col]).ToString("yyyy-MM-dd HH:mm:ss");
                        tempData.Add(col.ColumnName.Trim(), timeStr);
                    }
                    else if (col.DataType == typeof(decimal))
                    {
                        // Decimals are fixed to four places, so 3.5 becomes "3.5000" and 1.23456
                        // becomes "1.2346"; the decimal separator follows the current culture.
                        string decimalStr = (DBNull.Value == row[col]) ? string.Empty : Convert.ToDecimal(row[col]).ToString("F4");
                        tempData.Add(col.ColumnName.Trim(), decimalStr);
                    }
                    else
                    {
                        // Other types, DBNull included, are stored unchanged and left to the
                        // serializer.
                        tempData.Add(col.ColumnName.Trim(), row[col]);
                    }
                }
                retList.Add(tempData);
            }
            ((Dictionary<string, object>)RetData).Add(name, retList);
        }

        /// <summary>
        /// 添加数据集合到返回结果集
        /// 只取DataSet中的第一个DataTable
        /// </summary>
        /// <param name="name">返回结果名称，如果已经存在，抛出异常</param>
        /// <param name="data">返回数据</param>
        public void AddReturnData(string name, DataSet data)
        {
            // Only the first table is used; an empty DataSet makes Tables[0] throw.
            AddReturnData(name, data.Tables[0]);
        }

        /// <summary>
        /// 添加字典到返回结果集
        /// </summary>
        /// <param name="name">返回结果名称，如果已经存在，抛出异常</param>
        /// <param name="data">返回数据</param>
        public void AddReturnData(string name, Dictionary<string, object> data)
        {
            CheckReturnKey(name);
            ((Dictionary<string, object>)RetData).Add(name, data);
        }

        /// <summary>
        /// 添加字符串到返回结果集
        /// </summary>
        /// <param name="name">返回结果名称，如果已经存在，抛出异常</param>
        /// <param name="data">返回数据</param>
        public void AddReturnData(string name, string data)
        {
            CheckReturnKey(name);
            ((Dictionary<string, object>)RetData).Add(name, data);
        }

        /// <summary>
        /// 添加数据集到返回结果集
        /// </summary>
        /// <param name="data"></param>
        public void AddReturnData(Hashtable data)
        {
            // Keys are cast to string, so a non-string key throws InvalidCastException; entries
            // added before a duplicate or bad key stay in RetData.
            foreach (string key in data.Keys)
            {
                CheckReturnKey(key);
                ((Dictionary<string, object>)this.RetData).Add(key, data[key]);
            }
        }

        /// <summary>
        /// 添加数据集到返回结果集
        /// </summary>
        /// <param name="data">Key为结果集Key, Value为返回数据</param>
        public void AddReturnData(Dictionary<string, object> data)
        {
            // Nothing is rolled back, so entries added before a duplicate key stay in RetData.
            foreach (string key in data.Keys)
            {
                CheckReturnKey(key);
                ((Dictionary<string, object>)this.RetData).Add(key, data[key]);
            }
        }

        /// <summary>
        /// 添加数据到返回结果集
        /// </summary>
        /// <param name="name">关键字</param>
        /// <param name="data">对应数据</param>
        public void AddReturnData(string name, object  data)
        {
            CheckReturnKey(name);
            ((Dictionary<string, object>)this.RetData).Add(name, data);
        }

        /// <summary>
        /// 返回错误
        /// </summary>
        /// <param name="errMsg">错误提示信息</param>
        public void ReturnError(string errMsg)
        {
            // Falls back to "-9999" as the error code when none is given.
            ReturnError("-9999", errMsg);
        }

        /// <summary>
        /// 返回错误
        /// </summary>
        /// <param name="errCode">错误码</param>
        /// <param name="errMsg">错误信息</param>
        public void ReturnError(string errCode, string errMsg)
        {
            // RetData is left as is, so data added before the error is still written by Format.
            IsError = true;
            RetCode = errCode;
            RetMsg = errMsg;
        }

        private void CheckReturnKey(string name)
        {
            // Throws a plain Exception naming the key, which stops the calling overload before it
            // adds anything for that key.
            if (((Dictionary<string, object>)RetData).ContainsKey(name))
            {
                throw new Exception(string.Format("结果集中出现两个相同的关键字：{0}", name));
            }
        }

        /// <summary>
        /// 加密结果集
        /// </summary>
        /// <param name="desKey"></param>
        internal void Encrypt(string desKey)
        {
            // Results go into a new dictionary and RetData is swapped only at the end, so an
            // exception midway leaves RetData unchanged.
            Dictionary<string, object> retData = new Dictionary<string, object>();

            Dictionary<string, object> tempData = (Dictionary<string, object>)RetData;

            RSACtrl m_RSAC = new RSACtrl();

            foreach (string key in tempData.Keys)
            {
                // A top-level value whose key has the prefix is converted with ToString and passed
                // to Encryptor.SecretDes with desKey, whatever its type; a null value here throws
                // NullReferenceException.
                if (key.StartsWith("bjj_"))
                {
                    retData.Add(key, Encryptor.SecretDes(tempData[key].ToString(), desKey));
                    continue;
                }

                // Lists of row dictionaries, as built by the DataTable overload, are copied row by
                // row so that only columns with the prefix are encrypted; values inside nested
                // dictionaries are not examined.
                if (tempData[key] is List<Dictionary<string, object>>)
                {
                    List<Dictionary<string, object>> listData = (List<Dictionary<string, object>>)tempData[key];

                    List<Dictionary<string, object>> retListData = new List<Dictionary<string, object>>();

                    foreach (Dictionary<string, object> item in listData)
                    {
                        Dictionary<string, object> retItemData = new Dictionary<string, object>();

                        foreach (string col in item.Keys)
                        {
                            if (col.StartsWith("bjj_"))
                            {
                                retItemData.Add(col, Encryptor.SecretDes(item[col].ToString(), desKey));
                                continue;
                            }

                            retItemData.Add(col, item[col]);
                        }
                        retListData.Add(retItemData);
                    }

                    retData.Add(key, retListData);
                }
                else
                {
                    // Every other value is kept by reference.
                    retData.Add(key, tempData[key]);
                }
            }

            RetData = retData;
        }
    }
}
