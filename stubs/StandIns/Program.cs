// 替身（stand-in）程序：在本机启动三个外部服务的替身，供本项目的代码调用。
//   AppFrame 服务（登录与菜单，WCF）：AppFrameStandIn、PartnerStandIn
//   电子钱包 OAuth 令牌接口：OAuthStandIn
//   文件传输服务器（TransServer）：TransServerStandIn
// 数据取自 standins.json；地址和端口取自 StandIns.exe.config；参数一为上传文件的保存目录。
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Newtonsoft.Json;

namespace StandIns
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            StandInData data = JsonConvert.DeserializeObject<StandInData>(File.ReadAllText(Path.Combine(baseDir, ConfigurationManager.AppSettings["DataFile"])));
            string fileStore = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(baseDir, "files"));

            ServiceHost appFrame = new ServiceHost(new AppFrameStandIn(data));
            appFrame.AddServiceEndpoint(typeof(Mimetia.AppFrame.Web.Utility.ServiceReference1.IAppFrameService), new BasicHttpBinding(), ConfigurationManager.AppSettings["AppFrameServiceUrl"]);
            appFrame.Open();
            ServiceHost partner = new ServiceHost(new PartnerStandIn(data));
            partner.AddServiceEndpoint(typeof(Mimetia.WebFrame.DataQuery.Model.AppFrameService.IAppFrameService), new BasicHttpBinding(), ConfigurationManager.AppSettings["PartnerServiceUrl"]);
            partner.Open();
            new OAuthStandIn(data, ConfigurationManager.AppSettings["OAuthUrl"]).Start();
            new TransServerStandIn(ConfigurationManager.AppSettings["TransServerIP"], int.Parse(ConfigurationManager.AppSettings["TransPort"]), fileStore).Start();

            Console.WriteLine("stand-ins ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
