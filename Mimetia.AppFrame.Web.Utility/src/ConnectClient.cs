/*
 * Exchanges small XML requests and raw file bytes with a TCP server whose address and port come
 * from appSettings. Request bodies are built from tag pairs by BeginXmlTag and EndXmlTag, then
 * wrapped in the _taskTag element and written by Transfer. Receive reads text until that element's
 * closing tag appears, and GetTagValue pulls one child value out of the reply. Open must run
 * before any send or receive, because every stream operation goes through _tcpClient, and Dispose
 * closes it. TransferFile and ReceiveFile move raw file bytes over the same connection.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Configuration;
using System.Xml;
using System.IO;
using System.Web;

namespace Mimetia.AppFrame.Web.Utility
{
    public class ConnectClient : IDisposable
    {
        private string _serverIP;
        private int _port;
        /// <summary>
        /// Null until Open is called; every method that reads or writes dereferences it.
        /// </summary>
        private TcpClient _tcpClient;

        /// <summary>
        /// Seconds; multiplied by 1000 when applied as the network stream's read timeout.
        /// </summary>
        private int _readTimeOut;
        /// <summary>
        /// Element that carries the request kind: check, upload or download.
        /// </summary>
        private string _taskTypeTag;
        /// <summary>
        /// Root element that wraps every request sent by Transfer; its closing tag is what stops
        /// Receive.
        /// </summary>
        private string _taskTag;

        //接收或发送数据缓存大小
        private int _bufferSize;

        public ConnectClient()
        {
            _serverIP = ConfigurationManager.AppSettings["TransServerIP"];
            if (_serverIP == null)
                throw new Exception("在配置文件中，没有定义TransServerIP这一节");

            // int.Parse throws on a missing or non-numeric TransPort before the check below runs,
            // so that check only rejects zero or negative ports.
            _port = int.Parse(ConfigurationManager.AppSettings["TransPort"]);
            if (!(_port > 0))
                throw new Exception("在配置文件中，没有定义TransPort这一节");

            _taskTypeTag = "taskType";
            // 81920 * 2 = 163840 bytes per chunk, used for file transfers and for replies.
            _bufferSize = 81920 * 2;
            _taskTag = "WeiXin";
            _readTimeOut = 60;
        }

        /// <summary>
        /// 根据IP地址和端口号打开连接
        /// </summary>
        public void Open()
        {
            // Connects here; the constructor only reads settings.
            _tcpClient = new TcpClient(_serverIP, _port);
        }

        private void Close()
        {
            // Does nothing when Open was never called.
            if (_tcpClient == null)
                return;
            _tcpClient.Close();
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Writes every byte read from the connection to fileName until a read returns 0 because
        /// the server closed its side; a read that waits longer than _readTimeOut seconds throws
        /// instead.
        /// </summary>
        internal void ReceiveFile(string fileName)
        {
            int readNums;
            byte[] buffer = new byte[_bufferSize];
            using (BinaryWriter outStream = new BinaryWriter(File.Open(fileName, FileMode.Create)))
            {
                NetworkStream networkStream = _tcpClient.GetStream();
                networkStream.ReadTimeout = _readTimeOut * 1000;
                do
                {
                    // Read may return fewer bytes than the buffer holds, so only readNums bytes
                    // are written.
                    readNums = networkStream.Read(buffer, 0, buffer.Length);
                    if (readNums == 0)
                    {
                        break;
                    }
                    outStream.Write(buffer, 0, readNums);
                } while (networkStream.CanRead);
            }
        }

        /// <summary>
        /// Sends the local file in chunks of up to _bufferSize bytes and returns the total sent; an
        /// empty file sends nothing and returns 0.
        /// </summary>
        internal int TransferFile(string fileName)
        {
            int readNums;
            int totalBytes = 0;
            byte[] buffer = new byte[_bufferSize];
            using (BinaryReader inStream = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
            {
                while (true)
                {
                    readNums = inStream.Read(buffer, 0, _bufferSize);
                    if (readNums == 0)
                    {
                        break;
                    }
                    TransmitBuffer(buffer, readNums);
                    totalBytes += readNums;
                }
            }
            return totalBytes;
        }

        /// <summary>
        /// Collects the reply as text until it contains the closing _taskTag tag or the peer
        /// closes, and returns whatever was gathered by then.
        /// </summary>
        private string Receive()
        {
            int nums, i;
            byte[] buffer = new byte[_bufferSize];

            NetworkStream networkStream = _tcpClient.GetStream();
            networkStream.ReadTimeout = _readTimeOut * 1000;
            StringBuilder xmlInfo = new StringBuilder();
            do
            {
                nums = networkStream.Read(buffer, 0, buffer.Length);
                if (nums == 0)
                {
                    break;
                }
                // Each chunk is cut at its first zero byte. For example, a 40-byte read whose
                // bytes from index 25 on are zero appends only the first 25 bytes.
                for (i = 0; i < nums; i++)
                    if (buffer[i] == 0)
                        break;
                nums = i;

                xmlInfo.AppendFormat("{0}", Encoding.Default.GetString(buffer, 0, nums));
                // The whole accumulated text is searched after each chunk, so a closing tag split
                // across two reads is still found.
                if (xmlInfo.ToString().Contains(EndXmlTag(_taskTag)))
                {
                    break;
                }
            } while (networkStream.CanRead);

            return xmlInfo.ToString();
        }

        private void TransmitBuffer(byte[] buffer, int readNums)
        {
            NetworkStream networkStream = _tcpClient.GetStream();
            // File chunks get a 60-second write timeout; requests in Transfer get 10 seconds.
            networkStream.WriteTimeout = 60000;
            networkStream.Write(buffer, 0, readNums);
        }

        private static string EndXmlTag(string tag)
        {
            return "</" + tag + ">";
        }

        private static string BeginXmlTag(string tag)
        {
            return "<" + tag + ">";
        }

        /// <summary>
        /// 把申请的XML包发送到服务器上,包含<TaskTag>xml内容</TaskTag>
        /// </summary>
        internal void Transfer(string applXml)
        {
            // applXml is inserted as is, so it must already be XML text. For example, "<a>1</a>"
            // is sent between the _taskTag start and end tags.
            string dataStr = BeginXmlTag(_taskTag) + applXml + EndXmlTag(_taskTag);

            byte[] buffer = Encoding.Default.GetBytes(dataStr);
            NetworkStream networkStream = _tcpClient.GetStream();
            networkStream.WriteTimeout = 10000;
            networkStream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// 检查服务器上是否有指定名称的文件
        /// </summary>
        public bool HasRemoteFile(string fileName)
        {
            const string fileTag = "FileName";
            string applXml = BeginXmlTag(fileTag) + fileName + EndXmlTag(fileTag);
            applXml = applXml + BeginXmlTag(_taskTypeTag) + "check" + EndXmlTag(_taskTypeTag);
            Transfer(applXml);
            applXml = Receive();
            // The comparison is exact and case-sensitive against false.ToString(), which is
            // "False". Any other text, such as "false" or "0", returns true.
            if (GetTagValue(applXml, "exist") == false.ToString())
                return false;
            return true;
        }

        /// <summary>
        /// Parses the reply and returns the inner text of the child named tag under the root
        /// element. That root name is the same literal as _taskTag. Text that is not well-formed
        /// XML makes LoadXml throw, and a missing root throws the exception below.
        /// </summary>
        private string GetTagValue(string buffer, string tag)
        {
            string requestNode = "WeiXin";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(buffer);
            XmlNode root = doc.SelectSingleNode(requestNode);
            if (root == null)
            {
                throw new Exception("传输的申请数据包中没有root节: " + buffer);
            }
            XmlNode taskTypeNode = root.SelectSingleNode(tag);

            string taskType = taskTypeNode.InnerText;

            return taskType;
        }

        /// <summary>
        /// 把本地一个文件提交到服务上，文件名不变
        /// </summary>
        internal void SendUploadAppl(string remoteFileName)
        {
            const string fileTag = "FileName";
            string applXml = BeginXmlTag(fileTag) + remoteFileName + EndXmlTag(fileTag);
            applXml = applXml + BeginXmlTag(_taskTypeTag) + "upload" + EndXmlTag(_taskTypeTag);
            Transfer(applXml);
            // The reply is read so it is consumed from the connection; its content is not checked.
            applXml = Receive();
        }

        //把本地一个文件提交到服务上指定的目录下，文件名不变
        internal void SendUploadAppl(string remoteFileName, string remotePath)
        {
            // Same request as the one-argument overload, with a FilePath element between FileName
            // and the task type.
            const string fileTag = "FileName";
            string applXml;
            const string fileTagPath = "FilePath";
            applXml = BeginXmlTag(fileTag) + remoteFileName + EndXmlTag(fileTag);
            applXml +=BeginXmlTag(fileTagPath) + remotePath + EndXmlTag(fileTagPath);
            applXml = applXml + BeginXmlTag(_taskTypeTag) + "upload" + EndXmlTag(_taskTypeTag);
            Transfer(applXml);
            applXml = Receive();
        }

        /// <summary>
        /// No reply is read here, so the next bytes on the connection are the server's answer to
        /// this request.
        /// </summary>
        internal void SendDownloadAppl(string remoteFileName)
        {
            const string fileTag = "FileName";
            string applXml = BeginXmlTag(fileTag) + remoteFileName + EndXmlTag(fileTag);
            applXml = applXml + BeginXmlTag(_taskTypeTag) + "download" + EndXmlTag(_taskTypeTag);
            Transfer(applXml);
        }
    }
}
