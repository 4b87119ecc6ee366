/*
 * Downloads one file through WebRequest into memory and raises the static bytesDownloaded event
 * with progress while reading. It then writes the bytes to a file in the target folder. Any
 * exception along the way is caught and turned into a false result, so callers learn only success
 * or failure.
 */
using System;
using System.IO;
using System.Net;

namespace CheckAndUpdate
{
    public delegate void BytesDownloadedEventHandler(ByteArgs e);

    class webdata
    {
        public static event BytesDownloadedEventHandler bytesDownloaded;

        public static Boolean downloadFromWeb(String URL, String file, String targetFolder)
        {
            try
            {
                String currentFile;
                String currentURL;

                // URLs starting with "http" get spaces encoded as %20, while other URLs, such as
                // local paths, get %20 decoded back to spaces.
                if (URL.IndexOf("http") == 0)
                {
                    currentFile = file.Replace(" ", "%20");
                    currentURL = URL.Replace(" ", "%20");
                }
                else
                {
                    currentFile = file.Replace("%20", " ");
                    currentURL = URL.Replace("%20", " ");
                }

                byte[] myDataBuffer = new byte[0];
                WebRequest req = WebRequest.Create(currentURL + currentFile);
                WebResponse response = req.GetResponse();
                Stream stream = response.GetResponseStream();

                byte[] buffer = new byte[1048576];

                // ContentLength is the size the server declares and is -1 when unknown; it only
                // feeds the progress totals.
                int streamLength = (int)response.ContentLength; // len

                ByteArgs args = new ByteArgs();
                args.downloaded = 0;
                args.total = streamLength;

                if (bytesDownloaded != null)
                    bytesDownloaded(args);

                MemoryStream memStream = new MemoryStream();

                while (true)
                {
                    int bytesRead = stream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        //report progress 100%
                        args.downloaded = streamLength;
                        args.total = streamLength;
                        if (bytesDownloaded != null)
                            bytesDownloaded(args);

                        break;
                    }

                    memStream.Write(buffer, 0, bytesRead);

                    // Each report carries the size of the chunk just read, not a running sum:
                    // reads of 1048576 and then 500000 bytes report those two values, and the
                    // final report gives the total.
                    args.downloaded = bytesRead;
                    args.total = streamLength;
                    if (bytesDownloaded != null)
                        bytesDownloaded(args);
                }

                myDataBuffer = memStream.ToArray();
                stream.Close();
                memStream.Close();

                // The output name uses the unaltered file argument, and targetFolder is joined
                // without a separator, so it needs a trailing one; FileMode.Create overwrites an
                // existing file.
                FileStream newFile = new FileStream(targetFolder + file, FileMode.Create);
                newFile.Write(myDataBuffer, 0, myDataBuffer.Length);
                newFile.Close();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
