// Stand-in for the AutoUpdater.NET library (namespace AutoUpdaterDotNET). It fetches the update XML
// at the url given to Start, compares its version with the running program's, and when that version
// is newer offers the update; Yes opens the download url. An unreachable url or a bad file is silent.
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        public static bool ShowRemindLaterButton { get; set; } = true;

        public static bool ShowSkipButton { get; set; } = true;

        public static bool RunUpdateAsAdmin { get; set; }

        public static void Start(string appCast)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                using (WebClient client = new WebClient())
                {
                    doc.LoadXml(client.DownloadString(appCast));
                }
                Version current = Assembly.GetEntryAssembly().GetName().Version;
                Version offered = new Version(doc.SelectSingleNode("/item/version").InnerText.Trim());
                string download = doc.SelectSingleNode("/item/url").InnerText.Trim();
                if (offered <= current)
                {
                    return;
                }
                if (MessageBox.Show("A new version " + offered + " is available. You are using version " + current +
                        ".\n\nDo you want to update the application now?", "Update Available", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(download);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Update check - " + ex.Message);
            }
        }
    }
}
