/*
 * Reads request-code definitions from JSON config files, turns each into a web or dll command, and
 * dispatches a parsed request to the matching one. GetReqDefine rebuilds the whole table through
 * GetAllReqCode on every call and falls back to the single default entry when the code is unknown.
 * RequestData.Process then attaches the request to the chosen command, runs FilterParam to screen
 * parameter values with FilterExceptChar, and calls the overridden Process. DllReqCommand creates
 * a ResponseBase subclass by reflection, hands it the request, runs DoQuery or the configured
 * method, and returns its RetData.
 */
namespace Mimetia.WebFrame.DataQuery.IModel {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using Mimetia.WebFrame.Util;
	using Newtonsoft.Json;
	using Mimetia.WebFrame.Db.DAL;
	using Newtonsoft;
	using Newtonsoft.Json.Linq;

	/// <summary>
	/// 处理报文中的消息请求数据
	/// </summary>
	internal class ReqCommand {
		/// <summary>
		/// 请求码
		/// </summary>
		public string ReqCode { get; set; }
		/// <summary>
		/// 消息描述
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		/// 登记类型：web/dll
		/// </summary>
		public string RevokeType { get; set; }
		/// <summary>
		/// 网页地址
		/// </summary>
		public string Url { get; set; }
		/// <summary>
		/// DLL文件名
		/// </summary>
		public string DllFile { get; set; }
		/// <summary>
		/// 程序集名称
		/// </summary>
		public string AssemblyName { get; set; }
		/// <summary>
		/// 方法名
		/// </summary>
		public string Method { get; set; }
		/// <summary>
		/// 是否检查会话是否超时，默认，true
		/// </summary>
		public bool CheckSession { get; set; }
		/// <summary>
		/// 是否检查注入字符串，默认
		/// </summary>
		public bool CheckInjection { get; set; }
		/// <summary>
		/// 是否验证短信，默认为false
		/// </summary>
		public bool ChkVerifyCode { get; set; }
		/// <summary>
		/// 是否生成短信验证码，默认为false
		/// </summary>
		public bool GenVerifyCode { get; set; }
		/// <summary>
		/// 当前登录用户
		/// </summary>
		public string User { get; set; }
		/// <summary>
		/// 请求报文
		/// </summary>
		public RequestData ReqData { get; set; }
		/// <summary>
		/// 缺省处理
		/// </summary>
		public bool IsDefault { get;set;}

		/// <summary>
		/// 构造
		/// </summary>
		internal ReqCommand() {
			// These defaults stay in effect for any field a config entry leaves out: session and
			// injection checks on, both verify-code flags off, and not the default handler.
			this.CheckSession = true;
			this.CheckInjection = true;
			this.ChkVerifyCode = false;
			this.GenVerifyCode = false;
			this.IsDefault = false;
		}

		/// <summary>
		/// 获取所有可申请的申请码列表
		/// </summary>
		internal static Dictionary<string, ReqCommand> GetAllReqCode() {
			// Maps each config file to the codes it contributed, so a duplicate can be reported
			// with both file names.
			Dictionary<string, List<string>> fileToCodeDic = new Dictionary<string, List<string>>();
			Dictionary<string, ReqCommand> awCommandDic = new Dictionary<string, ReqCommand>();
			// The ReqCodeConfig app setting says where the config files are, and each file holds a
			// JSON array of entries.
			string[] filesDef = Tools.GetFiles(Tools.GetAppSetting("ReqCodeConfig"));
			for (int i = 0; i < filesDef.Length; i++) {
				List<string> reqCodeList = new List<string>();
				string configString = Tools.GetFileContent(filesDef[i]);
				List<ReqCommand> reqCodeObj = JsonConvert.DeserializeObject<List<ReqCommand>>(configString);
				foreach (var reqCommand in reqCodeObj) {
					ReqCommand item;
					// RevokeType is matched without regard to case. Web entries copy only the
					// URL-related fields, dll entries also copy the assembly, method and
					// verify-code fields, and any other type throws.
					switch (reqCommand.RevokeType.ToLower()) {
						case "web":
							item = new WebReqCommand() {
								ReqCode = reqCommand.ReqCode,
								RevokeType = reqCommand.RevokeType,
								Url = reqCommand.Url,
								CheckSession = reqCommand.CheckSession,
								IsDefault = reqCommand.IsDefault,
								CheckInjection = reqCommand.CheckInjection,
								Description = reqCommand.Description
							};
							break;
						case "dll":
							item = new DllReqCommand() {
								ReqCode = reqCommand.ReqCode,
								RevokeType = reqCommand.RevokeType,
								CheckSession = reqCommand.CheckSession,
								DllFile = Tools.GetFileName(reqCommand.DllFile),
								AssemblyName = reqCommand.AssemblyName,
								Method = reqCommand.Method,
								IsDefault = reqCommand.IsDefault,
								CheckInjection = reqCommand.CheckInjection,
								Description = reqCommand.Description,
								ChkVerifyCode = reqCommand.ChkVerifyCode,
								GenVerifyCode=reqCommand.GenVerifyCode
							};
							// A dll entry may either generate or check a verify code, but not
							// both.
							if (reqCommand.GenVerifyCode && reqCommand.ChkVerifyCode) {
								throw new Exception("不能同时要求生成和校验短信验证码。");
							}
							break;
						default:
							throw new Exception(string.Format("非法的申请码类型：{0}", reqCommand.RevokeType));
					}

					// A duplicate stops loading. If the code was already seen in this file, the
					// same-file message is used; otherwise the earlier file that registered it is
					// found in fileToCodeDic. For example, code A in a.json and again in b.json
					// reports both file names.
					if (awCommandDic.ContainsKey(reqCommand.ReqCode)) {
						if (reqCodeList.Contains(reqCommand.ReqCode)) {
							throw new Exception(string.Format("相同文件{0}中不能包含同样的申请码:{1}。", filesDef[i], reqCommand.ReqCode));
						}
						else {
							foreach (var fileName in fileToCodeDic.Keys) {
								if (fileToCodeDic[fileName].Contains(reqCommand.ReqCode)) {
									throw new Exception(string.Format("文件{0}和文件{1}中不能包含同样的申请码:{2}。", fileName, filesDef[i], reqCommand.ReqCode));
								}
							}
						}
					}
					else {
						reqCodeList.Add(reqCommand.ReqCode);
						awCommandDic.Add(reqCommand.ReqCode, item);
					}
				}
				// The list is recorded only after the file is read, so later files can be checked
				// against it.
				fileToCodeDic.Add(filesDef[i], reqCodeList);
			}
			return awCommandDic;
		}

		/// <summary>
		/// 执行请求
		/// </summary>
		virtual internal ResponseData Process() {
			// Base entries have no handler; only subclasses return data.
			return null;
		}

		/// <summary>
		/// 获取并返回申请报文类型的信息
		/// </summary>
		internal static ReqCommand GetReqDefine(string reqCode) {
			// An exact match wins. Only an unknown code falls back to the entry flagged IsDefault,
			// and exactly one such entry must exist or an exception is thrown. For example, with
			// codes A and B where only B is default, asking for C returns B.
			ReqCommand item = null;
			Dictionary<string, ReqCommand> awCommandDic = GetAllReqCode();

			int defaultCount = 0;
			if (!awCommandDic.ContainsKey(reqCode)) {
				foreach (string key in awCommandDic.Keys) {
					var reqCommand = awCommandDic[key];
					if (reqCommand.IsDefault) {
						defaultCount++;
						item = reqCommand;
					}
				}

				if (defaultCount > 1) throw new Exception("申请码定义中，存在多个缺省消息处理定义。");
				if (defaultCount == 0) throw new Exception(string.Format("未定义申请类型为{0}的处理定义", reqCode));

				return item;
			}
			else {
				item = awCommandDic[reqCode];
				return item;
			}
		}

		/// <summary>
		/// 对参数进行安全性过滤
		/// </summary>
		internal void FilterParam() {
			// Nothing is screened when the command turned injection checks off.
			if (!CheckInjection) return;
			foreach (string key in ReqData.Param.Keys) {
				if (ReqData.Param[key] == null) continue;

				string value = ReqData.Param[key].ToString();
				string[] values = null;
				// A value that parses as a JSON string array is checked element by element, so
				// ["x","y"] checks x and then y. Anything that fails to parse, or parses to null,
				// is checked as one string.
				try {
					values = JsonConvert.DeserializeObject<string[]>(value);
				}
				catch {
				}
				if (values == null) {
					this.FilterExceptChar(key, value);
					continue;
				}
				for (int i = 0; i < values.Length; i++) {
					FilterExceptChar(values[i]);
				}
			}
		}

		private void FilterExceptChar(string key, string data) {
			FilterExceptChar(data);
		}

		/// <summary>
		/// 对特征字符进行过滤
		/// </summary>
		/// <param name="data"></param>
		public static void FilterExceptChar(string data) {
			// Null or empty input passes.
			string message = "输入的信息中含有非法字符";
			if (string.IsNullOrEmpty(data)) return;

			string dataLower = data.ToLower();
			// Keywords come from the FILTER_KEY_WORD setting as a |-separated list, with the
			// tokens 0x3c, 0x3d and 0x3e replaced by <, = and >. A missing setting yields no
			// keywords.
			string filterKey = Tools.GetAppSetting("FILTER_KEY_WORD", "").Replace("0x3c", "<").Replace("0x3d", "=").Replace("0x3e", ">");
			string[] keys = filterKey.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

			string filterSpecial = Tools.GetAppSetting("FILTER_SPECIAL_CAHR", "").Replace("0x3c", "<").Replace("0x3d", "=").Replace("0x3e", ">");
			string[] specials = filterSpecial.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

			// Keywords are compared against the lowered data without regard to case, while the
			// special characters in the next loop are matched exactly as written. The first hit is
			// logged with the data and the token, and then a generic message is thrown.
			for (int i = 0; i < keys.Length; i++) {
				if (dataLower.Contains(keys[i].ToLower())) {
					Log.Error("异常字符", string.Format("data={0}, char={1}", data, keys[i]));
					throw new Exception(message);
				}
			}

			for (int i = 0; i < specials.Length; i++) {
				if (data.Contains(specials[i])) {
					Log.Error("异常字符", string.Format("data={0}, char={1}", data, specials[i]));
					throw new Exception(message);
				}
			}
		}
	}

	/// <summary>
	/// Dll类型处理类
	/// </summary>
	internal class DllReqCommand : ReqCommand {
		internal override ResponseData Process() {
			ResponseData returnData = null;
			ResponseBase retHandle = null;
			// With a DllFile, the assembly is loaded from that path and AssemblyName is the type
			// created in it. Without one, Type.GetType must resolve AssemblyName, and a type
			// outside the calling or core assembly needs an assembly-qualified name for that.
			if (!string.IsNullOrEmpty(this.DllFile)) {
				Assembly dllHandle = Assembly.LoadFrom(DllFile);
				// The created type must derive from ResponseBase, or the cast throws.
				retHandle = (ResponseBase)dllHandle.CreateInstance(this.AssemblyName);
			}
			else {
				Type handleType = Type.GetType(this.AssemblyName);
				if (handleType != null) retHandle = (ResponseBase)handleType.Assembly.CreateInstance(this.AssemblyName);
			}

			if (retHandle == null) {
				throw new Exception(string.Format("无法创建对象实例：{0}", AssemblyName));
			}
			// The handler reads the request through ReqData, so it is set before any method runs.
			retHandle.ReqData = this.ReqData;
			if (string.IsNullOrEmpty(this.Method)) {
				retHandle.DoQuery();
			}
			else {
				// Otherwise the named public instance method is looked up and called with no
				// arguments.
				System.Reflection.MethodInfo processMethod = retHandle.GetType().GetMethod(this.Method);
				if (processMethod == null) throw new Exception(string.Format("未找到方法：{0}", this.Method));

				try {
					processMethod.Invoke(retHandle, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex) {
					// Reflection wraps the handler's exception. The inner one is logged with its
					// stack trace and rethrown, so callers see the handler's own error.
					Exception inEx = ex;
					if (ex.InnerException != null) {
						inEx = ex.InnerException;
					}
					Log.Error(string.Format("Invoke {0}", this.Method),
						string.Format("{0}\n{1}", inEx.Message, inEx.StackTrace));
					throw inEx;
				}
			}
			// The handler fills RetData, which the ResponseBase constructor starts as an empty
			// ResponseData.
			returnData = retHandle.RetData;
			return returnData;
		}
	}
}
