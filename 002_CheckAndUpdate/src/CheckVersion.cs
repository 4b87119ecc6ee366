using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CheckAndUpdate
{
    /// <summary>
    /// Looks for a newer release of the program in the version file at an address.
    /// The version file is XML with one Program element per release:
    ///   &lt;Versions&gt;
    ///     &lt;Program Title="Printer Utility" Version="1.2.0.0" Download="https://updates.example/PrinterUtility.zip" /&gt;
    ///   &lt;/Versions&gt;
    /// Download is optional; without it the folder of the version file is offered.
    /// </summary>
    public static class CheckVersion
    {
        /// <summary>
        /// Downloads the version file and compares the newest version listed for title with
        /// version. A newer one is reported and its download offered; that none is newer, or that
        /// the file could not be had, is reported only when the user asked for the check.
        /// </summary>
        public static void CheckNewVersion(bool userAsked, string url, string title, string version)
        {
            string downloadAddress;
            string message = GetUpdateMessage(userAsked, url, title, version, out downloadAddress);
            if (null == message)
                return;

            if (null == downloadAddress)
            {
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (DialogResult.Yes == MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                Process.Start(downloadAddress);
            }
        }

        /// <summary>
        /// The message that CheckNewVersion shows, or null when it stays silent. downloadAddress
        /// is set only when a newer version is listed.
        /// </summary>
        public static string GetUpdateMessage(bool userAsked, string url, string title, string version, out string downloadAddress)
        {
            downloadAddress = null;
            // getUpdateInfo takes the folder and the file name apart, and so does the download
            // address offered when the file gives none.
            int split = Math.Max(url.LastIndexOf('/'), url.LastIndexOf('\\')) + 1;
            string folderUrl = url.Substring(0, split);
            string folder = Path.Combine(Path.GetTempPath(), "CheckAndUpdate") + Path.DirectorySeparatorChar;
            string file = update.getUpdateInfo(folderUrl, url.Substring(split), folder);
            XDocument document = null;
            try
            {
                if (null != file)
                    document = XDocument.Load(file);
            }
            catch (System.Xml.XmlException)
            {
            }
            // A file that can't be had or read counts as a failed download.
            if (null == document)
                return userAsked ? "The version information could not be read from " + url + "." : null;

            Version current = new Version(version);
            Version newest = null;
            string newestAddress = null;
            foreach (XElement program in document.Descendants("Program").Where(p => (string)p.Attribute("Title") == title))
            {
                Version listed;
                if (!Version.TryParse((string)program.Attribute("Version"), out listed))
                    continue;
                if (null == newest || listed > newest)
                {
                    newest = listed;
                    newestAddress = (string)program.Attribute("Download") ?? folderUrl;
                }
            }

            if (null != newest && newest > current)
            {
                downloadAddress = newestAddress;
                return string.Format("{0} {1} is available (this is {2}). Open the download?", title, newest, current);
            }
            return userAsked ? string.Format("{0} {1} is the newest version.", title, current) : null;
        }
    }
}
