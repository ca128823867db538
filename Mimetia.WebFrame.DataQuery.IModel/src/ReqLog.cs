/*
 * Records that a logged-in user sent a request and keeps the request-code definition table in step
 * with the configured description. Save inserts the log row stamped with the current time, then
 * UpdateReqDef adds the definition if it is missing or renames it when the description has
 * changed.
 */
namespace Mimetia.WebFrame.DataQuery.IModel {
	using System;
	using Mimetia.WebFrame.Db.DAL;

	/// <summary>
	/// 系统操作日志
	/// </summary>
	internal class ReqLog
    {
		/// <summary>
		/// 操作员
		/// </summary>
		public string UserCode { get; set; }
		/// <summary>
		/// 操作编码
		/// </summary>
		public string ReqCode { get; set; }
		/// <summary>
		/// 操作描述
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 保存操作日志
		/// </summary>
		internal void Save() {
			zjwx00reqLog log = new zjwx00reqLog();
			Db.Model.zjwx00reqLog item = new Db.Model.zjwx00reqLog();
			item.userCode = this.UserCode;
			item.reqCode = this.ReqCode;
			item.sendDate = DateTime.Now;
			log.Add(item);
			UpdateReqDef();
		}

		private void UpdateReqDef() {
			zjwx00reqDef dal = new zjwx00reqDef();
			var item = dal.GetModel(this.ReqCode);
			if (item == null) {
				item = new Db.Model.zjwx00reqDef();
				item.reqCode = this.ReqCode;
				item.name = this.Description;
				dal.Add(item);
			}
			else {
				// An unchanged name causes no write.
				if (item.name == this.Description) return;
				item.name = this.Description;
				dal.Update(item);
			}
		}
	}
}
