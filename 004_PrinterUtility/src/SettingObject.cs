/*
 * Keeps application settings in one XML object and writes it to or reads it from an XML file
 * through XmlSerializer. A Setting is built with a folder and file name, by default the working
 * directory and Setting.xml, and Save or Load then write or replace the whole AppInfo at
 * SaveFullPath. Each save, export or load puts a width or height below MinWindowSize back to the
 * object's defaults. ViewItem_Bin is the entry type of the download firmware list held in AppInfo.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace Printer_Utility
{
    public class Setting
    {
        /// <summary>
        /// Creates a fresh AppInfo, which Load and ImportFile later replace wholesale.
        /// </summary>
        private void Init(string folder, string filename)
        {
            AppInfo = new XML();
            SaveFolder = folder;
            saveFile = filename;
        }

        public int MinWindowSize = 200;
        /// <summary>
        /// Uses the working directory at construction time, which can differ from the executable's
        /// folder.
        /// </summary>
        public Setting() { Init(Environment.CurrentDirectory, SettingFile); }

        public Setting(string folder) { Init(folder, SettingFile); }

        public Setting(string folder, string filename)  {  Init(folder, filename); }

        public bool Exists() { return File.Exists(SaveFullPath); }

        public void Delete() { File.Delete(SaveFullPath); }

        /// <summary>
        /// Only entries whose Magic is still zero are filled in, and their Arch is set with them;
        /// entries with a nonzero Magic stay as they are, and a null list is skipped.
        /// </summary>
        public void Modify()
        {
            if (AppInfo.Download_Firmware_List != null)
            {
                foreach (ViewItem_Bin item in AppInfo.Download_Firmware_List)
                {
                    if (item.Magic == 0)
                    {
                        item.Magic = 1179023425u;
                        item.Arch = 255;
                    }
                }
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file; an exception still reaches the caller
        /// after finally closes the stream.
        /// </summary>
        public void Save(string version)
        {
            FileStream fs = null;
            try
            {
                // With MinWindowSize 200, a width of 150 and a height of 600 reset both values to
                // the defaults, not just the width.
                if (AppInfo.Width < MinWindowSize || AppInfo.Height < MinWindowSize) // 太小或錯誤就回復Default值
                {
                    AppInfo.Width = AppInfo.DefaultWidth;
                    AppInfo.Height = AppInfo.DefaultHeight;
                }

                AppInfo.Version = version;
                XmlSerializer xml = new XmlSerializer((AppInfo).GetType());
                fs = new FileStream(SaveFullPath, FileMode.Create);
                xml.Serialize(fs, (AppInfo));
            }
            finally
            {
                if (fs != null)   {  fs.Close();  }            
            }   
        }

        public void ExportFile(string filename, string version)
        {
            FileStream fs = null;
            try
            {
                if (AppInfo.Width < MinWindowSize || AppInfo.Height < MinWindowSize) // 太小或錯誤就回復Default值
                {
                    AppInfo.Width = AppInfo.DefaultWidth;
                    AppInfo.Height = AppInfo.DefaultHeight;
                }

                AppInfo.Version = version;
                XmlSerializer xml = new XmlSerializer((AppInfo).GetType());
                fs = new FileStream(filename, FileMode.Create);
                xml.Serialize(fs, (AppInfo));
            }
            finally
            {
                if (fs != null) { fs.Close(); }
            }
        }

        public void Load()
        {
            FileStream fs = null;
            try
            {
                // The in-memory path is captured before deserialization replaces AppInfo and is
                // then restored, so the file's value for this field never survives a load.
                string path = AppInfo.Download_Firmware_AtmelSystemBinPath;
                XmlSerializer xml = new XmlSerializer((AppInfo).GetType());
                // FileMode.Open throws when the file is missing, so callers can check Exists
                // first.
                fs = new FileStream(SaveFullPath, FileMode.Open);
                AppInfo = (XML)xml.Deserialize(fs);
                AppInfo.Download_Firmware_AtmelSystemBinPath = path;
                if (AppInfo.Width < MinWindowSize || AppInfo.Height < MinWindowSize) // 太小或錯誤就回復Default值
                {
                    AppInfo.Width = AppInfo.DefaultWidth;
                    AppInfo.Height = AppInfo.DefaultHeight;
                }
            }
            finally
            {
                if (fs != null) { fs.Close(); }
            }    
        }

        public void ImportFile()
        {
            FileStream fs = null;
            try
            {
                string path = AppInfo.Download_Firmware_AtmelSystemBinPath;
                XmlSerializer xml = new XmlSerializer((AppInfo).GetType());
                fs = new FileStream(SaveFullPath, FileMode.Open);
                AppInfo = (XML)xml.Deserialize(fs);
                AppInfo.Download_Firmware_AtmelSystemBinPath = path;
                if (AppInfo.Width < MinWindowSize || AppInfo.Height < MinWindowSize) // 太小或錯誤就回復Default值
                {
                    AppInfo.Width = AppInfo.DefaultWidth;
                    AppInfo.Height = AppInfo.DefaultHeight;
                }
            }
            finally
            {
                if (fs != null) { fs.Close(); }
            }
        }

        /// <summary>
        /// Main_CurrentModel is read after Init has run, so Init2 gets whatever value Init left
        /// there.
        /// </summary>
        public void Reset()
        {

            AppInfo.Init();
            AppInfo.Init2(AppInfo.Main_CurrentModel);
        }

        /// <summary>
        /// Because it is static, a change here alters the file name used by every Setting created
        /// afterwards through the first two constructors.
        /// </summary>
        public static string SettingFile = "Setting.xml";

        private string saveFolder;
        private string saveFile;

        public XML AppInfo;

        public string SaveFolder { get { return saveFolder; } set { saveFolder = value; } }
        public string SaveFile { get { return saveFile; } set { saveFile = value; } }
        
        /// <summary>
        /// An empty or null folder leaves the bare file name, which resolves against the working
        /// directory; folder "conf" with "Setting.xml" gives "conf\Setting.xml" on Windows.
        /// </summary>
        public string SaveFullPath { get { return string.IsNullOrEmpty(saveFolder) ? saveFile : Path.Combine(saveFolder, saveFile); } }

    }

    /// <summary>
    /// Public fields and a parameterless constructor let XmlSerializer write and read each list
    /// entry as part of AppInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    [Serializable]
    public class ViewItem_Bin
    {
        public ViewItem_Bin() { }

        public string Text;
        public string ToolTipText;
        public bool Checked;
        public uint Magic;
        public byte Arch;
        public byte Type;
        public byte SubType;
        public uint FlashAddr;
        public uint FlashBackupAddr;
        public uint MemoryAddr;
        public uint Size;
        public uint UncompressSize;
        public string Version;
    }
}
