using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Common_Method
{
    /// <summary>
    /// The process-wide string table: Set(baseName, assembly) names the resources, Set(language)
    /// the culture chosen in the Language menu. A key the chosen culture lacks comes from the
    /// neutral resources, as ResourceManager falls back.
    /// </summary>
    public static class GetResourceString
    {
        private static ResourceManager manager;
        private static CultureInfo culture;

        public static void Set(string baseName, Assembly assembly)
        {
            manager = new ResourceManager(baseName, assembly);
        }

        /// <summary>
        /// An empty language means the system's (the thread's UI culture at each lookup).
        /// </summary>
        public static void Set(string language)
        {
            culture = string.IsNullOrEmpty(language) ? null : new CultureInfo(language);
        }

        public static string GetString(string key)
        {
            return manager.GetString(key, culture);
        }

        /// <summary>
        /// The manager of one form's own resources (typeFullName.resources in assembly).
        /// </summary>
        public static ResourceManager GetResourceManager(string typeFullName, Assembly assembly)
        {
            return new ResourceManager(typeFullName, assembly);
        }

        /// <summary>
        /// Re-reads the item texts of each combo box in the current language, under the keys the
        /// designer uses: "name.Items", "name.Items1", "name.Items2" and so on. The selection keeps
        /// its index.
        /// </summary>
        public static void ApplyToolStripComboBox(ToolStripComboBox[] comboBoxes, ResourceManager resourceManager)
        {
            foreach (ToolStripComboBox comboBox in comboBoxes)
            {
                int selected = comboBox.SelectedIndex;
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    string text = resourceManager.GetString(comboBox.Name + ".Items" + (i == 0 ? "" : i.ToString(CultureInfo.InvariantCulture)), culture);
                    if (text != null)
                        comboBox.Items[i] = text;
                }
                comboBox.SelectedIndex = selected;
            }
        }
    }
}
