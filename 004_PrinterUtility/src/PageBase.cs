using System;
using System.Drawing;
using System.Windows.Forms;

namespace Printer_Utility
{
    /// <summary>
    /// The buttons a page's tab may have; the context menu runs the same handlers through
    /// PageBase.RunClickHandler.
    /// </summary>
    public enum ButtonType
    {
        Send,
        Get,
        Stop,
        Clear,
    }

    /// <summary>
    /// What a page's tab hands to PageBase: the tab, its settings callbacks, its button handlers,
    /// its list and the context menu entries it shows. TabPageName is the tab page's Name.
    /// </summary>
    public class PageCallBackFunction
    {
        public string TabPageName;
        public TabPage TabControl;
        public SplitContainer SplitUpDown;
        public SplitContainer SplitLeftRight;
        /// <summary>
        /// A tab whose entry is not Visible is taken off the page.
        /// </summary>
        public bool Visible;
        public LoadSettingCB LoadSetting;
        public SaveSettingCB SaveSetting;
        public EventHandler SendClick;
        public EventHandler GetClick;
        public EventHandler StopClick;
        public EventHandler ClearClick;
        public ListView ListViewObj;
        /// <summary>
        /// Resource key of the file dialog filter of the tab's list.
        /// </summary>
        public string Filter;
        /// <summary>
        /// Bit mask of the context menu entries the tab shows.
        /// </summary>
        public uint ItemFlag;
    }

    /// <summary>
    /// Base of every page of the main form. A page calls InitPage first, then fills pageCallBack
    /// with one entry per tab and calls SetTabPageSize; everything per tab goes through that table.
    /// </summary>
    public class PageBase : UserControl, IPageControl
    {
        public FormMain parentForm;
        public Setting setting;
        public PageCallBackFunction[] pageCallBack;
        private bool settingLoaded;

        /// <summary>
        /// Ties the page to the main form and its settings.
        /// </summary>
        public void InitPage(FormMain parent)
        {
            parentForm = parent;
            setting = parent.setting;
        }

        /// <summary>
        /// Gives the page the size of the main form's page area and takes off the tabs whose entry
        /// is not Visible.
        /// </summary>
        public void SetTabPageSize(TabControl tabControl)
        {
            if (null != parentForm)
            {
                this.Size = new Size(parentForm.SubWindowsWidth, parentForm.SubWindowsHeight);
            }
            foreach (PageCallBackFunction pageCB in pageCallBack)
            {
                if ((false == pageCB.Visible) && (null != pageCB.TabControl))
                {
                    tabControl.TabPages.Remove(pageCB.TabControl);
                }
            }
        }

        /// <summary>
        /// Loads every tab from the settings.
        /// </summary>
        public void LoadSetting()
        {
            XML paraValue = setting.AppInfo;
            LoadSetting(ref paraValue);
            setting.AppInfo = paraValue;
        }

        /// <summary>
        /// Loads every tab from paraValue.
        /// </summary>
        public void LoadSetting(ref XML paraValue)
        {
            settingLoaded = true;
            foreach (PageCallBackFunction pageCB in pageCallBack)
            {
                if (null != pageCB.LoadSetting)
                {
                    pageCB.LoadSetting(ref paraValue);
                }
            }
        }

        /// <summary>
        /// Loads one tab from paraValue.
        /// </summary>
        public void LoadSetting(string tabPageName, ref XML paraValue)
        {
            PageCallBackFunction pageCB = FindPageCallBack(tabPageName);
            if ((null != pageCB) && (null != pageCB.LoadSetting))
            {
                pageCB.LoadSetting(ref paraValue);
            }
        }

        /// <summary>
        /// Stores every tab into the settings; a page whose controls were never loaded stores nothing.
        /// </summary>
        public void SaveSetting()
        {
            if (false == settingLoaded)
            {
                return;
            }
            foreach (PageCallBackFunction pageCB in pageCallBack)
            {
                if (null != pageCB.SaveSetting)
                {
                    pageCB.SaveSetting();
                }
            }
        }

        /// <summary>
        /// Runs the handler of the button of that tab; a tab without that button does nothing.
        /// </summary>
        public void RunClickHandler(string tabPageName, ButtonType buttonType, object sender, EventArgs e)
        {
            PageCallBackFunction pageCB = FindPageCallBack(tabPageName);
            if (null == pageCB)
            {
                return;
            }

            EventHandler handler = null;
            switch (buttonType)
            {
                case ButtonType.Send:
                    handler = pageCB.SendClick;
                    break;
                case ButtonType.Get:
                    handler = pageCB.GetClick;
                    break;
                case ButtonType.Stop:
                    handler = pageCB.StopClick;
                    break;
                case ButtonType.Clear:
                    handler = pageCB.ClearClick;
                    break;
            }
            if (null != handler)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The list of that tab, or null.
        /// </summary>
        protected virtual ListView GetListViewObject(string tabPageName)
        {
            PageCallBackFunction pageCB = FindPageCallBack(tabPageName);
            return (null == pageCB) ? null : pageCB.ListViewObj;
        }

        /// <summary>
        /// The list of that tab, or null; filter gets the resource key of its file filter.
        /// </summary>
        protected virtual ListView GetListViewObject(string tabPageName, ref string filter)
        {
            PageCallBackFunction pageCB = FindPageCallBack(tabPageName);
            if (null == pageCB)
            {
                return null;
            }
            filter = pageCB.Filter;
            return pageCB.ListViewObj;
        }

        /// <summary>
        /// The context menu entries that tab shows, as its ItemFlag; 0 for an unknown tab.
        /// </summary>
        public uint GetContextMenuStripFlag(string tabPageName)
        {
            PageCallBackFunction pageCB = FindPageCallBack(tabPageName);
            return (null == pageCB) ? 0 : pageCB.ItemFlag;
        }

        /// <summary>
        /// Widens the drop-down list of a combo box so its longest item shows in full.
        /// </summary>
        public void SetComboBoxDropDownWidth(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (null == comboBox)
            {
                return;
            }

            int scrollBarWidth = (comboBox.Items.Count > comboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
            int width = comboBox.Width;
            foreach (object item in comboBox.Items)
            {
                int itemWidth = TextRenderer.MeasureText(comboBox.GetItemText(item), comboBox.Font).Width + scrollBarWidth;
                if (itemWidth > width)
                {
                    width = itemWidth;
                }
            }
            comboBox.DropDownWidth = width;
        }

        private PageCallBackFunction FindPageCallBack(string tabPageName)
        {
            if (null == pageCallBack)
            {
                return null;
            }
            foreach (PageCallBackFunction pageCB in pageCallBack)
            {
                if (tabPageName == pageCB.TabPageName)
                {
                    return pageCB;
                }
            }
            return null;
        }
    }
}
