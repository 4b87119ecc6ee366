using System;

namespace CheckAndUpdate
{
    /// <summary>
    /// Progress of a download, passed to BytesDownloadedEventHandler. total is the length the
    /// server reported (-1 when it sent none).
    /// </summary>
    public class ByteArgs : EventArgs
    {
        public int downloaded;
        public int total;
    }
}
