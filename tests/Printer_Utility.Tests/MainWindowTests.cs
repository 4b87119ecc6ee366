using System;
using System.Collections;
using System.ComponentModel;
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
		/// updates): fresh settings in a temporary folder with the port at the printer, as the port's
		/// setting dialog leaves them, then FormLoadSetting's steps. Clicks the button and returns
		/// what the named toolbar items then show. A message box the job raises fails the test.
		/// </summary>
		private static string[] Click(Action<XML> port, string button, params string[] shown)
		{
			return Click(port, form => ((ToolStripItem)Member(form, button)).PerformClick(), shown);
		}

		private static string[] Click(Action<XML> port, Action<FormMain> click, params string[] shown)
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
					port(form.setting.AppInfo);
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
					click(form);
					Assert.True(message == null, message);
					return Array.ConvertAll(shown, name => ((ToolStripItem)Member(form, name)).Text);
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		private static Action<XML> Lan(StandInPrinter printer)
		{
			return s =>
			{
				s.Main_CurrentPortName = "LAN";
				s.Main_LAN_Address = "127.0.0.1";
				s.Main_LAN_PortNumber = printer.Port;
			};
		}

		private static string[] ClickOverLan(StandInPrinter printer, string button, params string[] shown)
		{
			return Click(Lan(printer), button, shown);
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

		/// <summary>
		/// Sync printer while the status worker still runs: a tick of the main timer clicks again
		/// once and leaves the click queued, so the worker can end; the tick after that syncs. The
		/// worker stands in for the status read and is started off the UI thread, so that its end
		/// does not wait for the UI thread.
		/// </summary>
		[Fact]
		public void SyncPrinterWaitsOnTheTimerWhileTheStatusWorkerRuns()
		{
			using (StandInPrinter printer = new StandInPrinter("--model", "\"CP-3140L Pro\""))
			using (System.Threading.ManualResetEvent release = new System.Threading.ManualResetEvent(false))
			{
				Assert.Equal(new[] { "CP-3140L Pro" }, Click(Lan(printer), form =>
				{
					BackgroundWorker busy = new BackgroundWorker { WorkerSupportsCancellation = true };
					busy.DoWork += (s, e) => release.WaitOne(5000);
					typeof(FormMain).GetField("getDataWorker", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, busy);
					System.Threading.ThreadPool.QueueUserWorkItem(state => busy.RunWorkerAsync());
					System.Threading.SpinWait.SpinUntil(() => busy.IsBusy, 5000);
					((ToolStripItem)Member(form, "toolStripButton_SyncPrinter")).PerformClick();
					Member(form, "timer_Main_Tick", form, EventArgs.Empty);
					Assert.Equal(1, ((ICollection)Member(form, "m_TimerQueue")).Count);
					release.Set();
					System.Threading.SpinWait.SpinUntil(() => !busy.IsBusy, 5000);
					Member(form, "timer_Main_Tick", form, EventArgs.Empty);
				}, "toolStripComboBox_Model"));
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

		/// <summary>
		/// Setting > Interface: the combo under Read Timeout sets the read timeout, the one under Write
		/// Timeout the write timeout (seconds, as Setting.xml keeps them).
		/// </summary>
		[Fact]
		public void TimeoutMenusSetTheirOwnValue()
		{
			using (FormMain form = new FormMain(new string[0]))
			{
				form.setting = new Setting(Path.GetTempPath());
				form.setting.Reset();
				Member(form, "mainMenu_Init", true);
				((ToolStripComboBox)((ToolStripMenuItem)Member(form, "readTimeoutToolStripMenuItem")).DropDownItems[0]).SelectedItem = "3 sec";
				((ToolStripComboBox)((ToolStripMenuItem)Member(form, "writeTimeoutToolStripMenuItem")).DropDownItems[0]).SelectedItem = "5 sec";
				Assert.Equal(new[] { 3, 5 }, new[] { form.setting.AppInfo.Menu_ReadTimeout, form.setting.AppInfo.Menu_WriteTimeout });
			}
		}

		/// <summary>
		/// Over COM: the stand-in's pseudo-terminal linked as COM7 in the working directory, where
		/// Mono's SerialPort opens the port name (the test host preloads ptyserial.so: the project's
		/// run settings).
		/// </summary>
		[Fact]
		public void SyncPrinterAndGetStatusOverCom()
		{
			string link = Path.Combine(Environment.CurrentDirectory, "COM7");
			string registry = Path.Combine(Path.GetTempPath(), "MainWindowTests_" + Guid.NewGuid().ToString("N"));
			// The stand-in lists COM7 in a Mono registry of its own, not the machine's.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
			StandInPrinter started = new StandInPrinter("--com", "\"" + link + "\"", "--dpi", "300", "--error", "10");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", null);
			using (StandInPrinter printer = started)
			{
				for (int i = 0; i < 50 && !File.Exists(link); i++)
				{
					System.Threading.Thread.Sleep(100);
				}
				Action<XML> com = s => { s.Main_CurrentPortName = "COM"; s.Main_COMName = "COM7"; };
				Assert.Equal(new[] { "CP-2140 Pro", "300 DPI" }, Click(com, "toolStripButton_SyncPrinter", "toolStripComboBox_Model", "toolStripComboBox_DPI"));
				Assert.Equal(new[] { "No paper" }, Click(com, "toolStripButton_GetStatus", "toolStripLabel_Status"));
				Assert.Contains("COM laststate 3", printer.Log);
			}
			File.Delete(link);
			Directory.Delete(registry, true);
		}

		/// <summary>
		/// The save on exit after a start that showed only the first page (a page fills its controls
		/// from the settings when it is first shown): Setting.xml keeps the Test page's 4 rounds.
		/// </summary>
		[Fact]
		public void SaveKeepsTheSettingsOfAPageNotShown()
		{
			string folder = Path.Combine(Path.GetTempPath(), "MainWindowTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				using (FormMain form = ScreensTests.StartOn(folder, set => set.Test_Command_RoundTimes = 4))
				{
					Application.DoEvents();
					Member(form, "FormSaveSetting");
				}
				Setting s = new Setting(folder);
				s.Load();
				Assert.Equal(4, s.AppInfo.Test_Command_RoundTimes);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
