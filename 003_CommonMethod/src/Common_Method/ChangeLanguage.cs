/*
 * Re-localizes an already built form or user control at run time. It first sets the current
 * thread's UI culture, then reapplies the designer resources of the container's type to each child
 * control, matched by Name. The walk is recursive. Menu, tool strip and context menu items are
 * handled on their own paths because they sit in Items collections, not in Controls, and nested
 * drop-down items are reached the same way.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace Common_Method
{
    public class ChangeLanguage
    {
        public static string InstalledUICulture { get { return CultureInfo.InstalledUICulture.Name; } }

        public void SystemDefault(Form form)
        {
            Apply(form, CultureInfo.InstalledUICulture.Name);
        }

        public void SystemDefault(UserControl form)
        {
            Apply(form, CultureInfo.InstalledUICulture.Name);
        }

        public void Apply(ContainerControl form, string language)
        {
            if (form != null)
            {
                // This has to happen before any resources are applied, because ApplyResources
                // looks them up for the current UI culture. The culture stays set on the thread
                // afterwards, and an unknown name throws before any control changes.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
                // The whole tree is resolved against this one manager, which is keyed by the
                // container's type.
                ComponentResourceManager manager = new ComponentResourceManager(form.GetType());

                foreach (Control control in form.Controls)
                    ApplyControlResource(control, manager);
            }
        }

        /// <summary>
        /// Because of the else-if chain, a strip's Items are walked but not its child Controls.
        /// </summary>
        private void ApplyControlResource(Control control, ComponentResourceManager rm)
        {
            rm.ApplyResources(control, control.Name);

            // An attached context menu is not in Controls, so its items are reached through the
            // owning control.
            if (control.ContextMenuStrip != null)
            {
                foreach (ToolStripItem toolStripItem in control.ContextMenuStrip.Items)
                    ApplyToolStripResource(toolStripItem, rm);
            }

            if (control is MenuStrip)
            {
                MenuStrip menuStrip = (MenuStrip)control;
                foreach (ToolStripItem toolStripItem in menuStrip.Items)
                    ApplyToolStripResource(toolStripItem, rm);
            }

            else if (control is ToolStrip)
            {
                ToolStrip toolStrip = (ToolStrip)control;
                foreach (ToolStripItem toolStripItem in toolStrip.Items)
                    ApplyToolStripResource(toolStripItem, rm);
            }

            else if (control is ContextMenuStrip)
            {
                ContextMenuStrip menuStrip = (ContextMenuStrip)control;
                foreach (ToolStripItem toolStripItem in menuStrip.Items)
                    ApplyToolStripResource(toolStripItem, rm);
            }

            else if (control.Controls.Count > 0)
            {
                foreach (Control childControl in control.Controls)
                    ApplyControlResource(childControl, rm);
            }
        }

        private void ApplyToolStripResource(ToolStripItem toolStripItem, ComponentResourceManager rm)
        {
            rm.ApplyResources(toolStripItem, toolStripItem.Name);

            // Drop-down items hold sub-menus, so this recursion covers menus of any depth.
            if (toolStripItem is ToolStripDropDownItem)
            {
                ToolStripDropDownItem toolStripDropDownItem = (ToolStripDropDownItem)toolStripItem;

                foreach (ToolStripItem dropDownItem in toolStripDropDownItem.DropDownItems)
                    ApplyToolStripResource(dropDownItem, rm);
            }
        }
    }
}
