// Stand-in for the SMS gateways' delivery: every message is appended to the outbox file (appSetting "Outbox",
// relative to the application folder) as one line "mobile<TAB>text"; tests read it to learn OTPs.
using System.Configuration;
using System.IO;
using System.Text;
using System.Web.Hosting;

public static class Outbox
{
    static readonly object sync = new object();

    public static void Append(string mobile, string text)
    {
        string path = Path.GetFullPath(Path.Combine(HostingEnvironment.ApplicationPhysicalPath, ConfigurationManager.AppSettings["Outbox"]));
        string line = (mobile ?? "").Trim() + "\t" + (text ?? "").Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ') + "\n";
        lock (sync)
        {
            File.AppendAllText(path, line, new UTF8Encoding(false));
        }
    }
}
