using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Printer_Utility.Tests
{
	/// <summary>
	/// The main window's own printer jobs (Sync printer, Get status) over LAN against the stand-in
	/// printer, through FormMain's toolbar buttons.
	/// </summary>
	public class MainWindowTests
	{
		private static object Member(FormMain form, string name, params object[] args)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			if (args.Length == 0)
			{
				FieldInfo field = typeof(FormMain).GetField(name, flags);
				if (field != null)
				{
					return field.GetValue(form);
				}
			}
			return typeof(FormMain).GetMethod(name, flags).Invoke(form, args);
		}

		/// <summary>
		/// A FormMain that is never shown (its Load would read the machine's settings and check for
		/// updates): fresh settings in a temporary folder with the LAN port at the printer, as the LAN
		/// setting dialog leaves them, then FormLoadSetting's steps. Clicks the button and returns
		/// what the named toolbar items then show. A message box the job raises fails the test.
		/// </summary>
		private static string[] ClickOverLan(StandInPrinter printer, string button, params string[] shown)
		{
			string folder = Path.Combine(Path.GetTempPath(), "MainWindowTests_" + Guid.NewGuid().ToString("N"));
			string message = null;
			Directory.CreateDirectory(folder);
			try
			{
				using (FormMain form = new FormMain(new string[0]))
				using (Timer watch = new Timer { Interval = 200 })
				{
					form.setting = new Setting(folder);
					form.setting.Reset();
					form.setting.AppInfo.Menu_EnabledAutoDetectUSB = false;
					form.setting.AppInfo.Main_CurrentPortName = "LAN";
					form.setting.AppInfo.Main_LAN_Address = "127.0.0.1";
					form.setting.AppInfo.Main_LAN_PortNumber = printer.Port;
					foreach (string step in new[] { "mainMenu_Init", "toolStrip_Init", "mainlistview_Init", "page_Init" })
					{
						Member(form, step, true);
					}
					IntPtr handle = form.Handle;
					watch.Tick += (s, e) =>
					{
						foreach (Form open in Application.OpenForms)
						{
							if (open != form)
							{
								message = open.GetType().Name + " " + open.Text;
								open.Close();
								return;
							}
						}
					};
					watch.Start();
					((ToolStripItem)Member(form, button)).PerformClick();
					Assert.Null(message);
					return Array.ConvertAll(shown, name => ((ToolStripItem)Member(form, name)).Text);
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void SyncPrinterFillsModelEmulationAndDpi()
		{
			using (StandInPrinter printer = new StandInPrinter("--model", "\"CP-3140L Pro\"", "--emulation", "B", "--dpi", "300"))
			{
				Assert.Equal(new[] { "CP-3140L Pro", "PPLB", "300 DPI" }, ClickOverLan(printer, "toolStripButton_SyncPrinter",
					"toolStripComboBox_Model", "toolStripComboBox_Emulation", "toolStripComboBox_DPI"));
				Assert.Contains("setnvrr 1 33;", printer.Log);
			}
		}

		[Theory]
		[InlineData("0", "On Line : Ready")]
		[InlineData("10", "No paper")]
		public void GetStatusShowsThePrintersState(string error, string shown)
		{
			using (StandInPrinter printer = new StandInPrinter("--error", error))
			{
				Assert.Equal(new[] { shown }, ClickOverLan(printer, "toolStripButton_GetStatus", "toolStripLabel_Status"));
				Assert.Contains("laststate 3", printer.Log);
			}
		}
	}
}
