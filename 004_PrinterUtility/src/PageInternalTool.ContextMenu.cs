/*
 * Connects the internal-tool page's context menu to the page's existing actions and decides, each
 * time the menu opens, which items show and which are usable. Most menu items call the matching
 * button click handler directly, so menu and button run the same code. The opening handler reads a
 * bit flag for the selected tab, shows each item whose bit is set, and on the file-browser tab
 * copies each button's Enabled state onto its menu item. The two restore items rebuild settings
 * from a fresh XML object for the current model.
 */
using System;
using System.Windows.Forms;
using Common_Method;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        #region ★★★ EventHandler ★★★

        /// <summary>
        /// Each item forwards to its button handler with null sender and event args.
        /// </summary>
        private void initializedToolStripMenuItem_Click(object sender, EventArgs e) { button_Storage_Init_Click(null, null); }
        private void calculateToolStripMenuItem_Click(object sender, EventArgs e) { button_Checksum_Calculate_Click(null, null); }
        private void createToolStripMenuItem_Click(object sender, EventArgs e) { button_Authentication_Create_Click(null, null); }
        private void splitToolStripMenuItem_Click(object sender, EventArgs e) { button_FileSplit_Split_Click(null, null); }

        private void restoreToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new XML object is built and initialised for the current model on every click, so
            // the result does not depend on earlier edits held elsewhere.
            XML xml = new XML();
            xml.Init2(setting.AppInfo.Main_CurrentModel);
            // This overload takes no tab name and applies the loaded settings to the whole page.
            LoadSetting(ref xml);
        }

        private void restoreDisplayToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XML xml = new XML();
            xml.Init2(setting.AppInfo.Main_CurrentModel);
            // Passing the selected tab's name limits the restore to the tab now on screen.
            LoadSetting(tabControl_InternalTool.SelectedTab.Name, ref xml);
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e) { button_FileBrowser_Export_Click(null, null); }

        #endregion

        #region ★★★ ContextMenuStrip ★★★

        private void contextMenuStrip_Tool_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each Item_ constant is a bit mask. An item is shown when its bit is also set in this
            // per-tab flag, so a flag holding only the Item_Init and Item_S5 bits shows just that
            // item and that separator.
            uint flag = GetContextMenuStripFlag(tabControl_InternalTool.SelectedTab.Name);

            searchToolStripMenuItem.Visible = (Item_Search & flag) != 0;
            toolStripSeparator1.Visible     = (Item_S1     & flag) != 0;
            addToolStripMenuItem.Visible    = (Item_Add    & flag) != 0;
            deleteToolStripMenuItem.Visible = (Item_Delete & flag) != 0;
            clearToolStripMenuItem.Visible  = (Item_Clear  & flag) != 0;
            toolStripSeparator2.Visible     = (Item_S2     & flag) != 0;
            sendToolStripMenuItem.Visible   = (Item_Send   & flag) != 0;
            getToolStripMenuItem.Visible    = (Item_Get    & flag) != 0;
            stopToolStripMenuItem.Visible   = (Item_Stop   & flag) != 0;
            clearToolStripMenuItem2.Visible = (Item_Clear2 & flag) != 0;
            toolStripSeparator3.Visible     = (Item_S3     & flag) != 0;
            selectToolStripMenuItem.Visible = (Item_Select & flag) != 0;
            toolStripSeparator4.Visible     = (Item_S4     & flag) != 0;
            initializedToolStripMenuItem.Visible      = (Item_Init      & flag) != 0;
            calculateToolStripMenuItem.Visible        = (Item_Calculate & flag) != 0;
            createToolStripMenuItem.Visible           = (Item_Create    & flag) != 0;
            splitToolStripMenuItem.Visible            = (Item_Split     & flag) != 0;
            toolStripSeparator5.Visible               = (Item_S5        & flag) != 0;
            restoreToDefaultToolStripMenuItem.Visible        = (Item_RTD  & flag) != 0;
            restoreDisplayToDefaultToolStripMenuItem.Visible = (Item_RDTD & flag) != 0;
            toolStripSeparator6.Visible     = (Item_S6   & flag) != 0;
            exportToolStripMenuItem.Visible = (Item_Search & flag) != 0;

            // Only the file-browser tab ties menu items to its buttons, so the menu cannot start
            // an action whose button is disabled.
            if (tabControl_InternalTool.SelectedTab.Name == "tabPage_FileBrowser")
            {
                searchToolStripMenuItem.Enabled = button_FileBrowser_Search.Enabled;
                getToolStripMenuItem.Enabled    = button_FileBrowser_Get.Enabled;
                stopToolStripMenuItem.Enabled   = button_FileBrowser_Stop.Enabled;
                clearToolStripMenuItem2.Enabled = button_FileBrowser_Clear.Enabled;
                exportToolStripMenuItem.Enabled = button_FileBrowser_Export.Enabled;
            }
            else
            {
                // Enabled keeps its last value between openings, so other tabs must turn these
                // items back on after a file-browser opening may have turned them off.
                searchToolStripMenuItem.Enabled = true;
                getToolStripMenuItem.Enabled    = true;
                stopToolStripMenuItem.Enabled   = true;
                clearToolStripMenuItem2.Enabled = true;
                exportToolStripMenuItem.Enabled = true;
            }
        }

        #endregion

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit dispose. The base class
            // is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
