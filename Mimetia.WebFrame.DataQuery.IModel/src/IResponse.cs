namespace Mimetia.WebFrame.DataQuery.IModel
{
    /// <summary>
    /// 返回的数据
    /// </summary>
    public interface IResponse
    {
        /// <summary>
        /// 执行查询并压入数据
        /// </summary>
        void DoQuery();
    }
}
