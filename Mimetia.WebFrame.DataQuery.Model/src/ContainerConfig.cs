/*
 * Reads the file named by the ContainerConfig app setting and returns its whole text under the key
 * config.
 */
using Mimetia.WebFrame.DataQuery.IModel;
using Mimetia.WebFrame.Util;

namespace Mimetia.WebFrame.DataQuery.Model
{
    public class ContainerConfig : ResponseBase
    {
        public override void DoQuery()
        {
            string configData = Tools.GetFileContent(Tools.GetAppSetting("ContainerConfig"));
            this.RetData.AddReturnData("config", configData);
        }
    }
}
