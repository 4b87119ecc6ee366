using System;

namespace Printer_Utility
{
    /// <summary>
    /// A file row of a list view, kept in the settings file like ViewItem_Bin. Type is the file
    /// kind the page gives it; Size is in bytes.
    /// </summary>
    [Serializable]
    public class ViewItem_File
    {
        public ViewItem_File() { }

        public string Text;
        public string ToolTipText;
        public bool Checked;
        public string Folder;
        public uint Size;
        public int Type;
    }

    /// <summary>
    /// A row of a list view with two sub-items, kept in the settings file like ViewItem_Bin.
    /// </summary>
    [Serializable]
    public class ViewItem_General
    {
        public ViewItem_General() { }

        public string Text;
        public string ToolTipText;
        public bool Checked;
        public string Sub1;
        public string Sub2;
    }

    /// <summary>
    /// A printer found by the search: the model, the interface it was found on and its ports.
    /// </summary>
    [Serializable]
    public class ViewItem_Search
    {
        public ViewItem_Search() { }

        public string ModelName;
        public string ToolTipText;
        public bool Checked;
        public InterfaceType Type;
        public string Interface;
        public string TCPPortNumber;
        public string JetDirectPortNumber;
    }

    /// <summary>
    /// A file of the download list.
    /// </summary>
    public class FileData
    {
    }
}
