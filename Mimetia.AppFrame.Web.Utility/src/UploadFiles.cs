/*
 * Uploads local files through a ConnectClient and reads related settings from the application
 * config. Each upload method checks that the local file exists, sends an upload request naming the
 * remote file (and, in two variants, a remote path), then transfers the file's contents. TcpClient
 * must be assigned before any upload, because the methods call the field directly.
 * GetInterfaceUrl, GetExportPath and GetWxNwPath throw when their setting is missing.
 */
using System;
using System.Configuration;
using Mimetia.AppFrame.Web.Utility.ServiceReference1;

namespace Mimetia.AppFrame.Web.Utility
{
	/// <summary>
	/// 上传组件的基类
	/// </summary>
	public class UploadFiles
	{
		/// <summary>
		/// Shared by every upload method; stays null until the TcpClient property is set.
		/// </summary>
		private ConnectClient _tcpClient;
		protected string MsgCode;
		protected string PsnNo;
		protected string ExtraPara;
  
		private  Guid _fileId;
		private string _localFileName;
		private string _remoteFileName;
		private string _extName;
		private string _localPath;

		#region 属性
		public ConnectClient TcpClient
		{
			get{return  _tcpClient;}
			set{ _tcpClient = value;}
		}

		public string ExtName
		{
			get
			{
				return _extName;
			}
			set
			{
				_extName = value;
			}
		}

		public string RemoteFileName
		{
			get
			{
				return _remoteFileName;
			}
			set
			{
				_remoteFileName = value;
			}
		}

		protected string LocalFileName
		{
			get
			{
				return _localFileName;
			}
			set
			{
				_localFileName = value;
			}
		}

		public string LocalPath
		{
			get
			{
				return _localPath;
			}
			set
			{
				_localPath = value;
			}
		}

		protected Guid FileId
		{
			set
			{
				_fileId = value;
			}
		}
		protected string ControlName
		{
			get
			{
				  // Parts are joined with no separator, so LocalPath needs a trailing one:
				  // "C:\out\" plus "a" gives "C:\out\a.ctl".
				  return LocalPath + LocalFileName + ".ctl";
			}
		}
		#endregion
		protected void RegistControlFile()
		{
			// Passing false for append creates or truncates the file, and closing it at once
			// leaves an empty control file.
			System.IO.TextWriter writer=new System.IO.StreamWriter(ControlName,false,System.Text.Encoding.Default);
			writer.Close();
		}

		private void CheckValidUploadFileName(string remoteFileName)
		{
			// Any dot passes, so "a.b" is accepted and "name" throws.
			int index = remoteFileName.IndexOf('.');
			if(index <0)
			{
				throw new Exception("文件没有后缀名:"
					+ remoteFileName);
			}		
		}
  
		public string GetInterfaceUrl()
		{
			string interfaceUrl = ConfigurationManager.AppSettings["WxUrl"];
			if(interfaceUrl==null) throw new Exception("在配置文件中，没有定义WxUrl这一节");	
			return interfaceUrl;
		}

		public string GetExportPath()
		{
			string interfaceUrl = ConfigurationManager.AppSettings["ExportPath"];
			if(interfaceUrl==null) throw new Exception("在配置文件中，没有定义ExportPath这一节");	
			return interfaceUrl;
			
		}

		public string GetWxNwPath()
		{
			string interfaceUrl = ConfigurationManager.AppSettings["WxNwUrl"];
			if(interfaceUrl==null) throw new Exception("在配置文件中，没有定义WxNwUrl这一节");	
			return interfaceUrl;
		}

		protected string GetFileExt(string fileName)
		{
			// Takes the last dot and keeps it, so "a.tar.gz" gives ".gz".
			int index = fileName.LastIndexOf('.');
			if(index < 0) return string.Empty;
			else return fileName.Substring(index); 
		}

		public void CheckFileType(string fileExt)
		{
			// The match is exact and case-sensitive: with ".jpg|.png" configured, ".jpg" passes
			// but "jpg" or ".JPG" throws.
			string FileExt = ConfigurationManager.AppSettings["FileExt"];
			// The configured list is split on "|" and the extension must equal one entry.
			if(Array.IndexOf(FileExt.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries), fileExt)<0)
				throw new Exception("非法的上传文件类型" + fileExt + ",合法的类型为：" + FileExt);
		}

		public void UploadFile(string localFileName,string localPath,string remoteFileName)
		{
			if(!System.IO.File.Exists(localPath + localFileName))
			{
				throw new Exception("找不到本地文件："+localFileName);
			}

			//检查是否可以进行本文件的上传
			CheckValidUploadFileName(remoteFileName);
			
			//发送申请
			_tcpClient.SendUploadAppl(remoteFileName);
			// Reads the file from localPath and localFileName joined with no separator, the same
			// path the existence check used.
			_tcpClient.TransferFile(localPath + localFileName);
		}

		
		/// <summary>
		/// Unlike the three-argument overload, this one does not require a dot in the remote file
		/// name.
		/// </summary>
		public void UploadFile(string localFileName,string localPath,string remoteFileName,string remotePath)
		{
				if(!System.IO.File.Exists(localPath + localFileName))
			{
				throw new Exception("找不到本地文件："+localFileName);
			}

			//发送申请
			_tcpClient.SendUploadAppl(remoteFileName,remotePath);
			_tcpClient.TransferFile(localPath + localFileName);
		}
		
	


		/// <summary>
		/// Here localPath is the full path of the file itself, not a folder.
		/// </summary>
		public void UploadFileC(string localPath,string remoteFileName,string remotePath)
		{
			if(!System.IO.File.Exists(localPath))
			{
				throw new Exception("找不到本地文件："+localPath);
			}

			//发送申请
			_tcpClient.SendUploadAppl(remoteFileName,remotePath);
			_tcpClient.TransferFile(localPath);
		}
	}

}
