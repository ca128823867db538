/*
 * Carries one posted request from raw JSON to a response. Parse deserializes the message, screens
 * its header strings, decompresses and decrypts the payload where it can, and flattens it into
 * Param. Process then resolves the ReqCommand for ReqCode, enforces the session rule, screens
 * parameters, runs the handler, logs the call and, when asked, encrypts the reply. The caller must
 * set HasSession between the two steps, since it is never read from the posted JSON.
 */
using System;
using System.Collections.Generic;
using Mimetia.WebFrame.Db.DAL;
using Newtonsoft.Json;
using Mimetia.WebFrame.Util;
using Newtonsoft.Json.Linq;
using Mimetia.WebFrame.Db.Model;
using System.Diagnostics;

namespace Mimetia.WebFrame.DataQuery.IModel {
	/// <summary>
	/// 请求报文信息
	/// </summary>
	public class RequestData {
		private bool _hasSession;
		private string _msgExtraData;
		private UserInfo _userData;
		private Dictionary<string, object> _param;
		/// <summary>
		/// 网页传递过来的参数
		/// </summary>
		public Dictionary<string, object> Param {
			get { return _param; }
			set { _param = value; }
		}

		/// <summary>
		/// 构造
		/// </summary>
		public RequestData() {
			this._param = new Dictionary<string, object>();
			this._userData = null;
			this.Encrypt = false;
			this.ChkVerifyCode = false;
			this.GenVerifyCode = false;
			this.RetSecret = false;
			this.RandKey = null;
			// The default serial number is the current time as an 18-digit yyyyMMddHHmmssffff
			// string followed by the tick count. A SerialNo in the posted JSON replaces it.
			this.SerialNo = string.Format("{0:yyyyMMddHHmmssffff}{1}", DateTime.Now, DateTime.Now.Ticks);
		}

		/// <summary>
		/// 申请码
		/// </summary>
		public string ReqCode { get; set; }
		/// <summary>
		/// 报文是否经过加密
		/// </summary>
		public bool Encrypt { get; set; }
		/// <summary>
		/// 是否校验短信验证码
		/// </summary>
		public bool ChkVerifyCode { get; set; }
		/// <summary>
		/// 是否生成短信验证码
		/// </summary>
		public bool GenVerifyCode { get; set; }
		/// <summary>
		/// 是否返回密文
		/// </summary>
		public bool RetSecret { get; set; }
		/// <summary>
		/// 申请报文密钥
		/// </summary>
		public string RandKey { get; set; }
		/// <summary>
		/// 申请报文序号
		/// </summary>
		public string SerialNo { get; set; }
		/// <summary>
		/// 申请报文数据
		/// </summary>
		public object ReqData { get; set; }

		/// <summary>
		/// 申请报文中的用户密钥
		/// </summary>
		public string UserToken { get; set; }

		/// <summary>
		/// 会话是否存在
		/// </summary>
		[JsonIgnore]
		public bool HasSession { set { this._hasSession = value; } }

		/// <summary>
		/// 消息附加数据
		/// </summary>
		public string MsgExtraData { get { return _msgExtraData; } set { this._msgExtraData = value; } }

        /// <summary>
        /// 登录用户参数
        /// </summary>
        public UserInfo UserData { get { return _userData; } set { this._userData = value; } }

		/// <summary>
		/// 获取指定参数
		/// </summary>
		public object GetParam(string key) {
			if (this._param == null) throw new Exception("传递的参数为空.");
			// A missing key throws with a message that names it.
			if (!this._param.ContainsKey(key)) throw new Exception(string.Format("网页没有传递参数：{0}", key));
			return _param[key];
		}

		/// <summary>
		/// 指定参数是否存在
		/// </summary>
		public bool HasParam(string key) {
			if (this._param == null) throw new Exception("传递的参数为空.");
			return this._param.ContainsKey(key);
		}

		/// <summary>
		/// 解析请求报文
		/// </summary>
		public static RequestData Parse(string postString) {
            RequestData reqObj = JsonConvert.DeserializeObject<RequestData>(postString);
            // The header strings are screened before any payload work, and null values pass.
            ReqCommand.FilterExceptChar(reqObj.ReqCode);
            ReqCommand.FilterExceptChar(reqObj.RandKey);
            ReqCommand.FilterExceptChar(reqObj.SerialNo);

            // The order matters: the payload is decompressed first, then its bjj_ fields are
            // decrypted, and only then is it split into Param.
            Decompress(reqObj);

			reqObj.Decrypt();

			GetReqParam(reqObj);

			// ReqCode is checked only after the payload steps, so errors from those steps surface
			// first.
			if (string.IsNullOrEmpty(reqObj.ReqCode))
				throw new Exception("申请报文不含申请码");

			return reqObj;
		}

		private static void Decompress(RequestData reqObj) {
			// If reading or decompressing throws, ReqData is left as posted.
			try {
				string data = reqObj.ReqData.ToString();
				data = Compressor.Decompress(data);
				reqObj.ReqData = data;
				Log.Info("数据解压后", data);
			}
			catch {
			}
		}

		/// <summary>
		/// 获取申请数据中的参数
		/// </summary>
		public static void GetReqParam(RequestData reqObj) {
			if (reqObj.ReqData == null) return;

			Dictionary<string, object> parameter = new Dictionary<string, object>();
			// An empty payload string gives no parameters. JSON arrays become a List<object> of
			// their JToken items, so {"ids":[1,2]} puts a two-item list under ids; other values
			// are stored as deserialized. Param.Add throws if a key is already present.
			if (!string.IsNullOrEmpty(reqObj.ReqData.ToString())) {
				parameter = JsonConvert.DeserializeObject<Dictionary<string, object>>(reqObj.ReqData.ToString());
			}

			foreach (var key in parameter.Keys) {
				object content = null;
				if (parameter[key] is JArray) {
					content = new List<object>();
					JArray ar = (JArray)parameter[key];
					foreach (var item in ar) {
						((List<object>)content).Add(item);
					}
				}
				else {
					content = parameter[key];
				}
				reqObj.Param.Add(key, content);
			}
		}

		/// <summary>
		/// 解密报文数据
		/// </summary>
		private void Decrypt() {
			if (this.ReqData == null) return;

			Dictionary<string, object> newParam = new Dictionary<string, object>();
			Dictionary<string, object> param = JsonConvert.DeserializeObject<Dictionary<string, object>>(this.ReqData.ToString());
			// Empty data holds no fields to decrypt; GetReqParam takes it as no parameters.
			if (param == null) return;
			RSACtrl rsaCtrl = new RSACtrl();

			foreach (var key in param.Keys) {
				if (param[key] == null) {
					newParam.Add(key, null);
					continue;
				}
				// Only non-empty values whose keys start with bjj_ are RSA-decrypted, and each key
				// keeps its name.
				if (key.StartsWith("bjj_") && !string.IsNullOrEmpty(param[key].ToString()))
					newParam.Add(key, rsaCtrl.Decrypt(param[key].ToString()));
				else
					newParam.Add(key, param[key]);
			}
			// The result is stored back as a JObject so that GetReqParam can reparse its ToString
			// output as JSON.
			this.ReqData = JsonConvert.DeserializeObject<JObject>(JsonConvert.SerializeObject(newParam));
		}

		/// <summary>
		/// 处理报文信息
		/// </summary>
		public ResponseData Process() {
			// ReqCode is trimmed before lookup.
			ReqCommand reqCommand = ReqCommand.GetReqDefine(this.ReqCode.Trim());
			reqCommand.ReqData = this;

			// The verify-code flags come from the command definition and overwrite whatever the
			// request posted.
			this.ChkVerifyCode = reqCommand.ChkVerifyCode;
			this.GenVerifyCode = reqCommand.GenVerifyCode;
			// A command with CheckSession requires the caller to have set HasSession to true
			// beforehand.
			if (reqCommand.CheckSession && !this._hasSession) {
				throw new Exception("会话已超时或非法网页访问，请重新打开.");
			}

			if (this.RetSecret) {
				// RandKey arrives RSA-encrypted. It is decrypted before the handler runs so that
				// it can later encrypt the reply.
				this.GetRetSecretKey();
			}

			reqCommand.FilterParam();
			ResponseData respData = reqCommand.Process();

			// Only requests with a session are logged, and UserData must then be set because its
			// UserCode is read.
			if (this._hasSession) {
				ReqLog log = new ReqLog();
				log.UserCode = this.UserData.UserCode;
				log.ReqCode = this.ReqCode;
				log.Description = reqCommand.Description;
				log.Save();
			}

			if (this.RetSecret) {
				respData.Encrypt(this.RandKey);
			}
			return respData;
		}

		private void GetRetSecretKey() {
			RSACtrl rsaCtrl = new RSACtrl();
			this.RandKey = rsaCtrl.Decrypt(this.RandKey);
		}

		internal string Format() {
			// HasSession is left out because it is marked JsonIgnore and has no getter.
			return JsonConvert.SerializeObject(this);
		}


		internal bool ExistsParam(string key) {
			return this._param.ContainsKey(key);
		}
	}
}
