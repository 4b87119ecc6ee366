using System;

namespace CheckAndUpdate
{
    /// <summary>
    /// Progress of a download, passed to webdata.bytesDownloaded.
    /// </summary>
    public class ByteArgs : EventArgs
    {
        public int downloaded;
        public int total;
    }
}
