// 替身（stand-in）：Microsoft.Reporting.WebForms.IReportServerCredentials。
// ReportViewer 包在此处的 NuGet 上没有，这里只保留 CustomReportCredentials 实现的三个成员。
using System.Net;
using System.Security.Principal;

namespace Microsoft.Reporting.WebForms
{
    public interface IReportServerCredentials
    {
        WindowsIdentity ImpersonationUser { get; }

        ICredentials NetworkCredentials { get; }

        bool GetFormsCredentials(out Cookie authCookie, out string user, out string password, out string authority);
    }
}
