/*
 * Runs a sample session against the application framework client. It logs in with a temporary
 * password from the first argument and an optional app id, which defaults to 1, then prints the
 * user and the menu entries. It uploads a temp file over one connection, checks over a second
 * connection that the remote file exists, and logs out. The exit code is 1 when login fails or any
 * error was recorded, and 0 otherwise.
 */
using System;
using System.IO;
using Mimetia.AppFrame.Web.Control;
using Mimetia.AppFrame.Web.Service.Structs;
using Mimetia.AppFrame.Web.Utility;

namespace AppFrameExample
{
    /// <summary>
    /// 用法：AppFrameExample.exe 临时密码 [应用ID]
    /// 以临时密码登录，读取用户和菜单，上传一个文件并确认服务器上已有
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // int.Parse throws on a non-numeric second argument; with no arguments at all, an
            // empty temporary password is sent.
            int appId = args.Length > 1 ? int.Parse(args[1]) : 1;
            MyError err = new MyError();

            CLogin login = new CLogin();
            login.SetLoginValue(new SLogin { AppId = appId, TempLoginCert = args.Length > 0 ? args[0] : "" });
            string cert = login.GetLoginCert(err);
            // A null credential means login failed; every later step needs the credential, so the
            // program stops here.
            if (cert == null)
            {
                Console.WriteLine("登录失败：" + err.GetSeperatedErrorString("; "));
                return 1;
            }

            SUser user = new CUser().getUserInfo(appId, cert, err);
            Console.WriteLine("用户：{0} {1}，{2} {3}", user.userCode, user.userName, user.branchName, user.deptName);

            SAppTree[] trees;
            SFuncUrl[] urls;
            new CAppTree().GetMenuTree(appId, cert, out trees, out urls, err);
            // A null tree array is treated as empty, so the loop prints nothing instead of
            // throwing.
            foreach (SAppTree node in trees ?? new SAppTree[0])
                Console.WriteLine("菜单：{0} {1} {2}（上级 {3}）", node.type, node.id, node.name, node.upId);

            string dir = Path.GetTempPath();
            string local = "appframe-example.txt";
            File.WriteAllText(Path.Combine(dir, local), "示例文件 " + DateTime.Now);
            // Adding the current ticks gives each run its own remote name, so the existence check
            // refers to this run's upload.
            string remote = "example-" + DateTime.Now.Ticks + ".txt";
            UploadFiles upload = new UploadFiles();
            upload.CheckFileType(".txt");
            // The using block disposes the upload connection when the upload ends, even if it
            // throws; the check below opens its own client.
            using (upload.TcpClient = new ConnectClient())
            {
                upload.TcpClient.Open();
                // The local name is a bare file name and the directory is passed separately, with
                // "/" appended unless the directory already ends with it.
                upload.UploadFile(local, dir.EndsWith("/") ? dir : dir + "/", remote);
            }
            using (ConnectClient client = new ConnectClient())
            {
                client.Open();
                Console.WriteLine("上传：{0}，服务器上已有：{1}", remote, client.HasRemoteFile(remote));
            }

            // err also holds errors from the earlier user and menu calls, so the final check
            // covers the whole run, not only the logout.
            login.LogOut(cert, appId.ToString(), err);
            Console.WriteLine(err.IsHasError ? "错误：" + err.GetSeperatedErrorString("; ") : "已退出");
            return err.IsHasError ? 1 : 0;
        }
    }
}
