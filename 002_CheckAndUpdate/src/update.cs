/*
 * Downloads a version file into a local folder, creating that folder first, and returns the saved
 * file's path, or null if the download failed.
 */
using System;
using System.IO;

namespace CheckAndUpdate
{
    class update
    {
        public static string getUpdateInfo(string downloadsURL,string versionFile,string resourceDownloadFolder)
        {
            Boolean done = false;
            if (!Directory.Exists(resourceDownloadFolder))
            {
                Directory.CreateDirectory(resourceDownloadFolder);
            }
            done = webdata.downloadFromWeb(downloadsURL, versionFile, resourceDownloadFolder);
            // The path is plain string concatenation, so the folder must end with a separator.
            if(done)
                return resourceDownloadFolder + versionFile;
            else
                return null;
        }
    }
}
