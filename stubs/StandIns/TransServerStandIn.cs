// 替身（stand-in）：文件传输服务器（TransServer），ConnectClient 和 UploadFiles 以 TCP 访问。
// 申请为 <WeiXin>...</WeiXin>：check 回答文件是否存在；upload 先回答，再把其后的字节存为文件，直到客户端关闭。
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace StandIns
{
    public class TransServerStandIn
    {
        private readonly TcpListener listener;
        private readonly string root;

        public TransServerStandIn(string ip, int port, string root)
        {
            listener = new TcpListener(IPAddress.Parse(ip), port);
            this.root = root;
        }

        public void Start()
        {
            Directory.CreateDirectory(root);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StringBuilder request = new StringBuilder();
                byte[] buffer = new byte[81920];
                while (!request.ToString().Contains("</WeiXin>"))
                {
                    int n = stream.Read(buffer, 0, buffer.Length);
                    if (n == 0) return;
                    request.Append(Encoding.UTF8.GetString(buffer, 0, n));
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(request.ToString());
                XmlNode node = doc.SelectSingleNode("WeiXin");
                string fileName = node.SelectSingleNode("FileName").InnerText;
                XmlNode pathNode = node.SelectSingleNode("FilePath");
                string dir = pathNode == null ? root : Path.Combine(root, pathNode.InnerText.Trim('/', '\\'));
                string path = Path.Combine(dir, Path.GetFileName(fileName));
                switch (node.SelectSingleNode("taskType").InnerText)
                {
                    case "check":
                        Reply(stream, "<exist>" + File.Exists(path) + "</exist>");
                        break;
                    case "upload":
                        Directory.CreateDirectory(dir);
                        Reply(stream, "<result>ready</result>");
                        using (FileStream file = File.Create(path))
                        {
                            int n;
                            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                                file.Write(buffer, 0, n);
                        }
                        break;
                    default:
                        Reply(stream, "<error>unsupported taskType</error>");
                        break;
                }
            }
        }

        private static void Reply(NetworkStream stream, string inner)
        {
            byte[] data = Encoding.UTF8.GetBytes("<WeiXin>" + inner + "</WeiXin>");
            stream.Write(data, 0, data.Length);
        }
    }
}
