namespace Mimetia.WebFrame.DataQuery.IModel {
	/// <summary>
	/// 请求处理基类，所有的消息处理类均需继承此类
	/// </summary>
	public abstract class ResponseBase : IResponse {
		/// <summary>
		/// 请求消息
		/// </summary>
		public RequestData ReqData { get; set; }

		/// <summary>
		/// 应答消息
		/// </summary>
		public ResponseData RetData { get; set; }

		/// <summary>
		/// 构造
		/// </summary>
		public ResponseBase() {
			// RetData starts non-null so handlers can fill it without creating one, and the
			// dispatcher always gets an object back.
			this.RetData = new ResponseData();
		}
		/// <summary>
		/// 处理基类
		/// </summary>
		public abstract void DoQuery();
	}
}
