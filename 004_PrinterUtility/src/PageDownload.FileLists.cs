/*
 * Keeps the download page's per-tab file lists: it builds them from saved settings, stores them
 * back, adds or refreshes rows from files on disk and sends the checked files. Loading goes
 * LoadSetting_* → LoadFileList → AddItemToListView → CreateListViewItem; a file still on disk is
 * read again, while a missing one is rebuilt from its saved values. SaveFileList turns the rows
 * back into ViewItem_File values, reading the size column that CreateListViewItem wrote. Rows are
 * keyed by full path (item.Name), which is how refreshing and removing find them. Sending fills
 * the shared sendFileList field before the progress dialog runs CallBack_GeneralSend, and always
 * clears it afterwards. Drag and drop and the context menu act on the selected tab's list, found
 * through PageBase's tab table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Common_Method;

namespace Printer_Utility
{
    public partial class PageDownload : PageBase
    {
        #region Font, Font General and General tabs
        /// <summary>
        /// Loads read from the XML passed in, while saves write straight into setting.AppInfo; both
        /// font tabs use the same group names, Constant.strFontType.
        /// </summary>
        private void LoadSetting_Font(ref XML paraValue)
        {
            LoadFileList("tabPage_Font", listView_Font, Constant.strFontType, paraValue.Download_Font_List);
        }

        private void SaveSetting_Font()
        {
            // SaveFileList builds a new array, so the stored list is replaced as a whole and not
            // merged.
            setting.AppInfo.Download_Font_List = SaveFileList(listView_Font, Constant.strFontType);
        }

        private void LoadSetting_Font_General(ref XML paraValue)
        {
            LoadFileList("tabPage_Font_General", listView_Font_General, Constant.strFontType, paraValue.Download_Font_General_List);
        }

        private void SaveSetting_Font_General()
        {
            setting.AppInfo.Download_Font_General_List = SaveFileList(listView_Font_General, Constant.strFontType);
        }

        private void LoadSetting_General(ref XML paraValue)
        {
            LoadFileList("tabPage_General", listView_General, Constant.strGereralType, paraValue.Download_General_List);
        }

        private void SaveSetting_General()
        {
            setting.AppInfo.Download_General_List = SaveFileList(listView_General, Constant.strGereralType);
        }

        /// <summary>
        /// Sets up a file list's columns (name, folder, size) and groups, then fills it as
        /// LoadSetting_Graphics does: saved files that still exist are read again, the others are
        /// restored from the saved values.
        /// </summary>
        private void LoadFileList(string tabPageName, ListView listView, string[] groups, ViewItem_File[] list)
        {
            listView.BeginUpdate();
            // ListView.Clear drops the columns as well as the rows, so the three headers can be
            // added again on every load without doubling.
            listView.Clear();

            ColumnHeader header1 = new ColumnHeader();
            header1.Text = GetResourceString.GetString("TITLE_FILENAME");
            header1.TextAlign = HorizontalAlignment.Left;
            // Column widths are in pixels; the folder column is the widest because it holds full
            // directory paths.
            header1.Width = 140;

            ColumnHeader header2 = new ColumnHeader();
            header2.Text = GetResourceString.GetString("TITLE_IN_FOLDER");
            header2.TextAlign = HorizontalAlignment.Left;
            header2.Width = 270;

            ColumnHeader header3 = new ColumnHeader();
            header3.Text = GetResourceString.GetString("TITLE_SIZE");
            // Sizes are right-aligned so the byte counts line up.
            header3.TextAlign = HorizontalAlignment.Right;
            header3.Width = 80;

            listView.Columns.AddRange(new ColumnHeader[] { header1, header2, header3 });

            // ListView.Clear leaves groups in place, so they are cleared here to keep a reload
            // from adding each group twice.
            listView.Groups.Clear();
            foreach (string item in groups)
            {
                // The group key is the raw resource name and only the header is translated;
                // SaveFileList looks up Group.Name in the same array, so the key must stay
                // untranslated.
                listView.Groups.Add(item, GetResourceString.GetString(item));
            }

            // With nothing saved (null), the list gets its columns and groups but no rows.
            if (list != null)
            {
                foreach (ViewItem_File item in list)
                {
                    // ToolTipText holds the full path. A file that still exists is read again, so
                    // its size and folder are current and only the saved check is kept; a missing
                    // file comes back with the saved name, folder and size.
                    if (File.Exists(item.ToolTipText))
                        AddItemToListView(tabPageName, null, item.ToolTipText, item.Checked);
                    else
                        AddItemToListView(tabPageName, null, item);
                }
            }
            listView.EndUpdate();
        }

        /// <summary>
        /// The rows of a file list as saved settings; Type is the index of the row's group.
        /// </summary>
        private ViewItem_File[] SaveFileList(ListView listView, string[] groups)
        {
            // The array has one entry per row, so an empty list saves an empty array and not null.
            ViewItem_File[] list = new ViewItem_File[listView.Items.Count];
            for (int i = 0; i < list.Length; i++)
            {
                ListViewItem item = listView.Items[i];
                list[i] = new ViewItem_File();
                list[i].Text = item.Text;
                list[i].ToolTipText = item.ToolTipText;
                list[i].Checked = item.Checked;
                // IndexOf gives -1 for a row with no group or a group not in the array; Math.Max
                // turns that into 0, so such a row reloads into the first group.
                list[i].Type = Math.Max(0, Array.IndexOf(groups, (null == item.Group) ? null : item.Group.Name));
                // SubItems[0] is the row's own text (the file name), so the folder is at 1 and the
                // size at 2.
                list[i].Folder = item.SubItems[1].Text;
                // The size column reads "<bytes> B".
                list[i].Size = Convert.ToUInt32(item.SubItems[2].Text.Split(' ')[0], 10);
            }
            return list;
        }

        private void button_Font_Send_Click(object sender, EventArgs e)
        {
            // Answering No returns before the list is looked at; font sends ask first, while the
            // general send goes straight on.
            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_DOWNLOAD_FONT"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            SendCheckedFiles(listView_Font, "TITLE_DOWNLOAD_FONT_FILE");
        }

        private void button_Font_General_Send_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_DOWNLOAD_FONT"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            SendCheckedFiles(listView_Font_General, "TITLE_DOWNLOAD_FONT_FILE");
        }

        private void button_General_Send_Click(object sender, EventArgs e)
        {
            SendCheckedFiles(listView_General, "TITLE_DOWNLOAD_GENERAL_FILE");
        }

        /// <summary>
        /// Sends the checked files of a list as they are, in list order, through
        /// CallBack_GeneralSend; the progress dialog shows the title with this resource key.
        /// </summary>
        private void SendCheckedFiles(ListView listView, string titleKey)
        {
            // With no checked row, a warning is shown and nothing is sent.
            if (0 == listView.CheckedItems.Count)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // sendFileList is a page field, so it is filled here for the dialog's worker callback
            // and holds only this send's paths.
            sendFileList = new List<string>();
            foreach (ListViewItem item in listView.CheckedItems)
            {
                // A checked file that has gone since it was listed cancels the whole send rather
                // than being skipped, and the field is reset so no partial list remains.
                if (!File.Exists(item.ToolTipText))
                {
                    MessageBox.Show(string.Format(GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), item.ToolTipText), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    sendFileList = null;
                    return;
                }
                // Paths are added in CheckedItems order, which follows the list's row order.
                sendFileList.Add(item.ToolTipText);
            }

            try
            {
                ProgressForm dlg = new ProgressForm();
                dlg.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_GeneralSend);
                // The main form is passed as the worker's argument.
                dlg.Argument = parentForm;
                dlg.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                dlg.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                dlg.Text = GetResourceString.GetString(titleKey);
                dlg.MessageBoxCaption = FormMain.appTitle;
                dlg.AddDateTimeInfo = parentForm.AddDataTimeInfo;

                // ShowDialog blocks until the worker finishes or the user cancels.
                DialogResult ret = dlg.ShowDialog();

                // On Abort, the open stream and the current connection are closed so neither stays
                // open for the next transfer.
                if (ret == DialogResult.Abort)
                {
                    if (null != parentForm.CurrentStream)
                    {
                        parentForm.CurrentStream.Close();
                        parentForm.CurrentStream = null;
                    }
                    parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported with the page name and the method name and are not
                // passed on to the caller.
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // These asserts run only in debug builds and expect every path, including Abort,
                // to end with no stream or connection left.
                Debug.Assert(null == parentForm.CurrentStream);
                Debug.Assert(null == parentForm.CurrentConnection);
                // The field is cleared on every outcome, whether the send succeeds, is aborted or
                // throws.
                sendFileList = null;
            }
        }

        /// <summary>
        /// Asks for the folder that holds the system bin files of the Atmel boot mode. It is
        /// called from the download worker, so the dialog is shown on the page's own thread.
        /// </summary>
        private void AtmelSystemBinFolderSelect(PageDownload page)
        {
            // Off the UI thread, Invoke runs this same method on the page's thread and blocks
            // until it returns, so the caller sees the updated path afterwards.
            if (page.InvokeRequired)
            {
                page.Invoke(new Action<PageDownload>(AtmelSystemBinFolderSelect), page);
                return;
            }
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog opens at the stored path; Cancel leaves the setting as it was.
                fbd.SelectedPath = page.setting.AppInfo.Download_Firmware_AtmelSystemBinPath;
                if (DialogResult.OK == fbd.ShowDialog())
                {
                    page.setting.AppInfo.Download_Firmware_AtmelSystemBinPath = fbd.SelectedPath;
                }
            }
        }
        #endregion

        #region List view items
        /// <summary>
        /// The list named listViewName, or the tab's own list when no name is given.
        /// </summary>
        private ListView GetListView(string tabPageName, string listViewName)
        {
            // With no name, the tab's own list comes from the pageCallBack table; otherwise all
            // child controls are searched recursively by name, and a match that isn't a ListView
            // yields null.
            if (null == listViewName)
                return GetListViewObject(tabPageName);
            return Controls.Find(listViewName, true).FirstOrDefault() as ListView;
        }

        /// <summary>
        /// Adds the file at path str, or refreshes its row when it is listed already (rows are
        /// keyed by full path; a refreshed row keeps its check). A firmware file is shown by the
        /// header at its start, every other file by name, folder and size. Returns false, and adds
        /// nothing, when the file doesn't exist.
        /// </summary>
        private bool AddItemToListView(string tabPageName, string listViewName, string str, bool check)
        {
            // A missing list and a missing file both return false without changing anything.
            ListView listView = GetListView(tabPageName, listViewName);
            FileInfo fi = new FileInfo(str);
            if (null == listView || !fi.Exists)
                return false;

            object viewItem;
            // The firmware tab is recognised only by its tab page name.
            if ("tabPage_Firmware" == tabPageName)
            {
                // The buffer is the marshalled size of BinHead, so only that many bytes are read
                // from the start of the file.
                byte[] head = new byte[Marshal.SizeOf(typeof(Atmel_Module.BinHead))];
                using (FileStream fs = fi.OpenRead())
                {
                    // If the file is shorter than the header, the bytes that were not read stay
                    // zero.
                    fs.Read(head, 0, head.Length);
                }
                Atmel_Module.BinHead binhead = (Atmel_Module.BinHead)ConvertFunction.ByteArrayToStructure(head, typeof(Atmel_Module.BinHead), 0);
                ViewItem_Bin vib = new ViewItem_Bin();
                vib.Text = fi.Name;
                vib.ToolTipText = str;
                vib.Checked = check;
                vib.Magic = (uint)binhead.magic;
                vib.Arch = (byte)binhead.arch;
                vib.Type = (byte)binhead.type;
                vib.SubType = (byte)binhead.subtype;
                vib.FlashAddr = (uint)binhead.flashaddr;
                vib.FlashBackupAddr = (uint)binhead.flashbackupaddr;
                vib.MemoryAddr = (uint)binhead.memoryaddr;
                vib.Size = (uint)binhead.size;
                vib.UncompressSize = (uint)binhead.uncompresssize;
                // The version field is ASCII, and its trailing NUL padding is stripped.
                vib.Version = Encoding.ASCII.GetString(binhead.version).TrimEnd('\0');
                viewItem = vib;
            }
            else
            {
                ViewItem_File vif = new ViewItem_File();
                vif.Text = fi.Name;
                vif.ToolTipText = str;
                vif.Checked = check;
                // The group index comes from the extension on the font tabs and is 0 on the other
                // tabs.
                vif.Type = GetFileType(tabPageName, str);
                vif.Folder = fi.DirectoryName;
                vif.Size = (uint)fi.Length;
                viewItem = vif;
            }

            // The lookup is by key, the full path set as item.Name, and gives null when the path
            // isn't listed.
            ListViewItem existItem = listView.Items[str];
            if (null != existItem)
            {
                // The row is rebuilt from the file but keeps the old row's check. AddFiles passes
                // false, yet a file that is already checked and dropped again stays checked.
                ListViewItem item = CreateListViewItem(listView, viewItem);
                item.Checked = existItem.Checked;
                // Replacing at the same index keeps the row in its place in the list.
                listView.Items[existItem.Index] = item;
            }
            else
            {
                listView.Items.Add(CreateListViewItem(listView, viewItem));
            }
            return true;
        }

        /// <summary>
        /// Adds a row from saved values (a ViewItem_Bin on the firmware tab, a ViewItem_File on the
        /// others), for a file that is no longer there to be read.
        /// </summary>
        private void AddItemToListView(string tabPageName, string listViewName, object viewItem_obj)
        {
            ListView listView = GetListView(tabPageName, listViewName);
            if (null == listView)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The row is appended as given; no lookup by path is made here.
            listView.Items.Add(CreateListViewItem(listView, viewItem_obj));
        }

        /// <summary>
        /// A firmware row has the columns of LoadSetting_Firmware, in the form SaveSetting_Firmware
        /// reads back; it sits in the group of its magic, arch and type (the first group when none
        /// matches). A file row has name, folder and "size B", in the group its Type indexes.
        /// </summary>
        private ListViewItem CreateListViewItem(ListView listView, object viewItem_obj)
        {
            // Name is set to the full path because that is the key other methods use to look rows
            // up.
            ListViewItem item = new ListViewItem();
            ViewItem_Bin vib = viewItem_obj as ViewItem_Bin;
            if (null != vib)
            {
                item.Name = vib.ToolTipText;
                item.Text = vib.Text;
                item.ToolTipText = vib.ToolTipText;
                item.Checked = vib.Checked;
                // The type label is a resource key chosen by GetAtmelType and shown translated.
                item.SubItems.Add(GetResourceString.GetString(GetAtmelType(vib)));
                // The sub type is shown as a number when Type is 4 or when SubType lies beyond
                // strAtmelSubType, so the array is never indexed out of range. For example, a
                // SubType of 7 with five names shows "7".
                if (4 == vib.Type || vib.SubType >= Constant.strAtmelSubType.Length)
                    item.SubItems.Add(vib.SubType.ToString(System.Globalization.CultureInfo.InvariantCulture));
                else
                    item.SubItems.Add(GetResourceString.GetString(Constant.strAtmelSubType[vib.SubType]));
                // The three addresses are written in hex by DigitToHex.
                item.SubItems.Add(ConvertFunction.DigitToHex(vib.FlashAddr, true));
                item.SubItems.Add(ConvertFunction.DigitToHex(vib.FlashBackupAddr, true));
                item.SubItems.Add(ConvertFunction.DigitToHex(vib.MemoryAddr, true));
                // "{0:0} B" writes a whole number followed by " B", so 1024 becomes "1024 B"; the
                // save side splits on the space to read the number back.
                item.SubItems.Add(string.Format("{0:0} B", vib.Size));
                item.SubItems.Add(string.Format("{0:0} B", vib.UncompressSize));
                item.SubItems.Add(vib.Version);
                // If no group has the key from GetAtmelGroupName, the row goes to the group of the
                // first strAtmelType entry.
                item.Group = listView.Groups[GetAtmelGroupName(vib)] ?? listView.Groups[Constant.strAtmelType[0].Name];
            }
            else
            {
                // Any object that isn't a ViewItem_Bin must be a ViewItem_File; anything else
                // throws InvalidCastException here.
                ViewItem_File vif = (ViewItem_File)viewItem_obj;
                item.Name = vif.ToolTipText;
                item.Text = vif.Text;
                item.ToolTipText = vif.ToolTipText;
                item.Checked = vif.Checked;
                item.SubItems.Add(vif.Folder);
                item.SubItems.Add(string.Format("{0:0} B", vif.Size));
                // A Type beyond the list's groups leaves the row without a group.
                if ((int)vif.Type < listView.Groups.Count)
                    item.Group = listView.Groups[(int)vif.Type];
            }
            return item;
        }

        /// <summary>
        /// The group index of a file: on the font tabs by extension (Constant.strFontType: bitmap,
        /// TrueType/OpenType, unknown); on the others the single group.
        /// </summary>
        private int GetFileType(string tabPageName, string path)
        {
            // Lists other than the two font tabs have a single group, so every file gets index 0.
            if ("tabPage_Font" != tabPageName && "tabPage_Font_General" != tabPageName)
                return 0;
            // The extension is lowercased so ".TTF" matches ".ttf"; a name with no extension, or
            // any other extension, falls to group 2.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".fnt":
                    return 0;
                case ".ttf":
                case ".otf":
                    return 1;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Rows are removed by path key; a path not in the list changes nothing.
        /// </summary>
        private void RemoveItemFromListView(string tabPageName, string listViewName, string str)
        {
            ListView listView = GetListView(tabPageName, listViewName);
            if (null != listView && null != listView.Items[str])
            {
                listView.Items.Remove(listView.Items[str]);
            }
        }

        /// <summary>
        /// Removal is by position, and an index out of range throws.
        /// </summary>
        private void RemoveItemFromListView(string tabPageName, string listViewName, int index)
        {
            ListView listView = GetListView(tabPageName, listViewName);
            if (null != listView)
            {
                listView.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Acts on the selected tab's list; BeginUpdate and EndUpdate make it repaint once, not
        /// once per row.
        /// </summary>
        private void SetListViewItemChecked(SelectType type)
        {
            ListView listView = GetListViewObject(tabControl_Download.SelectedTab.Name);
            if (null == listView) return;
            listView.BeginUpdate();
            foreach (ListViewItem item in listView.Items)
            {
                switch (type)
                {
                    case SelectType.SelectAll:
                        item.Checked = true;
                        break;
                    case SelectType.RejectAll:
                        item.Checked = false;
                        break;
                    case SelectType.InvertAll:
                        item.Checked = !item.Checked;
                        break;
                }
            }
            listView.EndUpdate();
        }
        #endregion

        #region List view events
        private void listView_Basic_Main_Enter(object sender, EventArgs e)
        {
            // mainFocus records which of the two basic lists was entered last, set before
            // SetListviewFont runs.
            mainFocus = true;
            SetListviewFont();
        }

        private void listView_Basic_Data_Enter(object sender, EventArgs e)
        {
            mainFocus = false;
            SetListviewFont();
        }

        /// <summary>
        /// The lists that use this take one file at a time: checking a row unchecks the others.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Only a check does anything. The uncheck below fires this event again with Checked
            // false, which falls through, so it doesn't recurse.
            if (e.Item.Checked)
            {
                foreach (ListViewItem item in ((ListView)sender).CheckedItems)
                {
                    // The row that was just checked is skipped by comparing indexes.
                    if (item.Index != e.Item.Index)
                        item.Checked = false;
                }
            }
        }

        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            // Only dropped files are taken, as links.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Link : DragDropEffects.None;
        }

        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            // Drops that carry no files are ignored.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;
            // The dropped paths go through AddFiles, which checks each file exists before adding
            // it.
            AddFiles((ListView)sender, e.Data.GetData(DataFormats.FileDrop) as string[]);
        }

        /// <summary>
        /// Adds existing files unchecked to the selected tab's list.
        /// </summary>
        private void AddFiles(ListView listView, string[] files)
        {
            // The list passed in only brackets the update; rows go into the selected tab's list,
            // because AddItemToListView is given a null list name.
            listView.BeginUpdate();
            foreach (string file in files)
            {
                // Paths that don't exist are skipped without a message.
                if (!File.Exists(file))
                    continue;
                // Each file has its own try, so one file that fails to read doesn't stop the rest.
                try
                {
                    AddItemToListView(tabControl_Download.SelectedTab.Name, null, file, false);
                }
                catch (Exception ex)
                {
                    ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                }
            }
            listView.EndUpdate();
        }
        #endregion

        #region Context menu
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filter = null;
            // filter receives the tab's resource key; it stays null for a tab with no entry, but
            // then the list is null too and the method returns.
            ListView listView = GetListViewObject(tabControl_Download.SelectedTab.Name, ref filter);
            if (null == listView) return;
            int count = listView.Items.Count;
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    // The dialog opens in the folder of the last listed file.
                    ofd.InitialDirectory = (0 == count) ? Environment.CurrentDirectory : Path.GetDirectoryName(listView.Items[count - 1].ToolTipText);
                    // The resource key is turned into the dialog's filter text.
                    ofd.Filter = GetResourceString.GetString(filter);
                    ofd.FilterIndex = 1;
                    ofd.Multiselect = true;
                    // RestoreDirectory puts the process's current directory back after the dialog
                    // closes, so the directory used for an empty list doesn't drift.
                    ofd.RestoreDirectory = true;
                    if (DialogResult.OK == ofd.ShowDialog())
                    {
                        AddFiles(listView, ofd.FileNames);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tab name is read once, so the removals below all target the same list.
            string tabPageName = tabControl_Download.SelectedTab.Name;
            ListView listView = GetListViewObject(tabPageName);
            if (null == listView) return;
            listView.BeginUpdate();
            // SelectedIndices shrinks as rows go, so the first one is removed count times.
            for (int count = listView.SelectedIndices.Count; count != 0; count--)
            {
                RemoveItemFromListView(tabPageName, null, listView.SelectedIndices[0]);
            }
            listView.EndUpdate();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listView = GetListViewObject(tabControl_Download.SelectedTab.Name);
            if (null != listView)
            {
                // Items.Clear removes only the rows and keeps the columns and groups, unlike
                // ListView.Clear in LoadFileList.
                listView.Items.Clear();
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.SelectAll);
        }

        private void rejectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.RejectAll);
        }

        private void invertAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.InvertAll);
        }

        private void pastePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file drop list as "Copy full path" puts it there (GetFileDropList: the data
            // comes back as string[] on Windows and as the StringCollection set under Mono).
            ListView listView = GetListViewObject(tabControl_Download.SelectedTab.Name);
            // ContainsFileDropList is checked first, and Cast<string> turns the returned
            // StringCollection into the string array AddFiles takes.
            if (null != listView && Clipboard.ContainsFileDropList())
            {
                AddFiles(listView, Clipboard.GetFileDropList().Cast<string>().ToArray());
            }
        }

        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Going through PageBase runs whatever SendClick the tab's entry holds; a tab with no
            // entry or no handler does nothing.
            RunClickHandler(tabControl_Download.SelectedTab.Name, ButtonType.Send, sender, e);
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu's sender and event arguments are passed on unchanged to ExportBurnImage.
            ExportBurnImage(sender, e);
        }
        #endregion
    }
}
