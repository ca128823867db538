/*
 * Test responses: DoQuery does nothing, and TestEncryptData checks the request's verification code
 * through SystemModel when the request asks for it, then returns a fixed masked idNo.
 */
using Mimetia.WebFrame.DataQuery.IModel;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Db.Model;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.DataQuery.Model
{
    public class TestModel : ResponseBase
    {
        public override void DoQuery()
        {
        }

        /// <summary>
        /// 测试加密数据的传输
        /// </summary>
        public void TestEncryptData()
        {
            if (ReqData.ChkVerifyCode)
            {
                var model = new SystemModel();
                model.ReqData = ReqData;
                model.ChkVerifyCode();
            }

            this.RetData.AddReturnData("idNo", "3308****4435");
        }
    }
}
