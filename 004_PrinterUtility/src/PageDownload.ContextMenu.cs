/*
 * Handles the download page's right-click menu. The selected tab's name is the key for both its
 * list view and its context-menu flag word. Each list item's Name is used as a file path. The
 * Opening handler decides which menu items show and which are enabled. The Copy and Open handlers
 * act on the selected items of that same list view, and Dispose releases the designer components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common_Method;
using FlexFieldControlLib;
using Printer_Utility;

namespace Printer_Utility
{
    public partial class PageDownload : PageBase
    {
        /// <summary>
        /// Copies the full paths of the selected items in the current tab's list view. If that tab
        /// has no list view, nothing happens.
        /// </summary>
        private void copyFullPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string key = tabControl_Download.SelectedTab.Name;
            ListView listView = this.GetListViewObject(key);
            if (listView != null)
            {
                try
                {
                    // Item Name, not its display text, holds the path, so each entry goes onto the
                    // clipboard as a full file path.
                    string[] files = listView.SelectedItems.Cast<ListViewItem>().Select(item => item.Name).ToArray<string>();
                    string text = string.Join(Environment.NewLine, files);
                    DataObject obj = new DataObject();
                    // The same paths go on as newline-joined text and as a file drop list. Pasting
                    // into a text field gives the paths, and pasting into a file window or this
                    // page's Paste Path gives the files.
                    obj.SetText(text);
                    System.Collections.Specialized.StringCollection s = new System.Collections.Specialized.StringCollection();
                    s.AddRange(files);
                    obj.SetFileDropList(s);
                    // Passing true keeps the data on the clipboard after this application exits.
                    Clipboard.SetDataObject(obj, true);
                }
                catch (Exception ex)
                {
                    // Clipboard errors are reported through the shared exception dialog, tagged
                    // with the page and method name, rather than thrown.
                    ShowException.Show(base.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }


        /// <summary>
        /// Opens one Explorer window per distinct folder among the selected items, so three
        /// selected files in one folder open a single window.
        /// </summary>
        private void openContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string key = tabControl_Download.SelectedTab.Name;
            ListView listView = this.GetListViewObject(key);
            if (listView != null)
            {
                List<string> list = new List<string>();
                foreach (object obj in listView.SelectedItems)
                {
                    ListViewItem listViewItem = (ListViewItem)obj;
                    string path = listViewItem.Name;
                    string directoryName = Path.GetDirectoryName(path);
                    // Paths are compared as exact strings, so the same folder written with
                    // different letter case counts twice.
                    if (!list.Contains(directoryName))
                    {
                        list.Add(directoryName);
                    }
                }
                foreach (string name in list)
                {
                    Process.Start("Explorer.exe", "/n, /path," + name);
                }
            }
        }

        private void contextMenuStrip_Download_Opening(object sender, CancelEventArgs e)
        {
            string key = tabControl_Download.SelectedTab.Name;
            // Each Item_ field is a bit mask, and an item shows only if its bit is set in the
            // tab's flag word. For example, a flag of Item_Add | Item_Delete shows just Add and
            // Delete.
            uint contextMenuStripFlag = this.GetContextMenuStripFlag(key);
            this.addToolStripMenuItem.Visible = ((this.Item_Add & contextMenuStripFlag) > 0U);
            this.deleteToolStripMenuItem.Visible = ((this.Item_Delete & contextMenuStripFlag) > 0U);
            this.clearToolStripMenuItem.Visible = ((this.Item_Clear & contextMenuStripFlag) > 0U);
            this.toolStripSeparator1.Visible = ((this.Item_S1 & contextMenuStripFlag) > 0U);
            this.selectAllToolStripMenuItem.Visible = ((this.Item_SelectAll & contextMenuStripFlag) > 0U);
            this.rejectAllToolStripMenuItem.Visible = ((this.Item_RejectAlll & contextMenuStripFlag) > 0U);
            this.invertAllToolStripMenuItem.Visible = ((this.Item_InvertAll & contextMenuStripFlag) > 0U);
            this.toolStripSeparator2.Visible = ((this.Item_S2 & contextMenuStripFlag) > 0U);
            IDataObject dataObject = Clipboard.GetDataObject();
            this.pastePathToolStripMenuItem.Visible = ((this.Item_PastePath & contextMenuStripFlag) > 0U);
            // Visibility follows the tab flag, but paste is enabled only when the clipboard holds
            // a file drop list (an empty clipboard gives no data object under Mono).
            this.pastePathToolStripMenuItem.Enabled = dataObject != null && dataObject.GetDataPresent(DataFormats.FileDrop);
            ListView listView = this.GetListViewObject(key);
            this.copyFullPathToolStripMenuItem.Visible = ((this.Item_CopyFullPath & contextMenuStripFlag) > 0U);
            // Copy and Open are shown per the flag but greyed out until at least one item is
            // selected.
            this.copyFullPathToolStripMenuItem.Enabled = (listView != null && listView.SelectedItems.Count > 0);
            this.openContainingFolderToolStripMenuItem.Visible = ((this.Item_OpenContainingFolder & contextMenuStripFlag) > 0U);
            this.openContainingFolderToolStripMenuItem.Enabled = (listView != null && listView.SelectedItems.Count > 0);
            this.toolStripSeparator3.Visible = ((this.Item_S3 & contextMenuStripFlag) > 0U);
            this.sendToolStripMenuItem.Visible = ((this.Item_Send & contextMenuStripFlag) > 0U);
            this.toolStripSeparator4.Visible = ((this.Item_S4 & contextMenuStripFlag) > 0U);
            this.exportToolStripMenuItem.Visible = ((this.Item_Export & contextMenuStripFlag) > 0U);
            // On the Basic tab, when mainFocus is false, the select, reject and invert items and
            // their separator are forced visible whatever the flag says.
            if (tabControl_Download.SelectedTab.Name == "tabPage_Basic" && !this.mainFocus)
            {
                this.selectAllToolStripMenuItem.Visible = true;
                this.rejectAllToolStripMenuItem.Visible = true;
                this.invertAllToolStripMenuItem.Visible = true;
                this.toolStripSeparator2.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, before the
            // base class releases its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
