using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Printer_Utility.Tests
{
	/// <summary>
	/// The main window's own printer jobs (Sync printer, Get status) over LAN against the stand-in
	/// printer, through FormMain's buttons. The settings file goes to a temporary folder.
	/// </summary>
	public class MainWindowTests
	{
		private static T Field<T>(FormMain form, string name)
		{
			return (T)typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		/// <summary>
		/// On a thread of its own (the form's Invoke calls need the thread that made it): loads
		/// FormMain as FormMain_Load does but with the settings file in a temporary folder, points the
		/// LAN port at the printer the way the LAN setting dialog leaves it, clicks the button and
		/// returns what the named controls then show. A message box the job raises fails the test.
		/// </summary>
		private static string[] ClickOverLan(StandInPrinter printer, string button, params string[] shown)
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string[] text = null;
			string message = null;
			Exception error = null;
			Thread ui = new Thread(() =>
			{
				try
				{
					Directory.CreateDirectory(folder);
					using (FormMain form = new FormMain(new string[0]))
					using (System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 200 })
					{
						typeof(FormMain).GetMethod("FormLoadSetting", BindingFlags.Instance | BindingFlags.NonPublic, null,
							new[] { typeof(string), typeof(string), typeof(bool) }, null).Invoke(form, new object[] { folder, "Setting.xml", true });
						form.setting.AppInfo.Main_LAN_Address = "127.0.0.1";
						form.setting.AppInfo.Main_LAN_PortNumber = printer.Port;
						form.SetComboBoxPortName("LAN");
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
						Field<ToolStripItem>(form, button).PerformClick();
						text = Array.ConvertAll(shown, name => Field<ToolStripItem>(form, name).Text);
					}
				}
				catch (Exception ex)
				{
					error = ex;
				}
				finally
				{
					Directory.Delete(folder, true);
				}
			});
			ui.Start();
			Assert.True(ui.Join(120000), "the job did not end");
			Assert.Null(error);
			Assert.Null(message);
			return text;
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
