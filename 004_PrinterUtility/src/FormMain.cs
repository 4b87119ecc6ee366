using Common_Method;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BarcodePrinter_API;
using CheckAndUpdate;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
	#region Delegate
	/// <summary>
	/// The delegate provide for the Main form to notify the Sub form when the data is ready to process
	/// </summary>
	/// <param name="data">The data is ready to process</param>
	public delegate void ProcessDataFunction(byte[] data);

	/// <summary>
	/// The delegate provide for the Main form to notify the Sub form when the binfo command has been completed and the data has been processed
	/// </summary>
	public delegate string SetDataToPageObject(object sender, ReceiveFormat data);

	/// <summary>
	/// The delegate provide for the Main form to notify the Sub form when the worker has been completed
	/// </summary>
	public delegate void VoidFunction();
	#endregion
	/// <summary>
	/// Main form of the application.
	/// </summary>
	public partial class FormMain : Form
	{
		#region variable
		#region Internal
		/// <summary>
		/// The application title
		/// </summary>
		public static string appTitle;
		/// <summary>
		/// The application setting
		/// </summary>
		public Setting setting;
		/// <summary>
		/// The current connection interface
		/// </summary>
		public BarcodePrinter_API.Comm.IPrinterConnection CurrentConnection;
		/// <summary>
		/// The current file stream
		/// </summary>
		public FileStream CurrentStream;
		/// <summary>
		/// The buffer for reading
		/// </summary>
		public byte[] ReadDataBuffer;
		/// <summary>
		/// The buffer for sending
		/// </summary>
		public byte[] SendDataBuffer;
		/// <summary>
		/// The delegate to set the received data to the page
		/// </summary>
		public SetDataToPageObject SetDataToPage;
		/// <summary>
		/// Whether check the DPI
		/// </summary>
		public Boolean CheckDPI;
		/// <summary>
		/// The current page
		/// </summary>
		public UserControl CurrentPage;
		/// <summary>
		/// The message shown in the progress form
		/// </summary>
		public string ProgressMessage;
		/// <summary>
		/// The width of the sub window
		/// </summary>
		public int SubWindowsWidth;
		/// <summary>
		/// The height of the sub window
		/// </summary>
		public int SubWindowsHeight;
		/// <summary>
		/// The delegate to process the received data
		/// </summary>
		public ProcessDataFunction ProcessData;
		/// <summary>
		/// The delegate called when the worker has been completed
		/// </summary>
		public VoidFunction WorkerCompleted;
		/// <summary>
		/// Maximum memory buffer for reading
		/// </summary>
		public int MaxBufferSize = Common_Method.UnitConverter.KByteToByte(8);
		/// <summary>
		/// Read and System.IO.FileStream.Seek timeout in milliseconds
		/// </summary>
		public int ReadTimeout = Timeout.Infinite;
		#endregion Internal

		#region Private
		private const int WM_DEVICECHANGE = 0x0219;
		private const int DBT_DEVICEARRIVAL = 0x8000;
		private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

		private IntPtr usbEventHandle = IntPtr.Zero;
		private string[] args;
		private string devicePathName;
		private string portInfo;
		private ConcurrentQueue<TimerType> m_TimerQueue = new ConcurrentQueue<TimerType>();
		private ResourceManager resManager;

		/// <summary>
		/// These remember the folder chosen in the dialogs. Both start at the desktop.
		/// </summary>
		private string importDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
		private string exportDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

		private uint printerErrStatus;
		private uint printerErrError;

		private BackgroundWorker getDataWorker;
		#endregion Private

		#region SubPage
		/// <summary>
		/// This index selects both the list item and the page in pageSelectList, so both orders
		/// must match.
		/// </summary>
		private int pageSelectIndex;
		private PageDownload pageDownload;
		private PageParameter pageParameter;
		private PageTool pageTool;
		private PageSearch pageSearch;
		private PageFont pageFont;
		private PageTest pageTest;
		private PageInternalTool pageInternalTool;
		private PageSNMP pageSNMP;
		private List< Control > pageSelectList = new List<Control>();
		#endregion
		#endregion

		#region Interface
		#region internal
		#region Interface
		#region Common
		/// <summary>
		/// Create interface
		/// </summary>
		/// <param name="mustRead">Does't allow a write-only interface</param>
		/// <param name="supportMultiLan">Support Multi-LAN</param>
		/// <param name="index">The index of the IP address list</param>
		/// <param name="showException">Is show exception when FormMain can't handle</param>
		/// <returns>The IPrinterConnection interface instance</returns>
		public BarcodePrinter_API.Comm.IPrinterConnection CreateInterface(Boolean mustRead, Boolean supportMultiLan, Boolean supportSAMBA, ref Int32 index, Int32 readTimeout, Int32 writeTimeout, Boolean showException)
		{
			// Opens the connection for the current port type and stores it in CurrentConnection. A
			// null return means the port can't serve the request. index is set to -1 whenever no
			// further target exists.
			Boolean bIsInterfaceReady = false;
			BarcodePrinter_API.Comm.IPrinterConnection connectionInterface = null;
			try
			{
				if (false == supportMultiLan)
				{
					if ("Multi-LAN" == CurrentPortName)
					{
						MessageBox.Show(GetResourceString.GetString("MSG_NO_SUPPORT_MULTI_LAN_TO_READ"), appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						index = -1;
						return null;
					}
				}
				// Only Multi-LAN walks a list. For every other port, index 0 is the single target
				// and any later index returns null with index -1. That is how the retry loops in
				// the progress callbacks stop after one pass. Example: a send callback starts at
				// -1, uses 0, then asks for 1 and gets -1.
				if ((0 != index) && ("Multi-LAN" != CurrentPortName))
				{
					index = -1;
					return null;
				}

				switch (CurrentPortName)
				{
					case "USB":
						// An Atmel device opens only for callers that allow SAMBA. Otherwise a
						// message is shown and null is returned with index unchanged, so a
						// Multi-LAN-style loop treats it as a skipped target.
						if (Atmel_Module.ATMEL_Control.IsAtmelDevice(PortName, PortInfo))
						{
							if (supportSAMBA)
							{
								connectionInterface = new BarcodePrinter_API.Comm.USBConnection(PortInfo, false);
							}
							else
							{
								MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_SAM_BA_MODE"), appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
						}
						else
						{
							connectionInterface = new BarcodePrinter_API.Comm.USBConnection(PortInfo, true);
						}
						break;
					case "COM":
						connectionInterface = new BarcodePrinter_API.Comm.SerialConnection(PortName, setting.AppInfo.Main_BaudRate, setting.AppInfo.Main_Parity, setting.AppInfo.Main_DataBits, setting.AppInfo.Main_StopBits, setting.AppInfo.Main_Handshake);
						break;
					case "LPT":
						connectionInterface = new BarcodePrinter_API.Comm.ParallelConnection(PortName);
						break;
					case "LAN":
						connectionInterface = new BarcodePrinter_API.Comm.TCPConnection(setting.AppInfo.Main_LAN_Address, setting.AppInfo.Main_LAN_PortNumber);
						break;
					case "Multi-LAN":
						if (null != setting.AppInfo.Main_MultiLAN_AddressList)
						{
							bool isValidIndex = false;
							if (-1 != index)
							{
								isValidIndex = (setting.AppInfo.Main_MultiLAN_AddressList.Count() > index);
							}
							if (isValidIndex)
							{
								connectionInterface = new BarcodePrinter_API.Comm.TCPConnection(setting.AppInfo.Main_MultiLAN_AddressList[index].Address, setting.AppInfo.Main_MultiLAN_AddressList[index].Port);
							}
							else
							{
								index = -1;
								connectionInterface = null;
							}
						}
						break;
					case "FILE":
						connectionInterface = new BarcodePrinter_API.Comm.FileStreamConnection(PortInfo);
						break;
					default:
						break;
				}

				if (null != connectionInterface)
				{
					// FILE skips the read check, so a file target is accepted even by callers that
					// require a reply.
					if ("FILE" != CurrentPortName)
					{
						if (mustRead)
						{
							if (false == connectionInterface.CanRead)
							{
								connectionInterface = null;
								MessageBox.Show(GetResourceString.GetString("MSG_NOT_BI_TRANSMISSIONS"), appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return null;
							}
						}
					}
					// Timeouts arrive in seconds and are stored in milliseconds. Negative values
					// pass through unchanged. Example: 5 becomes 5000, while -1 stays -1, the
					// value of Timeout.Infinite.
					connectionInterface.WriteTimeout = writeTimeout * ((writeTimeout >= 0) ? 1000 : 1);
					connectionInterface.ReadTimeout = readTimeout * ((readTimeout >= 0) ? 1000 : 1);
					// Open runs before CurrentConnection is assigned. A failing Open therefore
					// leaves CurrentConnection untouched, and the finally block closes the
					// half-built connection.
					connectionInterface.Open();
					CurrentConnection = connectionInterface;
					bIsInterfaceReady = true;
				}
			}
			catch (Exception ex)
			{
				// With showException false the error is rethrown after the finally cleanup. The
				// progress callbacks rely on this to report each address and continue with the
				// next one.
				if (showException)
				{
					ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
				}
				else
				{
					throw;
				}
			}
			finally
			{
				if (false == bIsInterfaceReady)
				{
					if (null != connectionInterface)
					{
						connectionInterface.Close();
						connectionInterface = null;
					}
				}
			}
			return connectionInterface;
		}

		/// <summary>
		/// Create interface
		/// </summary>
		/// <param name="portname">The portname</param>
		/// <param name="portinfo">The portinfo</param>
		/// <param name="showException">Is show exception when FormMain can't handle</param>
		/// <returns></returns>
		public BarcodePrinter_API.Comm.IPrinterConnection CreateInterface(string portname, string portinfo, Int32 readTimeout, Int32 writeTimeout, Boolean showException)
		{
			// The port type comes from CurrentPortName. portname and portinfo are used only for
			// the USB case, and any port other than USB or LAN returns null.
			Boolean bIsInterfaceReady = false;
			BarcodePrinter_API.Comm.IPrinterConnection connectionInterface = null;

			try
			{
				switch (CurrentPortName)
				{
					case "USB":
						if (false == Atmel_Module.ATMEL_Control.IsAtmelDevice(portname, portinfo))
						{
							connectionInterface = new BarcodePrinter_API.Comm.USBConnection(portinfo, true);
						}
						break;
					case "LAN":
						connectionInterface = new BarcodePrinter_API.Comm.TCPConnection(setting.AppInfo.Main_LAN_Address, setting.AppInfo.Main_LAN_PortNumber);
						break;
				}

				if (null != connectionInterface)
				{
					connectionInterface.WriteTimeout = writeTimeout * ((writeTimeout >= 0) ? 1000 : 1);
					connectionInterface.ReadTimeout = readTimeout * ((readTimeout >= 0) ? 1000 : 1);
					connectionInterface.Open();
					CurrentConnection = connectionInterface;
					bIsInterfaceReady = true;
				}
			}
			catch (Exception ex)
			{
				if (showException)
				{
					ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
				}
				else
				{
					throw;
				}
			}
			finally
			{
				if (false == bIsInterfaceReady)
				{
					if (null != connectionInterface)
					{
						connectionInterface.Close();
						connectionInterface = null;
					}
				}
			}
			return connectionInterface;
		}

		/// <summary>
		/// Close interface
		/// </summary>
		/// <param name="connection">The IPrinterConnection interface instance</param>
		/// <param name="showException">Is show exception when we can't close interface</param>
		/// <param name="throwException">Whether throw an exception</param>
		public void CloseInterface(BarcodePrinter_API.Comm.IPrinterConnection connection, Boolean showException, Boolean throwException)
		{
			// CurrentConnection is cleared before Close, so the form drops its reference even when
			// Close throws. BarcodePrinterGeneralException is always ignored. Other errors are
			// shown, rethrown or dropped according to the two flags.
			if (null != connection)
			{
				try
				{
					CurrentConnection = null;
					connection.Close();
				}
				catch (BarcodePrinter_API.BarcodePrinterGeneralException)
				{
					//This exception is ignored
				}
				catch (Exception ex)
				{
					if (showException)
					{
						ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
					}
					else
					{
						if (throwException)
						{
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Get a string from the printer
		/// </summary>
		/// <param name="connection">The IPrinterConnection interface instance</param>
		/// <param name="command"></param>
		/// <param name="removeNewLine"></param>
		/// <returns>The read string</returns>
		public string GetResponse(BarcodePrinter_API.Comm.IPrinterConnection connection, string command, Boolean removeNewLine)
		{
			return GetResponse(connection, Encoding.ASCII.GetBytes(command), removeNewLine);
		}

		/// <summary>
		/// Get a string from the printer
		/// </summary>
		/// <param name="connection">The IPrinterConnection interface instance</param>
		/// <param name="command"></param>
		/// <param name="removeNewLine"></param>
		/// <returns>The read string</returns>
		public string GetResponse(BarcodePrinter_API.Comm.IPrinterConnection connection, byte[] command, Boolean removeNewLine)
		{
			// Reads one byte at a time until CR LF appears or the buffer is full.
			// Each pass re-decodes the whole prefix. Example: "3\r\n" returns "3" when
			// removeNewLine is true. A connection that can't read returns "" after the write.
			Int32 bytesRead;
			Int32 index = -1;
			string acc = "";
			connection.Write(command);
			if (true == connection.CanRead)
			{
				bytesRead = 0;
				do
				{
					Int32 bytesCurrentRead = connection.Read(ReadDataBuffer, bytesRead, 1);
					bytesRead += bytesCurrentRead;
					acc = Encoding.ASCII.GetString(ReadDataBuffer, 0, bytesRead);
					index = acc.IndexOf("\r\n");
				} while ((-1 == index) && (bytesRead < ReadDataBuffer.Length));

				if ((true == removeNewLine)
					&& (-1 != index))
				{
					acc = acc.Remove(index);
				}

			}
			return acc;
		}

		/// <summary>
		/// Get a string from the printer
		/// </summary>
		/// <param name="connection">The IPrinterConnection interface instance</param>
		/// <param name="command"></param>
		/// <param name="readCount"></param>
		/// <returns>The read string</returns>
		public string GetResponse(BarcodePrinter_API.Comm.IPrinterConnection connection, string command, Int32 readCount)
		{
			return GetResponse(connection, Encoding.ASCII.GetBytes(command), readCount);
		}

		/// <summary>
		/// Get a string from the printer
		/// </summary>
		/// <param name="connection">The IPrinterConnection interface instance</param>
		/// <param name="command"></param>
		/// <param name="readCount"></param>
		/// <returns>The read string</returns>
		public string GetResponse(BarcodePrinter_API.Comm.IPrinterConnection connection, byte[] command, Int32 readCount)
		{
			// Returns only after exactly readCount bytes have arrived, so readCount must be
			// between 1 and ReadDataBuffer.Length.
			Int32 bytesRead;
			string acc = "";
			connection.Write(command);
			if (true == connection.CanRead)
			{
				bytesRead = 0;
				do
				{
					bytesRead += connection.Read(ReadDataBuffer, bytesRead, 1);
				} while (bytesRead != readCount);
				acc = Encoding.ASCII.GetString(ReadDataBuffer, 0, bytesRead);
			}
			return acc;
		}

		/// <summary>
		/// Get trash data from the printer
		/// </summary>
		/// <param name="connection">The IPrinterConnection interface instance</param>
		/// <returns>The count of bytes read</returns>
		public Int32 GetTrashData(BarcodePrinter_API.Comm.IPrinterConnection connection)
		{
			//In order to wait for the last packet of data to arrive
			Int32 trashLength = 0;
			// Discarded bytes are read in 64-byte pieces into the start of ReadDataBuffer.
			// Whatever it held before is overwritten.
			Thread.Sleep(100);
			while (0 != connection.BytesAvailable())
			{
				Int32 trashyPos = connection.Read(ReadDataBuffer, 0, 64);
				trashLength += trashyPos;
			}
			return trashLength;
		}

		/// <summary>
		/// Get a collection from the response of Setnvrr command
		/// </summary>
		/// <param name="connection">The IPrinterConnection interface instance</param>
		/// <param name="totalItem">The total item from the response of Setnvrr 0 command</param>
		/// <returns>The receive collection</returns>
		public List<ReceiveFormat> GetSetnvrrResponse(BarcodePrinter_API.Comm.IPrinterConnection connection, Int32 totalItem)
		{
			// Reads up to totalItem items of the form "<command>,<length>," followed by length
			// data bytes and one more byte. That extra byte is read and dropped. 0x2C is the ASCII
			// comma that ends each decimal field. Example: "7,2," then bytes X Y and one trailing
			// byte gives Command 7, Length 2, Data {X, Y}. A malformed item stops the loop early,
			// so callers detect failure by a list shorter than totalItem.
			Int32 bytesRead;
			Int32 currentItem = totalItem;
			string acc;
			byte[] data = ReadDataBuffer;
			List<ReceiveFormat> receiveCollection = new List<ReceiveFormat>(0);

			//Parameters that from "Printer to PC"
			if (true == connection.CanRead)
			{
				while (0 != currentItem)
				{
					//Command
					ReceiveFormat receive = new ReceiveFormat();
					bytesRead = 0;
					do
					{
						Int32 bytesCurrentRead = connection.Read(data, bytesRead, 1);
						bytesRead += bytesCurrentRead;
					} while ((12 >= bytesRead) && (0x2C != data[bytesRead - 1]));
					if (bytesRead > 12)
					{
						break;
					}
					acc = Encoding.ASCII.GetString(data, 0, bytesRead - 1);
					// Convert.ToInt32 throws FormatException on non-digit text. That exception is
					// not caught here and reaches the caller.
					receive.Command = Convert.ToInt32(acc, 10);

					//Length
					bytesRead = 0;
					do
					{
						Int32 bytesCurrentRead = connection.Read(data, bytesRead, 1);
						bytesRead += bytesCurrentRead;
					} while ((12 >= bytesRead) && (0x2C != data[bytesRead - 1]));
					if (bytesRead > 12)
					{
						break;
					}
					acc = Encoding.ASCII.GetString(data, 0, bytesRead - 1);
					receive.Length = Convert.ToInt32(acc, 10);
					// The data plus its trailing byte must fit in the shared buffer, so Length
					// must stay below ReadDataBuffer.Length. A Length of 0 still consumes the one
					// trailing byte and yields empty Data.
					if ((receive.Length < 0) || (receive.Length >= data.Length))
					{
						break;
					}

					//Data
					bytesRead = 0;
					do
					{
						Int32 bytesCurrentRead = connection.Read(data, bytesRead, receive.Length + 1 - bytesRead);
						bytesRead += bytesCurrentRead;
					} while (bytesRead < receive.Length + 1);
					receive.Data = new byte[receive.Length];
					Array.Copy(data, 0, receive.Data, 0, receive.Length);
					receiveCollection.Add(receive);
					currentItem--;
				}
			}
			return receiveCollection;
		}
		#endregion Common

		#region Backcall
		/// <summary>
		/// Get status string
		/// </summary>
		/// <param name="errStatus"></param>
		/// <param name="errError"></param>
		/// <returns></returns>
		private string GetStatusString(UInt32 errStatus, UInt32   errError)
		{
			// Both values at UInt32.MaxValue mean unknown; the constructor and FormLoadSetting set
			// this pair. Both 0 gives the first status name. Error bits take precedence: status
			// bits are listed only when no error name matched. Example: two matching error bits
			// give "NameA, NameB" and the status bits are ignored.
			string acc = "";
			if ((UInt32.MaxValue == errStatus)
				&& (UInt32.MaxValue == errError))
			{
				acc = GetResourceString.GetString("STATUS_UNKNOWN");
			}

			else if ((0 == errStatus)
				&& (0 == errError))
			{
				acc = GetResourceString.GetString(Constant.strStatus[0].Name);
			}
			else
			{
				if (0 != errError)
				{
					foreach (ErrorData str in Constant.strError)
					{
						if (0 != (errError & str.Value))
						{
							if (0 != acc.Length)
							{
								acc += ", ";
							}
							acc += GetResourceString.GetString(str.Name);
						}
					}
				}
				if ((0 != errStatus)
					&& (string.IsNullOrEmpty(acc)))
				{
					foreach (ErrorData str in Constant.strStatus)
					{
						if (0 != (errStatus & str.Value))
						{
							if (0 != acc.Length)
							{
								acc += ", ";
							}
							acc += GetResourceString.GetString(str.Name);
						}
					}
				}
				if (string.IsNullOrEmpty(acc))
				{
					acc = GetResourceString.GetString("STATUS_UNKNOWN");
				}
			}
			// The last pair is kept so toolStrip_Init can rebuild the label after a language
			// change or reload.
			printerErrStatus = errStatus;
			printerErrError = errError;
			return acc;
		}

		/// <summary>
		/// Get burn error string
		/// </summary>
		/// <param name="errError"></param>
		/// <returns></returns>
		public string GetBurnErrString(UInt32 errError)
		{
			// Returns "" when no bit matches, including for 0.
			string acc = "";
			foreach (ErrorData str in Constant.strBurnError)
			{
				if (0 != (str.Value & errError))
				{
					if (0 != acc.Length)
					{
						acc += ", ";
					}
					acc += GetResourceString.GetString(str.Name);
				}
			}
			return acc;
		}

		/// <summary>
		/// Set ComboBox PortName
		/// </summary>
		/// <param name="portName">The PortName</param>
		public void SetComboBoxPortName(string portName)
		{
			// Clearing the stored name makes the port handler see a change and stop the status
			// worker, even when the same port is selected again.
			setting.AppInfo.Main_CurrentPortName = "";
			toolStripComboBox_Port.Text = portName;
			toolStripComboBox_Port_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Convert the parameter value to the parameter name
		/// </summary>
		/// <param name="value">The parameter value</param>
		/// <returns>The parameter name</returns>
		public string ConvertDPIValueToName(Int32 value)
		{
			// The first match wins. An unknown value gives "" and an unknown name gives 0, as in
			// the emulation converters.
			foreach (DPIData dpiData in Constant.strDPI)
			{
				if (dpiData.Value == value)
				return dpiData.Name;
			}
			return "";
		}

		/// <summary>
		/// Convert the parameter name to the parameter value
		/// </summary>
		/// <param name="name">The parameter name</param>
		/// <returns>The parameter value</returns>
		public Int32 ConvertDPINameToValue(string name)
		{
			foreach (DPIData dpiData in Constant.strDPI)
			{
				if (dpiData.Name == name)
					return dpiData.Value;
			}
			return 0;
		}

		/// <summary>
		/// Convert the emulation value to the emulation name
		/// </summary>
		/// <param name="value">The emulation value</param>
		/// <returns>The emulation name</returns>
		public string ConvertEmulationValueToName(Int32 value)
		{
			foreach (EmulationData emulationData in Constant.strEmulation)
			{
				if (emulationData.Value == value)
				return emulationData.Name;
			}
			return "";
		}

		/// <summary>
		/// Convert the emulation name to the emulation value
		/// </summary>
		/// <param name="name">The emulation name</param>
		/// <returns>The emulation value</returns>
		public Int32 ConvertEmulationNameToValue(string name)
		{
			foreach (EmulationData emulationData in Constant.strEmulation)
			{
				if (emulationData.Name == name)
					return emulationData.Value;
			}
			return 0;
		}

		/// <summary>
		/// Modify the index of the IP address list
		/// </summary>
		/// <param name="index">The index of the IP address list</param>
		/// <returns>The index of the IP address list</returns>
		public Int32 ModifyPortListIndex(ref Int32 index)
		{
			// For Multi-LAN, moves index to the next checked entry at or after it, or to -1 when
			// none remains. Example: with only entry 1 checked, 0 becomes 1 and 2 becomes -1.
			// Other ports keep the index unchanged.
			switch (CurrentPortName)
			{
				case "USB":
					break;
				case "COM":
					break;
				case "LPT":
					break;
				case "LAN":
					break;
				case "Multi-LAN":
					if (null != setting.AppInfo.Main_MultiLAN_AddressList)
					{
						while (index < setting.AppInfo.Main_MultiLAN_AddressList.Count())
						{
							if (true == setting.AppInfo.Main_MultiLAN_AddressList[index].Checked)
								break;
							index += 1;
						}
						if (index >= setting.AppInfo.Main_MultiLAN_AddressList.Count())
							index = -1;
					}
					else
					{
						index = -1;
					}
					break;
				case "FILE":
					break;
			}
			return index;
		}

		/// <summary>
		/// Convert the progress information
		/// </summary>
		/// <param name="index">The index of the IP address list</param>
		/// <returns>The converted message</returns>
		public string ConverProgressInfo(int index)
		{
			// Returns "" for a Multi-LAN index outside the list.
			string msg = "";
			switch (CurrentPortName)
			{
				case "USB":
					msg = CurrentPortName;
					break;
				case "COM":
					msg = this.PortName;
					break;
				case "LPT":
					msg = this.PortName;
					break;
				case "LAN":
					msg = this.PortInfo;
					break;
				case "Multi-LAN":
					if (null != setting.AppInfo.Main_MultiLAN_AddressList)
					{
						if ((-1 != index) &&
							(setting.AppInfo.Main_MultiLAN_AddressList.Count() > index))
						{
							msg = IPAddressConverter.ToString(setting.AppInfo.Main_MultiLAN_AddressList[index].Address, setting.AppInfo.Main_MultiLAN_AddressList[index].Port);
						}
						else
						{
							msg = "";
						}
					}
					else
					{
						msg = "";
					}
					break;
				case "FILE":
					msg = CurrentPortName;
					break;
			}
			return msg;
		}
		#endregion Common
		#endregion Interface

		#region Getting the data from printer

		/// <summary>
		/// Cancels the given operation
		/// </summary>
		/// <returns></returns>
		public Boolean StopGetStatusData()
		{
			// Only requests cancellation. True means the worker is still busy, and the caller must
			// retry later, as the toolbar handlers do through the timer queue.
			if (getDataWorker.IsBusy)
			{
				getDataWorker.CancelAsync();
			}
			return getDataWorker.IsBusy;
		}

		/// <summary>
		/// Retrieve the data from printer through background worker
		/// </summary>
		/// <param name="source">The string asking to printer</param>
		/// <param name="processData">The delegate provide for the Main form to notify the Sub form when the data is ready to process</param>
		/// <param name="workerCompleted">The delegate provide for the Main form to notify the Sub form when the worker has been completed</param>
		/// <param name="readTimeout">Read timeout in milliseconds</param>
		public void GetStatusData(string source, ProcessDataFunction processData, VoidFunction workerCompleted, Int32 readTimeout)
		{
			// Stores the arguments in shared fields that DoWork_GetStatusData reads. Calling it
			// while the worker is busy makes RunWorkerAsync throw, which is shown here.
			try
			{
				byte[] sourceArray = Encoding.ASCII.GetBytes(source);
				SendDataBuffer = sourceArray;
				ProcessData = processData;
				WorkerCompleted = workerCompleted;
				ReadTimeout = readTimeout;

				Debug.Assert(!getDataWorker.IsBusy);

				//Trigger the doWork event.
				getDataWorker.RunWorkerAsync(this);
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Handler function for worker class for getting the data from printer
		/// </summary>
		private void DoWork_GetStatusData(object senders, DoWorkEventArgs e)
		{
			BackgroundWorker worker_thread = senders as BackgroundWorker;

			//The Form
			FormMain myForm = e.Argument as FormMain;

			//1. Send the data to printer
			//2. Receive the response from printer
			byte[] sdata = myForm.SendDataBuffer;
			byte[] rdata = myForm.ReadDataBuffer;
			BarcodePrinter_API.Comm.IPrinterConnection printerConnection = null;

			//read process index
			int readProcessIndex = 0;

			//Message format
			string messageFormat = "[{0}], {1}, ";

			//Current message
			String currentMessage = "";

			//Index
			int portListIndex = 0;

			try
			{
				//1. Create the interface
				portListIndex = this.ModifyPortListIndex(ref portListIndex);
				currentMessage = String.Format(messageFormat, ConverProgressInfo(portListIndex), this.ProgressMessage);

				// Reads are required and Multi-LAN is refused, so only the single target at index
				// 0 is used.
				printerConnection = CreateInterface(true, false, false, ref portListIndex, setting.AppInfo.Menu_ReadTimeout, setting.AppInfo.Menu_WriteTimeout, true);
				if (null == printerConnection)
				{
					return;
				}

				//2. Discard read data to avoid to receive dirty data
				this.GetTrashData(printerConnection);

				//3. Send data
				printerConnection.Write(sdata);

				// Runs until cancelled. With a finite ReadTimeout it also stops once no data has
				// arrived for longer than ReadTimeout milliseconds. ReadTimeout here is in
				// milliseconds, unlike the seconds passed to CreateInterface.
				if (true == printerConnection.CanRead)
				{
					//Initialize the stopwatch
					Stopwatch cwatch = new Stopwatch();

					//Start the stopwatch
					cwatch.Restart();
					while (true)
					{
						//Stop the thread
						if (worker_thread.CancellationPending)
						{
							e.Cancel = true;
							return;
						}

						//Do
						printerConnection.WaitForData(100);
						if (0 != printerConnection.BytesAvailable())
						{
							// The copy is needed because rdata is reused by the next read while
							// the UI may still hold the chunk.
							readProcessIndex = printerConnection.Read(rdata, 0, rdata.Length);
							//Make sure the buffer length is correct. Please refer to msdn.      Set the length of the byte array to the exact size of the data.
							byte[] data = new byte[readProcessIndex];
							Array.Copy(rdata, 0, data, 0, readProcessIndex);
							// Invoke blocks the worker until the page has processed this chunk.
							this.Invoke((Action)(() => myForm.ProcessData(data)));
							// The timeout counts from the last data, not from the start. Example:
							// with ReadTimeout 3000 and data at 2 s and 4 s, the loop stops
							// shortly after 7 s.
							cwatch.Restart();
						}

						//Time out, we just stop this thread
						if (ReadTimeout != Timeout.Infinite)
						{
							if (ReadTimeout < cwatch.ElapsedMilliseconds)
							{
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The exception is handled here, so RunWorkerCompleted sees no Error and
				// WorkerCompleted still runs.
				ShowException.Show(myForm.Name, MethodBase.GetCurrentMethod().Name, ex);
				return;
			}
			finally
			{
				// Runs on cancel and on error as well, and clears CurrentConnection through
				// CloseInterface.
				myForm.CloseInterface(printerConnection, false, false);
			}
		}

		/// <summary>
		/// Handler function for worker class for getting the data from printer has been completed, cancelled, or has raised an exception.
		/// </summary>
		private void RunWorkerCompleted_GetStatusData(object senders, RunWorkerCompletedEventArgs e)
		{
			// Every outcome calls the delegate stored by the last GetStatusData, so that delegate
			// must not be null.
			if (e.Error != null)
			{
			}
			else if (e.Cancelled)
			{
			}
			WorkerCompleted();
		}
		#endregion

		#region Sending the data to printer

		/// <summary>
		/// Send the data to printer through progress bar
		/// </summary>
		/// <param name="source">The string will be send</param>
		/// <param name="isParameter">Whether the string is a parameter or not</param>
		public void SendData(string source, Boolean isParameter, string progressMessage)
		{
			try
			{
				byte[] sourceArray = Encoding.ASCII.GetBytes(source);
				SendDataBuffer = sourceArray;
				ProgressForm progressForm = new ProgressForm();
				progressForm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_SendData);
				progressForm.Argument = this;
				progressForm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
				progressForm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");

				if (true == isParameter)
				{
					progressForm.Text = GetResourceString.GetString("TITLE_SEND_PRINTER_PARAMETER");
					if (string.IsNullOrEmpty(progressMessage))
						ProgressMessage = GetResourceString.GetString("TITLE_SEND_PARAMETER");
					else
						ProgressMessage = progressMessage;
				}
				else
				{
					progressForm.Text = GetResourceString.GetString("TITLE_SEND_COMMAND");
					if (string.IsNullOrEmpty(progressMessage))
						ProgressMessage = GetResourceString.GetString("TITLE_SEND_COMMAND");
					else
						ProgressMessage = progressMessage;
				}
				progressForm.MessageBoxCaption = appTitle;
				progressForm.AddDateTimeInfo = AddDataTimeInfo;
				DialogResult dr = progressForm.ShowDialog();
				if (DialogResult.Cancel == dr)
				{
				}
				else if (DialogResult.Abort == dr)
				{
					//By design
					//If the file download failed, the print stream will disconnect printer for several seconds
					//So we have to uninitialize this object
					Debug.Assert(null == CurrentStream);
					CloseInterface(CurrentConnection, false, false);
				}
				else if (DialogResult.OK == dr)
				{

				}
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				//By design
				//If the operation failed, we'll speed the termination of the connection interface
				//However, in no event should make sure the destructor will be called
				Debug.Assert(null == CurrentStream);
				Debug.Assert(null == CurrentConnection);
			}
		}

		/// <summary>
		/// Callback function of the progress form for sending the data to printer
		/// </summary>
		/// <param name="sender">The instance of the progress form</param>
		/// <param name="e">The argument of doworkeventarg</param>
		private void CallBack_SendData(ProgressForm sender, DoWorkEventArgs e)
		{
			//The Form
			FormMain myForm = sender.Argument as FormMain;

			//Send the data to printer
			byte[] data = myForm.SendDataBuffer;

			BarcodePrinter_API.Comm.IPrinterConnection printerConnection = null;
			//Message format
			string messageFormat = "[{0}], {1}, ";

			//Current message
			String currentMessage = "";
			try
			{
				// The index starts at -1 so the first increment lands on 0. Example for Multi-LAN
				// with entries 0 and 2 checked out of 3: the data goes to 0, then to 2, then index
				// 3 becomes -1 and the loop returns.
				Int32 portListIndex = -1;
				while (true)
				{
					if (null != printerConnection)
					{
						// throwException is true here, so a failing close ends the whole loop
						// through the outer catch rather than being skipped.
						myForm.CloseInterface(printerConnection, false, true);
						printerConnection = null;
					}

					if (sender.CancellationPending)
					{
						e.Cancel = true;
						return;
					}

					try
					{
						portListIndex = portListIndex + 1;
						portListIndex = this.ModifyPortListIndex(ref portListIndex);
						currentMessage = String.Format(messageFormat, ConverProgressInfo(portListIndex), this.ProgressMessage);

						printerConnection = CreateInterface(false, true, false, ref portListIndex, setting.AppInfo.Menu_ReadTimeout, setting.AppInfo.Menu_WriteTimeout, false);
					}
					catch (Exception ex)
					{
						sender.SetErrorProgress(CombineString.ExceptionForProgressBar(currentMessage, ShowException.GetExceptionMessage(ex)));
						continue;
					}

					// -1 is tested before null. Null with a valid index, such as an Atmel device
					// without SAMBA, only skips to the next target.
					if (-1 == portListIndex)
					{
						return;
					}

					if (null == printerConnection)
					{
						continue;
					}

					sender.SetProgress(0, CombineString.StartMessageForProgressBar(currentMessage));

					//Send each chunk of the file
					for (int progress = 0; progress < data.Length; progress += MaxBufferSize)
					{
						sender.SetProgress(progress, data.Length);
						if (sender.CancellationPending)
						{
							e.Cancel = true;
							return;
						}

						int bytesRead = Math.Min(MaxBufferSize, data.Length - progress);

						printerConnection.Write(data, progress, bytesRead);
					}
					// Reports completion for this target before the loop tries the next one.
					sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(currentMessage));
				}
			}
			catch (Exception ex)
			{
				sender.SetErrorProgress(CombineString.ExceptionForProgressBar(currentMessage, ShowException.GetExceptionMessage(ex)));
				return;
			}
			finally
			{
				myForm.CloseInterface(printerConnection, false, false);
			}
		}
		#endregion

		#region Getting the data from printer through progress bar

		/// <summary>
		/// Get the parameter from printer through progress bar
		/// </summary>
		/// <param name="str">The string will be send to get the full parameter settings</param>
		public void GetParameter(string str, Int32 commandCount, SetDataToPageObject SetDataToPage, Boolean checkDPI)
		{
			// Multi-LAN can't be read from, so it is refused before any progress form opens.
			if ("Multi-LAN" == CurrentPortName)
			{
				MessageBox.Show(GetResourceString.GetString("MSG_NO_SUPPORT_MULTI_LAN_TO_READ"), appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			try
			{
				byte[] sourceArray = Encoding.ASCII.GetBytes(str);
				SendDataBuffer = sourceArray;
				this.SetDataToPage = SetDataToPage;
				this.CheckDPI = checkDPI;

				ProgressForm progressForm = new ProgressForm();
				progressForm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_GetParameter);
				progressForm.Argument = this;
				progressForm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
				progressForm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
				progressForm.Text = GetResourceString.GetString("TITLE_GET_PRINTER_PARAMETER");
				ProgressMessage = GetResourceString.GetString("TITLE_GET_PARAMETER");
				progressForm.MessageBoxCaption = appTitle;
				progressForm.AddDateTimeInfo = AddDataTimeInfo;
				DialogResult dr = progressForm.ShowDialog();
				if (DialogResult.Cancel == dr)
				{
				}
				else if (DialogResult.Abort == dr)
				{
					//By design
					//If the file download failed, the print stream will disconnect printer for several seconds
					//So we have to uninitialize this object
					Debug.Assert(null == CurrentStream);
					CloseInterface(CurrentConnection, false, false);
				}
				else if (DialogResult.OK == dr)
				{

				}
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				//By design
				//If the operation failed, we'll speed the termination of the connection interface
				//However, in no event should make sure the destructor will be called
				Debug.Assert(null == CurrentStream);
				Debug.Assert(null == CurrentConnection);
			}
		}

		/// <summary>
		/// Callback function of the progress form for getting the data from printer
		/// </summary>
		/// <param name="sender">The instance of the progress form</param>
		/// <param name="e">The argument of doworkeventarg</param>
		private void CallBack_GetParameter(ProgressForm sender, DoWorkEventArgs e)
		{
			int commandCount;
			int receiveCount;
			string strReceive;
			#region Variables
			//The Form
			FormMain myForm = sender.Argument as FormMain;
			// Starts from any connection still held by the form. The first pass of the loop closes
			// it before opening a fresh one.
			BarcodePrinter_API.Comm.IPrinterConnection printerConnection = myForm.CurrentConnection;

			//Send the data to printer
			byte[] sdata = myForm.SendDataBuffer;
			byte[] rdata = myForm.ReadDataBuffer;

			//Error
			string strError;

			//Message format
			string messageFormat = "[{0}], {1}, ";
			//Current message
			String currentMessage = "";
			#endregion
			try
			{
				Int32 portListIndex = -1;
				while (true)
				{
					if (null != printerConnection)
					{
						myForm.CloseInterface(printerConnection, false, true);
						printerConnection = null;
					}

					if (sender.CancellationPending)
					{
						e.Cancel = true;
						return;
					}

					try
					{
						portListIndex = portListIndex + 1;
						portListIndex = this.ModifyPortListIndex(ref portListIndex);
						currentMessage = String.Format(messageFormat, ConverProgressInfo(portListIndex), this.ProgressMessage);

						printerConnection = CreateInterface(true, false, false, ref portListIndex, setting.AppInfo.Menu_ReadTimeout, setting.AppInfo.Menu_WriteTimeout, false);
					}
					catch (Exception ex)
					{
						sender.SetErrorProgress(CombineString.ExceptionForProgressBar(currentMessage, ShowException.GetExceptionMessage(ex)));
						continue;
					}

					if (-1 == portListIndex)
					{
						return;
					}

					if (null == printerConnection)
					{
						continue;
					}

					sender.SetProgress(0, CombineString.StartMessageForProgressBar(currentMessage));

					// Stale bytes are drained first so they can't be parsed as the parameter count
					// that follows.
					myForm.GetTrashData(printerConnection);

					//1. Send the data to printer to get the count of the parameters
					printerConnection.Write(Constant.byteSpecial);

					#region Stage 4: Get the response of the count of the parameters
					strReceive = myForm.GetResponse(printerConnection, sdata, true);
					//A write-only interface won't have a reply
					if (false == printerConnection.CanRead)
					{
						// A write-only target gets a count of 0, so no items are read. Non-numeric
						// text makes Convert.ToInt32 throw, which the outer catch reports.
						strReceive = "0";
					}
					commandCount = receiveCount = Convert.ToInt32(strReceive, 10);

					#region Stage 5: Get and parse each response of the parameters
					while (0 != receiveCount)
					{
						// Progress runs from (done + 1) to (total + 1), so the bar fills fully
						// only at the final SetProgress. Example: 4 parameters show 1/5, 2/5, 3/5
						// and 4/5.
						sender.SetProgress((commandCount - receiveCount) + 1, commandCount + 1);
						if (sender.CancellationPending)
						{
							e.Cancel = true;
							return;
						}

						// Items are read one at a time so cancellation is checked between them. An
						// empty list means the item was malformed, and the read stops with an
						// error.
						List<ReceiveFormat> receiveCollection = GetSetnvrrResponse(printerConnection, 1);
						if (0 == receiveCollection.Count)
						{
							sender.SetErrorProgress(CombineString.ExceptionForProgressBar(currentMessage, GetResourceString.GetString("MSG_READ_DATA_ERROR")));
							return;
						}

						strError = this.SetDataToPage(myForm.CurrentPage, receiveCollection[0]);
						// An error from the page is reported but reading continues with the next
						// parameter.
						if (0 != strError.Length)
						{
							sender.SetErrorProgress(CombineString.ExceptionForProgressBar(currentMessage, strError));
						}
						receiveCount--;
					}
					#endregion
					#endregion

					// byteExit pairs with the byteSpecial sent before the query. It is sent only
					// on the success path.
					printerConnection.Write(Constant.byteExit);
					sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(currentMessage));
				}
			}
			catch (Exception ex)
			{
				sender.SetErrorProgress(CombineString.ExceptionForProgressBar(currentMessage, ShowException.GetExceptionMessage(ex)));
				return;
			}
			finally
			{
				myForm.CloseInterface(printerConnection, false, false);
			}
		}
		#endregion
		#endregion Internal

		#region External

		#region Event
		/// <summary>
		/// Constructor of FormMain
		/// </summary>
		/// <param name="args">The main form arguments</param>
		public FormMain(string[] args)
		{
			// Make initialization faster.
			System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.RealTime;
			this.args = args;
			InitializeComponent();

			appTitle = AssemblyTitle;
			this.Text = AssemblyTitle;

			// One buffer is shared by every read helper and by the status worker, and each call
			// overwrites it.
			ReadDataBuffer = new byte[MaxBufferSize];
			SendDataBuffer = null;
			CurrentConnection = null;
			CurrentStream = null;
			SetDataToPage = null;
			CurrentPage = null;

			// The MaxValue pair marks the status as unknown for GetStatusString.
			printerErrStatus = UInt32.MaxValue;
			printerErrError = UInt32.MaxValue;

			#region getDataWorker
			getDataWorker = new BackgroundWorker();
			getDataWorker.WorkerReportsProgress = false;
			// Cancellation is supported and progress reporting is not.
			getDataWorker.WorkerSupportsCancellation = true;
			// Register the different methods to the worker thread so that the handler
			// function for the worker thread
			// can perform the different tasks.
			getDataWorker.DoWork += new DoWorkEventHandler(this.DoWork_GetStatusData);
			getDataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.RunWorkerCompleted_GetStatusData);
			#endregion
			#region GetResourceString
			// The resource source is set before any GetString call in the init steps that follow.
			GetResourceString.Set("Printer_Utility.Properties.Resources", this.GetType().Assembly);
			resManager = GetResourceString.GetResourceManager(this.GetType().FullName, this.GetType().Assembly);
			#endregion
			SubWindowsWidth = this.splitContainer_leftright.Size.Width - this.splitContainer_leftright.SplitterDistance - this.splitContainer_leftright.SplitterWidth;
			SubWindowsHeight = this.splitContainer_leftright.Size.Height;

			// Until page_Init completes, FormSaveSetting ignores requests, so an early failure
			// can't save half-built values.
			IsLoad = false;
		}

		/// <summary>
		/// Form handle created
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			try
			{
				base.OnHandleCreated(e);
				// base.OnHandleCreated runs first so Handle is valid. A recreated handle registers
				// again, and OnHandleDestroyed unregisters.
				DeviceManagement.RegisterForDeviceNotifications(this.Handle, new Guid(Constant.USBDeviceUUID), ref usbEventHandle);
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Form handle destroyed
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			try
			{
				base.OnHandleDestroyed(e);
				DeviceManagement.UnregisterDeviceNotifications(usbEventHandle);
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Free process the window messages
		/// </summary>
		/// <param name="m">Windows messages</param>
		protected override void WndProc(ref Message m)
		{
			try
			{
				// Device work is queued to timer_Main rather than done inside the message handler.
				// Every message still reaches base.WndProc.
				if (WM_DEVICECHANGE == m.Msg)
				{
					Console.WriteLine("WM_DEVICECHANGE:WParam=" + m.WParam.ToInt32().ToString());
					switch (m.WParam.ToInt32())
					{
						case DBT_DEVICEARRIVAL:
							Console.WriteLine("DBT_DEVICEARRIVAL");
							if (null != pageTool)
							{
								string tempStr = DeviceManagement.GetMessageDeviceName(m);
								pageTool.AppendUSBMonitorInfo("DBT_DEVICEARRIVAL");
								if (null != tempStr)
								{
									devicePathName = tempStr;
									EnableMainTimer(TimerType.GetUSBInfo);
								}
							}

							// On arrival, auto-detect runs only when no device path is stored. On
							// removal, it runs only when the removed device matches the stored
							// path.
							if (true == setting.AppInfo.Menu_EnabledAutoDetectUSB)
							{
								if (string.IsNullOrEmpty(setting.AppInfo.Main_USBDevicePath))
								{
									EnableMainTimer(TimerType.DetectUSB);
								}
							}
							break;
						case DBT_DEVICEREMOVECOMPLETE:
							Console.WriteLine("DBT_DEVICEREMOVECOMPLETE");
							if (null != pageTool)
							{
								string tempStr = DeviceManagement.GetMessageDeviceName(m);
								pageTool.AppendUSBMonitorInfo("DBT_DEVICEREMOVECOMPLETE");
								if (null != tempStr)
								{
									devicePathName = tempStr;
									EnableMainTimer(TimerType.GetUSBInfo);
								}
							}

							if (true == setting.AppInfo.Menu_EnabledAutoDetectUSB)
							{
								if (DeviceManagement.GetMessageDeviceNameMatch(m, setting.AppInfo.Main_USBDevicePath))
								{
									EnableMainTimer(TimerType.DetectUSB);
								}
							}
							break;
					}
				}
				base.WndProc(ref m);
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		#endregion

		#region Form
		#region General methods
		private Boolean IsLoad;

		/// <summary>
		/// Get Assembly Attribute
		/// </summary>
		/// <returns></returns>
		public string AssemblyTitle
		{
			get
			{
				// Get all Title attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				// If there is at least one Title attribute
				if (attributes.Length > 0)
				{
					// Select the first one
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					// If it is not an empty string, return it
					if (titleAttribute.Title != "")
						return titleAttribute.Title;
				}
				// If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
				return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}
		#endregion

		#region Setup
		#region setting

		/// <summary>
		/// Get Assembly Version
		/// </summary>
		/// <returns></returns>
		public string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		/// <summary>
		/// Get Assembly Trademark
		/// </summary>
		/// <returns></returns>
		public string AssemblyTrademark
		{
			get
			{
				// Get all Trademark attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
				// If there aren't any Trademark attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Trademark attribute, return its value
				return ((AssemblyTrademarkAttribute)attributes[0]).Trademark;
			}
		}
		#endregion Setup

		#region MainMenu
		/// <summary>
		/// The CurrentPortName property.
		/// </summary>
		public string CurrentPortName
		{
			get { return setting.AppInfo.Main_CurrentPortName; }
			private set { setting.AppInfo.Main_CurrentPortName = value; }
		}

		/// <summary>
		/// The PortName property.
		/// </summary>
		public string PortName
		{
			get { return this.toolStripLabel_PortName.Text; }
			private set { this.toolStripLabel_PortName.Text = value; }
		}

		/// <summary>
		/// The PortInfo property.
		/// </summary>
		public string PortInfo
		{
			get { return this.portInfo; }
			private set
			{
				portInfo = value;
				// ToolStripLabel treats a single & as a mnemonic prefix, so each & is doubled to
				// stay visible.
				this.toolStripLabel_Info.Text = portInfo.Replace("&", "&&");
			}
		}

		/// <summary>
		/// The AddDataTimeInfo property.
		/// </summary>
		public Boolean AddDataTimeInfo
		{
			get { return setting.AppInfo.Menu_EnabledAddDateTimeInfo; }
			private set { setting.AppInfo.Menu_EnabledAddDateTimeInfo = value; }
		}

		/// <summary>
		/// The ModelName property.
		/// </summary>
		public string ModelName
		{
			get { return this.toolStripComboBox_Model.Text; }
			private set { this.toolStripComboBox_Model.Text = value; }
		}

		/// <summary>
		/// The Emulation property.
		/// </summary>
		public string Emulation
		{
			get { return this.toolStripComboBox_Emulation.Text; }
			private set { this.toolStripComboBox_Emulation.Text = value; }
		}

		/// <summary>
		/// The EmulationValue property.
		/// </summary>
		public Int32 EmulationValue
		{
			// Text that matches no emulation name reads as 0.
			get { return ConvertEmulationNameToValue(this.toolStripComboBox_Emulation.Text); }
			private set { this.toolStripComboBox_Emulation.Text = ConvertEmulationValueToName(value); }
		}

		/// <summary>
		/// The CurrentDPIValue property.
		/// </summary>
		public Int32 CurrentDPIValue
		{
			get { return ConvertDPINameToValue(setting.AppInfo.Main_CurrentDPI); }
			private set { setting.AppInfo.Main_CurrentDPI = ConvertDPIValueToName(value); }
		}

		/// <summary>
		/// The DPI property.
		/// </summary>
		public string DPI
		{
			get { return this.toolStripComboBox_DPI.Text; }
			private set { this.toolStripComboBox_DPI.Text = value; }
		}

		/// <summary>
		/// The DPIValue property.
		/// </summary>
		public Int32 DPIValue
		{
			get { return ConvertDPINameToValue(this.toolStripComboBox_DPI.Text); }
			private set { this.toolStripComboBox_DPI.Text = ConvertDPIValueToName(value); }
		}

		/// <summary>
		/// Initialize the timeout value
		/// </summary>
		private void InitTimeoutValue()
		{
			// -1 maps to item 0. Otherwise the text is rebuilt as the number plus the unit word of
			// item 1, so items must read "<number> <unit>". Example: if item 1 is "1 s", a stored
			// 5 shows "5 s".
			if (-1 == setting.AppInfo.Menu_WriteTimeout)
			{
				this.toolStripComboBox_Write.SelectedIndex = 0;
			}
			else
			{
				string[] strTimeout = this.toolStripComboBox_Write.Items[1].ToString().Split(' ');
				this.toolStripComboBox_Write.Text = setting.AppInfo.Menu_WriteTimeout.ToString(CultureInfo.InvariantCulture) + " " + strTimeout[1];
			}

			if (-1 == setting.AppInfo.Menu_ReadTimeout)
			{
				this.toolStripComboBox_Read.SelectedIndex = 0;
			}
			else
			{
				string[] strTimeout = this.toolStripComboBox_Read.Items[1].ToString().Split(' ');
				this.toolStripComboBox_Read.Text = setting.AppInfo.Menu_ReadTimeout.ToString(CultureInfo.InvariantCulture) + " " + strTimeout[1];
			}
		}

		/// <summary>
		/// Initialize the combo box items
		/// </summary>
		private void LoadMenuComboBoxItems()
		{
			ToolStripComboBox[] cbList = { this.toolStripComboBox_Write, this.toolStripComboBox_Read };
			GetResourceString.ApplyToolStripComboBox(cbList, resManager);
		}

		/// <summary>
		/// Initialize the menu
		/// </summary>
		/// <param name="IsInit"></param>
		private void mainMenu_Init(bool IsInit)
		{
			// The language is applied before the combo items and timeouts are loaded, so they use
			// the new resources.
			SetLanguageChecked(setting.AppInfo.Menu_Language, false);

			// On first load the port list is still empty, so toolStrip_Init picks the port.
			if (false == IsInit)
			{
				toolStripComboBox_Port.Text = setting.AppInfo.Main_CurrentPortName;
			}
			SetautoDetectUSBToolStripMenuItem();
			LoadMenuComboBoxItems();
			InitTimeoutValue();
			this.addDateTimeInformationToolStripMenuItem.Checked = AddDataTimeInfo;
		}

		#endregion MainMenu

		#region ToolStrip
		/// <summary>
		/// Initialize the toolstrip
		/// </summary>
		/// <param name="IsInit"></param>
		private void toolStrip_Init(bool IsInit)
		{
			string emulationName;

			// Items are added only on first load. Later calls only reselect from settings and fall
			// back to the first entry.
			if (IsInit)
			{
				#region Port
				foreach (string portData in Constant.strPort)
				{
					toolStripComboBox_Port.Items.Add(portData);
				}
			}

			if (toolStripComboBox_Port.Items.Contains(setting.AppInfo.Main_CurrentPortName))
			{
				toolStripComboBox_Port.Text = setting.AppInfo.Main_CurrentPortName;
			}
			else
			{
				toolStripComboBox_Port.Text = Constant.strPort[0];
			}
			#endregion Port

			#region Model
			if (IsInit)
			{
				foreach (ModelData str in Constant.strModel)
				{
					// Entries with an empty or repeated name are skipped.
					if (false == string.IsNullOrEmpty(str.Name))
						if (!toolStripComboBox_Model.Items.Contains(str.Name))
							toolStripComboBox_Model.Items.Add(str.Name);
				}
			}

			if (toolStripComboBox_Model.Items.Contains(setting.AppInfo.Main_CurrentModel))
			{
				toolStripComboBox_Model.Text = setting.AppInfo.Main_CurrentModel;
			}
			else
			{
				// The fallback model is also passed to setting.AppInfo.Init2.
				toolStripComboBox_Model.Text = Constant.strModel[0].Name;
				this.setting.AppInfo.Init2(toolStripComboBox_Model.Text);
			}
			#endregion

			#region Emulation
			if (IsInit)
			{
				foreach (EmulationData str in Constant.strEmulation)
				{
					toolStripComboBox_Emulation.Items.Add(str.Name);
				}
			}

			emulationName = ConvertEmulationValueToName(setting.AppInfo.Main_CurrentEmulationValue);
			if (toolStripComboBox_Emulation.Items.Contains(emulationName))
			{
				toolStripComboBox_Emulation.Text = emulationName;
			}
			else
			{
				toolStripComboBox_Emulation.Text = Constant.strEmulation[0].Name;
				this.setting.AppInfo.Main_CurrentEmulationValue = this.EmulationValue;
			}
			#endregion

			#region DPI
			if (IsInit)
			{
				foreach (DPIData str in Constant.strDPI)
				{
					toolStripComboBox_DPI.Items.Add(str.Name);
				}
			}

			if (toolStripComboBox_DPI.Items.Contains(setting.AppInfo.Main_CurrentDPI))
			{
				toolStripComboBox_DPI.Text = setting.AppInfo.Main_CurrentDPI;
			}
			else
			{
				toolStripComboBox_DPI.Text = Constant.strDPI[0].Name;
				this.setting.AppInfo.Main_CurrentDPI = toolStripComboBox_DPI.Text;
			}
			#endregion

			#region Printer status
			// After FormLoadSetting resets the pair, this shows the unknown status.
			this.toolStripLabel_Status.Text = GetStatusString(printerErrStatus, printerErrError);
			#endregion

		}
		#endregion ToolStrip

		#region listview
		/// <summary>
		/// Initialize the listview
		/// </summary>
		/// <param name="IsInit"></param>
		private void mainlistview_Init(bool IsInit)
		{
			listView_Main.Items.Clear();
			listView_Main.Groups.Clear();
			foreach (string group in Constant.strNavigationPane)
			{
				listView_Main.Groups.Add(group, GetResourceString.GetString(group));
			}

			// Item order must match the page order in page_Init, because the selected index picks
			// the page. Each ImageIndex is even, and the "select" icon sits at ImageIndex + 1.
			// Example: Download uses 0 and 1.
			ListViewItem item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_PARAMETER_SETTING"),
				Group = listView_Main.Groups[Constant.strNavigationPane[0]],
				ImageIndex = 2,
			};
			listView_Main.Items.Add(item);

			item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_DOWNLOAD"),
				Group = listView_Main.Groups[Constant.strNavigationPane[0]],
				ImageIndex = 0,
			};
			listView_Main.Items.Add(item);

			item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_TOOL"),
				Group = listView_Main.Groups[Constant.strNavigationPane[0]],
				ImageIndex = 6,
			};
			listView_Main.Items.Add(item);

			item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_SEARCH"),
				Group = listView_Main.Groups[Constant.strNavigationPane[0]],
				ImageIndex = 12,
			};
			listView_Main.Items.Add(item);

			item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_FONT"),
				Group = listView_Main.Groups[Constant.strNavigationPane[0]],
				ImageIndex = 10,
			};
			listView_Main.Items.Add(item);

			item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_TEST"),
				Group = listView_Main.Groups[Constant.strNavigationPane[0]],
				ImageIndex = 4,
			};
			listView_Main.Items.Add(item);

			item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_INTERNAL_TOOL"),
				Group = listView_Main.Groups[Constant.strNavigationPane[1]],
				ImageIndex = 8,
			};
			listView_Main.Items.Add(item);

			item = new ListViewItem()
			{
				Text = GetResourceString.GetString("TITLE_SNMP"),
				Group = listView_Main.Groups[Constant.strNavigationPane[1]],
				ImageIndex = 8,
			};
			listView_Main.Items.Add(item);


		}
		#endregion

		#region Page
		/// <summary>
		/// Initialize the pages
		/// </summary>
		/// <param name="IsInit"></param>
		private void page_Init(bool IsInit)
		{
			// IsLoad stays false while pages are rebuilt, so FormSaveSetting saves nothing in
			// between.
			IsLoad = false;
			this.splitContainer_leftright.Panel2.Controls.Clear();
			this.pageSelectList.Clear();

			this.pageParameter = new PageParameter(this);
			this.pageParameter.Dock = DockStyle.Fill;
			this.pageParameter.Visible = true;
			this.pageSelectList.Add(this.pageParameter);

			this.pageDownload = new PageDownload(this);
			this.pageDownload.Dock = DockStyle.Fill;
			this.pageDownload.Visible = false;
			this.pageSelectList.Add(this.pageDownload);

			this.pageTool = new PageTool(this);
			this.pageTool.Dock = DockStyle.Fill;
			this.pageTool.Visible = false;
			this.pageSelectList.Add(this.pageTool);

			this.pageSearch = new PageSearch(this);
			this.pageSearch.Dock = DockStyle.Fill;
			this.pageSearch.Visible = false;
			this.pageSelectList.Add(this.pageSearch);

			this.pageFont = new PageFont(this);
			this.pageFont.Dock = DockStyle.Fill;
			this.pageFont.Visible = false;
			this.pageSelectList.Add(this.pageFont);

			this.pageTest = new PageTest(this);
			this.pageTest.Dock = DockStyle.Fill;
			this.pageTest.Visible = false;
			this.pageSelectList.Add(this.pageTest);

			this.pageInternalTool = new PageInternalTool(this);
			this.pageInternalTool.Dock = DockStyle.Fill;
			this.pageInternalTool.Visible = false;
			this.pageSelectList.Add(this.pageInternalTool);

			this.pageSNMP = new PageSNMP(this);
			this.pageSNMP.Dock = DockStyle.Fill;
			this.pageSNMP.Visible = false;
			this.pageSelectList.Add(this.pageSNMP);

			this.splitContainer_leftright.Panel2.Controls.AddRange(this.pageSelectList.ToArray());

			// The index is reset on first load or when it no longer fits the item count.
			if ((true == IsInit) || (pageSelectIndex >= listView_Main.Items.Count))
			{
				pageSelectIndex = 0;
			}
			listView_Main.Items[pageSelectIndex].Focused = true;
			listView_Main.Items[pageSelectIndex].Selected = true;
			// Exactly one item carries the +1 icon offset and underline.
			// listView_Main_SelectedIndexChanged removes them from the old item before marking the
			// new one.
			listView_Main.Items[pageSelectIndex].ImageIndex += 1;
			listView_Main.Items[pageSelectIndex].Font = new System.Drawing.Font(listView_Main.Font, FontStyle.Underline);

			this.Size = new Size(setting.AppInfo.Width, setting.AppInfo.Height);
			IsLoad = true;
		}
		#endregion Page

		/// <summary>
		/// Load setting when form start up
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void FormMain_Load(object sender, EventArgs e)
		{
			// DropDown style lets the combo show model text that isn't in its list, such as the
			// "New - " name from a sync.
			this.toolStripComboBox_Model.Enabled = false;
			this.toolStripComboBox_Model.DropDownStyle = ComboBoxStyle.DropDown;

			try
			{
				#region Step1. Load Inital File
				// With an empty trademark, Path.Combine leaves the folder directly under
				// CommonApplicationData. CreateDirectory does nothing when the folder exists.
				string appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AssemblyTrademark);
				appData = Path.Combine(appData, AssemblyTitle);
				Directory.CreateDirectory(appData);

				FormLoadSetting(appData, Setting.SettingFile, true);
				#endregion
				#region Step2. Has the file been ready to download?
				if (2 == args.Count())
				{
					switch (args[0])
					{
						case "-f":
							this.listView_Main.Items[1].Focused = true;
							this.listView_Main.Items[1].Selected = true;
							this.pageDownload.AddFirmwareFile(args[1]);
							break;
						default:
							break;
					}
				}
				else
				{
					//startup version check
					CheckVersion.CheckNewVersion(false, Properties.Settings.Default.UpdateURL, AssemblyTitle, AssemblyVersion);
				}
				#endregion
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// Return the thread to the normal priority
				System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.High;
			}
		}

		/// <summary>
		/// Saving setting before exit application
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			FormSaveSetting();
		}

		/// <summary>
		/// Save setting
		/// </summary>
		private void FormSaveSetting()
		{
			try
			{
				// Skips saving until the form finished loading.
				if (IsLoad)
				{
					setting.AppInfo.Width = this.Size.Width;
					setting.AppInfo.Height = this.Size.Height;
					setting.AppInfo.Main_CurrentPortName = this.toolStripComboBox_Port.Text;
					setting.AppInfo.Main_CurrentModel = this.toolStripComboBox_Model.Text;
					setting.AppInfo.Main_CurrentEmulationValue = this.EmulationValue;
					setting.AppInfo.Main_CurrentDPI = this.toolStripComboBox_DPI.Text;

					// foreach casts each page to IPageControl, so a page without that interface
					// throws InvalidCastException here.
					foreach (IPageControl ipage in pageSelectList)
					{
						ipage.SaveSetting();
					}
					setting.Save(this.AssemblyVersion);
				}
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Load setting file
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="filename"></param>
		/// <param name="IsInit"></param>
		private void FormLoadSetting(string folder, string filename, bool IsInit)
		{
			// Reloads settings, retrying with other file names. At start-up a file that fails to
			// load is deleted and reset to defaults. If even the delete fails, a per-user name is
			// tried next. Example: domain D, user U and file s.xml give D-U-s.xml, then
			// D-U-1-s.xml, D-U-2-s.xml and so on, until one loads or resets. On import, a bad file
			// only shows a message and leaves the current settings untouched.
			Setting s = null;
			string userFileName = filename;
			int attempt = 0;

			while (true)
			{
				try
				{
					Debug.Assert(!string.IsNullOrEmpty(userFileName));
					s = new Setting(folder, userFileName);
					if (IsInit)
					{
						s.Load();
					}
					else
					{
						s.ImportFile();
					}
				}
				catch
				{
					if (IsInit)
					{
						//s.Reset modifies file, so we delete it at first
						try
						{
							s.Delete();
						}
						catch
						{
							userFileName = string.Format("{0}-{1}-", Environment.UserDomainName, Environment.UserName);
							if (attempt == 0)
							{
								userFileName += filename;
							}
							else
							{
								userFileName += attempt.ToString() + "-" + filename;
							}
							attempt++;
							continue;
						}
						//Reset the settings to the factory settings
						s.Reset();
					}
					else
					{
						string msg = string.Format(GetResourceString.GetString("FORMAT_FILE_NOT_VALID"), userFileName);
						MessageBox.Show(msg, appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
				break;
			}

			Debug.Assert(s != null);

			if (true == IsInit)
			{
				if (null == setting)
				{
					setting = s;
				}
				else
				{
					// The existing Setting object is kept and only its AppInfo is replaced, so
					// every holder of the setting reference sees the new values.
					setting.AppInfo = s.AppInfo;
				}
			}
			else
			{
				setting.AppInfo = s.AppInfo;
			}

			// Imported or reset values are saved back at once, so a successful import also
			// overwrites the settings file.
			setting.Modify();
			setting.Save(this.AssemblyVersion);

			// The form stays hidden while the menus, toolbar, list and pages are rebuilt.
			this.Visible = false;
			printerErrStatus = UInt32.MaxValue;
			printerErrError = UInt32.MaxValue;

			mainMenu_Init(IsInit);
			toolStrip_Init(IsInit);
			mainlistview_Init(IsInit);
			page_Init(IsInit);
			this.Visible = true;
		}

		/// <summary>
		/// Load setting file
		/// </summary>
		private void FormLoadSetting()
		{
			// Rebuilds after a language change without rereading the file. SetLanguageChecked has
			// already updated the menu checks.
			LoadMenuComboBoxItems();
			InitTimeoutValue();
			toolStrip_Init(false);
			mainlistview_Init(false);
			page_Init(false);
		}

		/// <summary>
		/// Change the controls when the main listview has changed index
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void listView_Main_SelectedIndexChanged(object sender, EventArgs e)
		{
			// FocusedItem can be null while the selection is changing.
			if (listView_Main.FocusedItem == null)
			{
				return;
			}

			// The status worker delivers data to the delegate of the page that started it, so it
			// is stopped before the page changes.
			this.StopGetStatusData();

			foreach (UserControl lup in this.pageSelectList)
			{
				lup.Visible = false;
			}
			// Undoes the offset set by page_Init or the previous selection. The list was rebuilt
			// without offsets in mainlistview_Init.
			listView_Main.Items[pageSelectIndex].ImageIndex -= 1;
			listView_Main.Items[pageSelectIndex].Font = new Font(listView_Main.Font, FontStyle.Regular);
			pageSelectIndex = listView_Main.FocusedItem.Index;
			listView_Main.Items[pageSelectIndex].ImageIndex += 1;
			listView_Main.Items[pageSelectIndex].Font = new Font(listView_Main.Font, FontStyle.Underline);
			try
			{
				CurrentPage = (UserControl)pageSelectList[pageSelectIndex];
				this.CurrentPage.Visible = true;
			}
			catch
			{
				MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

		}
		#endregion

		#region Event
		/// <summary>
		/// Start Timer for asynchronous process
		/// </summary>
		/// <param name="type"></param>
		private void EnableMainTimer(TimerType type)
		{
			// Several requests can queue before one tick. The interval set last wins: 10 ms for
			// USB info, 100 ms for detection and 500 ms otherwise.
			m_TimerQueue.Enqueue(type);
			switch (type)
			{
				case TimerType.GetUSBInfo:
					timer_Main.Interval = 10;
					break;
				case TimerType.DetectUSB:
					timer_Main.Interval = 100;
					break;
				default:
					this.timer_Main.Interval = 500;
					break;
			}
			this.timer_Main.Start();
		}

		/// <summary>
		/// Asynchronous function at tick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer_Main_Tick(object sender, EventArgs e)
		{
			// The timer is one-shot. Each tick handles the entries queued before it, so duplicate
			// entries run more than once, and entries queued during the tick wait for the next one.
			timer_Main.Stop();
			int pendingCount = m_TimerQueue.Count;
			while (0 < pendingCount)
			{
				pendingCount--;
				TimerType ttype;
				if (false == m_TimerQueue.TryDequeue(out ttype))
				{
					continue;
				}
				switch (ttype)
				{
					case TimerType.GetUSBInfo:
						{
							pageTool.AppendUSBMonitorInfo("Device Path: " + devicePathName);
							Guid guid = new Guid(Constant.USBDeviceUUID);
							DeviceDetails[] details = DeviceManagement.FindDevicesFromGuid(guid, devicePathName);
							foreach (DeviceDetails detail in details)
							{
								pageTool.AppendUSBMonitorInfo("Manufacturer: " + detail.Manufacturer);
								pageTool.AppendUSBMonitorInfo("Service: " + detail.DeviceService);
								pageTool.AppendUSBMonitorInfo("Description: " + detail.DeviceDescription);
								pageTool.AppendUSBMonitorInfo("Model Name: " + detail.ModelName);
								pageTool.AppendUSBMonitorInfo("Hardware ID: " + detail.HardwareID);
								pageTool.AppendUSBMonitorInfo("VID: " + ConvertFunction.DigitToHex(detail.VID, true));
								pageTool.AppendUSBMonitorInfo("PID: " + ConvertFunction.DigitToHex(detail.PID, true));
							}
						}
						break;
					case TimerType.DetectUSB:
						SetautoDetectUSBToolStripMenuItem();
						break;
					case TimerType.SyncPrinter:
						// PerformClick re-enters the handler, which requeues itself while the
						// status worker is still busy.
						toolStripButton_SyncPrinter.PerformClick();
						break;
					case TimerType.GetStatus:
						toolStripButton_GetStatus.PerformClick();
						break;
				}
			}
		}

		/// <summary>
		/// Set real TimeOut value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBox_Write_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Inverse of InitTimeoutValue. The leading number is stored in seconds, and -1 means
			// no timeout.
			if (0 == this.toolStripComboBox_Write.SelectedIndex)
			{
				setting.AppInfo.Menu_WriteTimeout = -1;
			}
			else
			{
				string[] strTimeout = this.toolStripComboBox_Write.Text.Split(' ');
				setting.AppInfo.Menu_WriteTimeout = Convert.ToInt32(strTimeout[0], 10);
			}
		}

		/// <summary>
		/// Set real TimeOut value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBox_Read_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (0 == this.toolStripComboBox_Read.SelectedIndex)
			{
				setting.AppInfo.Menu_ReadTimeout = -1;
			}
			else
			{
				string[] strTimeout = this.toolStripComboBox_Read.Text.Split(' ');
				setting.AppInfo.Menu_ReadTimeout = Convert.ToInt32(strTimeout[0], 10);
			}
		}

		/// <summary>
		/// Export XML
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{

			try
			{
				using (SaveFileDialog dialogSave = new SaveFileDialog())
				{
					dialogSave.InitialDirectory = exportDir;
					dialogSave.FileName = "Export.xml";
					dialogSave.Title = GetResourceString.GetString("TITLE_EXPORT");
					dialogSave.Filter = GetResourceString.GetString("FILTER_XML");
					dialogSave.FilterIndex = 1;
					dialogSave.RestoreDirectory = true;

					if (DialogResult.OK == dialogSave.ShowDialog())
					{
						exportDir = Path.GetDirectoryName(dialogSave.FileName);
						// Current UI values are saved first so the exported file matches what is
						// shown.
						this.FormSaveSetting();
						setting.ExportFile(dialogSave.FileName, this.AssemblyVersion);
					}
				}
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Import XML
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void importToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				using (OpenFileDialog dialogOpen = new OpenFileDialog())
				{
					dialogOpen.InitialDirectory = importDir;
					dialogOpen.FileName = "";
					dialogOpen.Title = GetResourceString.GetString("TITLE_IMPORT");
					dialogOpen.Filter = GetResourceString.GetString("FILTER_XML");
					dialogOpen.FilterIndex = 1;
					dialogOpen.RestoreDirectory = true;

					if (DialogResult.OK == dialogOpen.ShowDialog())
					{
						importDir = Path.GetDirectoryName(dialogOpen.FileName);
						FormLoadSetting(Path.GetDirectoryName(dialogOpen.FileName), Path.GetFileName(dialogOpen.FileName), false);
					}
				}
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Exit the application
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Show the help document
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string language = setting.AppInfo.Menu_Language;
			if (string.IsNullOrEmpty(language))
			{
				language = ChangeLanguage.InstalledUICulture;
			}

			//zh-TW
			string helpFile = Path.Combine(Environment.CurrentDirectory, (("zh-TW" == language)? Constant.HelpFile_zh_TW: Constant.HelpFile_en_US));
			Help.ShowHelp(this, helpFile);
		}

		/// <summary>
		/// Set autoDetectUSBToolStripMenuItem.Checked
		/// </summary>
		private void SetautoDetectUSBToolStripMenuItem()
		{
			// The flag is flipped here and flipped back by the click handler. The net effect
			// reapplies the stored state and refreshes the detected device.
			setting.AppInfo.Menu_EnabledAutoDetectUSB = !setting.AppInfo.Menu_EnabledAutoDetectUSB;
			autoDetectUSBToolStripMenuItem_Click(null, null);
		}

		/// <summary>
		/// Switch AutoDetectUSB_ToolStripMenuItem.Checked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void autoDetectUSBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// When enabled, keeps the stored device path if it is still connected and refreshes
			// its model name. Otherwise it takes the first connected device, or clears both values
			// when none is found. The model name list is index-aligned with the path list.
			setting.AppInfo.Menu_EnabledAutoDetectUSB = !setting.AppInfo.Menu_EnabledAutoDetectUSB;
			autoDetectUSBToolStripMenuItem.Checked = setting.AppInfo.Menu_EnabledAutoDetectUSB;
			if (setting.AppInfo.Menu_EnabledAutoDetectUSB)
			{
				string[] deviceAdressList = new string[0];
				string[] deviceModelNameList = new string[0];
				string[] devicesPaths = BarcodePrinter_API.Comm.USBConnection.GetDevicePaths(ref deviceAdressList, ref deviceModelNameList);
				Boolean exists = false;
				int index = 0;
				foreach (string path in devicesPaths)
				{
					if (path.Equals(setting.AppInfo.Main_USBDevicePath))
					{
						setting.AppInfo.Main_USBModelName = deviceModelNameList[index];
						toolStripComboBox_Port_SelectedIndexChanged(null, null);
						exists = true;
						break;
					}
					index++;
				}
				if (false == exists)
				{
					if (0 == devicesPaths.Length)
					{
						setting.AppInfo.Main_USBDevicePath = "";
						setting.AppInfo.Main_USBModelName = "";
					}
					else
					{
						setting.AppInfo.Main_USBDevicePath = devicesPaths[0];
						setting.AppInfo.Main_USBModelName = deviceModelNameList[0];
					}
					toolStripComboBox_Port_SelectedIndexChanged(null, null);
				}
			}
		}

		/// <summary>
		/// Switch AddDataTimeInformationToolStripMenuItem.Checked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void addDateTimeInformationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddDataTimeInfo = !AddDataTimeInfo;
			addDateTimeInformationToolStripMenuItem.Checked = AddDataTimeInfo;
		}

		/// <summary>
		/// Show the "about" form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutAP ABOUT = new AboutAP();
			ABOUT.ShowDialog();
			ABOUT.Dispose();
		}

		/// <summary>
		/// Check for Updates
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CheckVersion.CheckNewVersion(true, Properties.Settings.Default.UpdateURL, this.AssemblyTitle, this.AssemblyVersion);
		}

		/// <summary>
		/// Set Language
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void en_US_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguageChecked("en-US", true);
		}

		/// <summary>
		/// Set Language
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void zh_TW_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguageChecked("zh-TW", true);
		}

		/// <summary>
		/// Set Language
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void zh_CN_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguageChecked("zh-CN", true);
		}

		/// <summary>
		/// Set Language
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void windowsDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetLanguageChecked("", true);
		}

		/// <summary>
		/// Set Language event
		/// </summary>
		/// <param name="language">Language name</param>
		/// <param name="enableSaved">Whether Save Value</param>
		private void SetLanguageChecked(String language, Boolean enableSaved)
		{
			ChangeLanguage CL = new ChangeLanguage();
			string fixedLanguage = language;

			// Choosing the current language does nothing. Otherwise settings are saved first,
			// because FormLoadSetting() rebuilds the pages from them.
			if (true == enableSaved)
			{
				if (language == setting.AppInfo.Menu_Language)
					return;
				this.Visible = false;
				//We have to save current settings to avoid settings setting error
				this.FormSaveSetting();
			}

			GetResourceString.Set(language);
			if (string.IsNullOrEmpty(language))
				fixedLanguage = ChangeLanguage.InstalledUICulture;
			CL.Apply(this, fixedLanguage);
			this.en_US_ToolStripMenuItem.Checked = language.Equals("en-US");
			this.zh_TW_ToolStripMenuItem.Checked = language.Equals("zh-TW");
			this.zh_CN_ToolStripMenuItem.Checked = language.Equals("zh-CN");
			// A language outside the three menu entries is stored as "", the Windows default,
			// although it was already applied.
			if ((false == this.en_US_ToolStripMenuItem.Checked) &&
				(false == this.zh_TW_ToolStripMenuItem.Checked) &&
				(false == this.zh_CN_ToolStripMenuItem.Checked)
				)
			{
				language = "";
			}
			this.windowsDefaultToolStripMenuItem.Checked = language.Equals("");

			this.setting.AppInfo.Menu_Language = language;

			if (true == enableSaved)
			{
				this.FormLoadSetting();
				this.Visible = true;
			}
		}
		#endregion

		#region ToolStrip
		/// <summary>
		/// Set the port
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBox_Port_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The status worker is stopped only when the port really changes, or when USB has
				// no stored device path.
				if ((CurrentPortName != this.toolStripComboBox_Port.Text) ||
					(("USB" == this.toolStripComboBox_Port.Text) && string.IsNullOrEmpty(setting.AppInfo.Main_USBDevicePath))
					)
				{
					this.StopGetStatusData();
				}

				switch (this.toolStripComboBox_Port.Text)
				{
					case "USB":
						CurrentPortName = this.toolStripComboBox_Port.Text;
						// With no model name stored, the label shows "USB".
						if (0 == setting.AppInfo.Main_USBModelName.Length)
							PortName = CurrentPortName;
						else
							PortName = setting.AppInfo.Main_USBModelName;
						PortInfo = setting.AppInfo.Main_USBDevicePath;
						break;
					case "COM":
						CurrentPortName = this.toolStripComboBox_Port.Text;
						PortName = setting.AppInfo.Main_COMName;
						// Shown as "baud:databits:parity:stopbits:handshake". Example: 9600 baud
						// and 8 data bits start with "9600:8:".
						PortInfo = setting.AppInfo.Main_BaudRate.ToString() + ":" +
							setting.AppInfo.Main_DataBits.ToString() + ":" +
							setting.AppInfo.Main_Parity.ToString() + ":" +
							setting.AppInfo.Main_StopBits.ToString() + ":" +
							setting.AppInfo.Main_Handshake.ToString();
						break;
					case "LPT":
						CurrentPortName = this.toolStripComboBox_Port.Text;
						PortName = setting.AppInfo.Main_LPTName;
						PortInfo = "";
						break;
					case "LAN":
						CurrentPortName = this.toolStripComboBox_Port.Text;
						PortName = this.toolStripComboBox_Port.Text;
						PortInfo = IPAddressConverter.ToString(setting.AppInfo.Main_LAN_Address, setting.AppInfo.Main_LAN_PortNumber);
						break;
					case "Multi-LAN":
						CurrentPortName = this.toolStripComboBox_Port.Text;
						PortName = this.toolStripComboBox_Port.Text;
						PortInfo = "";
						break;
					case "FILE":
						CurrentPortName = this.toolStripComboBox_Port.Text;
						PortName = CurrentPortName;
						PortInfo = setting.AppInfo.Main_OutputFileName;
						break;
					default:
						break;
				}

				if (this.pageDownload != null)
				{
					this.pageDownload.ChangeDownloadToMemory();
				}
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Set the port configuration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton_PortSetting_Click(object sender, EventArgs e)
		{
			try
			{
				switch (CurrentPortName)
				{
					case "USB":
						using (BarcodePrinter_API.Comm.USBDialog upd = new BarcodePrinter_API.Comm.USBDialog())
						{
							upd.Caption = GetResourceString.GetString("TITLE_SETTING_USB");
							upd.DevicePath = setting.AppInfo.Main_USBDevicePath;
							if (DialogResult.OK == upd.ShowDialog())
							{
								setting.AppInfo.Main_USBDevicePath = upd.DevicePath;
								setting.AppInfo.Main_USBModelName = upd.ModelName;
							}
						}
						// The auto-detect refresh may replace the path just chosen with the first
						// connected device if the chosen one is absent.
						if (setting.AppInfo.Menu_EnabledAutoDetectUSB)
						{
							SetautoDetectUSBToolStripMenuItem();
						}
						break;
					case "COM":
						using (BarcodePrinter_API.Comm.SerialDialog serialDialog = new BarcodePrinter_API.Comm.SerialDialog())
						{
							serialDialog.Caption = GetResourceString.GetString("TITLE_SETTING_COM");
							serialDialog.PortName = setting.AppInfo.Main_COMName;
							serialDialog.FriendyNameVisible = true;
							serialDialog.BaudRate = setting.AppInfo.Main_BaudRate;
							serialDialog.BaudRateList = Constant.BaudRateList;
							serialDialog.DataBits = setting.AppInfo.Main_DataBits;
							serialDialog.DataBitsList = Constant.DataBitsList;
							serialDialog.Parity = setting.AppInfo.Main_Parity;
							serialDialog.ParityList = Constant.ParityList;
							serialDialog.StopBits = setting.AppInfo.Main_StopBits;
							serialDialog.StopBitsList = Constant.StopBitsList;
							serialDialog.Handshake = setting.AppInfo.Main_Handshake;
							serialDialog.HandshakeList = Constant.HandshakeList;

							if (DialogResult.OK == serialDialog.ShowDialog())
							{
								setting.AppInfo.Main_COMName = serialDialog.PortName;
								setting.AppInfo.Main_BaudRate = serialDialog.BaudRate;
								setting.AppInfo.Main_DataBits = serialDialog.DataBits;
								setting.AppInfo.Main_Parity = serialDialog.Parity;
								setting.AppInfo.Main_StopBits = serialDialog.StopBits;
								setting.AppInfo.Main_Handshake = serialDialog.Handshake;
							}
						}
						break;
					case "LPT":
						using (BarcodePrinter_API.Comm.ParallelDialog pald = new BarcodePrinter_API.Comm.ParallelDialog())
						{
							pald.Caption = GetResourceString.GetString("TITLE_SETTING_LPT");
							pald.PortName = setting.AppInfo.Main_LPTName;
							if (DialogResult.OK == pald.ShowDialog())
							{
								setting.AppInfo.Main_LPTName = pald.PortName;
							}
						}
						break;
					case "LAN":
						using (BarcodePrinter_API.Comm.TCPDialog tpd = new BarcodePrinter_API.Comm.TCPDialog())
						{
							tpd.Caption = GetResourceString.GetString("TITLE_SETTING_LAN");
							tpd.MessageBoxCaption = appTitle;
							tpd.Address = setting.AppInfo.Main_LAN_Address;
							tpd.Port = setting.AppInfo.Main_LAN_PortNumber;
							tpd.MultiSelect = false;
							tpd.SupportNonIPAddress = true;
							tpd.PortList = Constant.PortNumberList;

							if (DialogResult.OK == tpd.ShowDialog())
							{
								setting.AppInfo.Main_LAN_Address = tpd.Address;
								setting.AppInfo.Main_LAN_PortNumber = tpd.Port;
							}
						}
						break;
					case "Multi-LAN":
						using (BarcodePrinter_API.Comm.TCPDialog tpd = new BarcodePrinter_API.Comm.TCPDialog())
						{
							tpd.Caption = GetResourceString.GetString("TITLE_SETTING_MULTI_LAN");
							tpd.MessageBoxCaption = appTitle;
							tpd.Address = setting.AppInfo.Main_MultiLAN_Address;
							tpd.Port = setting.AppInfo.Main_MultiLAN_PortNumber;
							tpd.AddressList = setting.AppInfo.Main_MultiLAN_AddressList;
							tpd.MultiSelect = true;
							tpd.SupportNonIPAddress = true;
							tpd.PortList = Constant.PortNumberList;

							if (DialogResult.OK == tpd.ShowDialog())
							{
								setting.AppInfo.Main_MultiLAN_Address = tpd.Address;
								setting.AppInfo.Main_MultiLAN_PortNumber = tpd.Port;
								setting.AppInfo.Main_MultiLAN_AddressList = tpd.AddressList;
							}
						}
						break;
					case "FILE":
						using (SaveFileDialog dialogSave = new SaveFileDialog())
						{
							dialogSave.InitialDirectory = Path.GetDirectoryName(setting.AppInfo.Main_OutputFileName);
							dialogSave.FileName = Path.GetFileName(setting.AppInfo.Main_OutputFileName);
							dialogSave.Filter = GetResourceString.GetString("FILTER_TEXT");
							dialogSave.FilterIndex = 1;
							dialogSave.RestoreDirectory = true;

							if (DialogResult.OK == dialogSave.ShowDialog())
							{
								setting.AppInfo.Main_OutputFileName = dialogSave.FileName;
							}
						}
						break;
					default:
						// An unknown port skips the label refresh.
						return;
				}

				// The port labels are refreshed after every dialog, including a cancelled one.
				toolStripComboBox_Port_SelectedIndexChanged(null, null);
			}
			catch (Exception ex)
			{
				ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Sync printer DPI, Emulation, Model Name
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton_SyncPrinter_Click(object sender, EventArgs e)
		{
			#region Variables
			int cbModelIndex = 0;
			Exception exception = null;
			BarcodePrinter_API.Comm.IPrinterConnection printerConnection = null;
			#endregion

			// While the status worker is still stopping, the click is requeued. Each timer tick
			// clicks again until StopGetStatusData reports it idle.
			if (StopGetStatusData())
			{
				EnableMainTimer(TimerType.SyncPrinter);
				return;
			}

			printerConnection = CreateInterface(true, false, false, ref cbModelIndex, Constant.GetStatusRWTimeout, Constant.GetStatusRWTimeout, true);
			if (null == printerConnection)
				return;

			try
			{
				#region Stage 3: Discard read data to avoid to receive dirty data
				this.GetTrashData(printerConnection);
				#endregion

				// FILE continues even if it can't read, so the commands are still written to the
				// file. GetResponse then returns "" and parsing is skipped.
				if ((true == printerConnection.CanRead) || ("FILE" == CurrentPortName))
				{
					#region Stage 4: Get the response of the count of the parameters
					string strReceive = GetResponse(printerConnection, ArgCommand.Info(), true);
					#endregion

					#region Stage 6: Split each parameter
					if (!string.IsNullOrEmpty(strReceive))
					{
						//Sync Model name
						string[] strs = strReceive.Split(',');
						foreach (ModelData str in Constant.strModel)
						{
							// The entry with an empty Value ends the search. Reaching it means no
							// known model matched, so the raw name is shown with a "New - "
							// prefix. The model combo uses DropDown style so such text can be
							// displayed.
							if (true == string.IsNullOrEmpty(str.Value))//The last is custom
							{
								this.Invoke((Action)(() => toolStripComboBox_Model.Text = ("New - " + strs[0])));
								break;
							}

							if ((strs[0].Equals(str.Value)))
							{
								this.Invoke((Action)(() => toolStripComboBox_Model.Text = str.Name));
								break;
							}
						}
						//Sync Emulation
						foreach (EmulationData str in Constant.strEmulation)
						{
							if (strs[1].Equals(Convert.ToChar(str.Value).ToString()))
							{
								this.Invoke((Action)(() => toolStripComboBox_Emulation.Text = str.Name));
								break;
							}
						}
						//Sync DPI
						foreach (DPIData str in Constant.strDPI)
						{
							if (strs[2].Equals(str.Value.ToString(CultureInfo.InvariantCulture)))
							{
								this.Invoke((Action)(() => toolStripComboBox_DPI.Text = str.Name));
								break;
							}
						}
					}
					#endregion

					// Parameter 33 is queried through Setnvrr, and only the item with that command
					// is used. 0 leaves the emulation from the Info reply. 2 selects the name for
					// 0x55, and any other value selects the name for 0x30.
					int command = 33;
					string sendText = ArgCommand.Setnvrr(command);
					#region Stage 5: Get printer emulation
					strReceive = GetResponse(printerConnection, sendText, true);
					if (!string.IsNullOrEmpty(strReceive))
					{
						List<ReceiveFormat> receiveCollection = GetSetnvrrResponse(printerConnection, Convert.ToInt32(strReceive, 10));
						foreach (ReceiveFormat receive in receiveCollection)
						{
							if (receive.Command == command)
							{
								UInt32 open = ByteArrayConverter.ToUInt32(receive.Data);
								if (0 != open)
								{
									string str;
									if (2 == open)
									{
										str = ConvertEmulationValueToName(0x55);
									}
									else
									{
										str = ConvertEmulationValueToName(0x30);
									}
									this.Invoke((Action)(() => toolStripComboBox_Emulation.Text = str));
								}
							}
						}
					}
					#endregion
				}
			}
			catch (Exception ex)
			{
				exception = ex;
			}
			finally
			{
				Debug.Assert(null == CurrentStream);
				CloseInterface(printerConnection, true, false);
				if (null != exception)
				{
					ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, exception);
				}
			}
		}

		/// <summary>
		/// Change Model
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBox_Model_SelectedIndexChanged(object sender, EventArgs e)
		{
			setting.AppInfo.Main_CurrentModel = this.ModelName;
		}

		/// <summary>
		/// Change Emulation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBox_Emulation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (setting.AppInfo.Main_CurrentEmulationValue != this.EmulationValue)
			{
				if (pageParameter != null)
				{
					pageParameter.ChangePage(EmulationValue);
				}
				if (pageDownload != null)
				{
					pageDownload.ChangePage(EmulationValue);
				}
			}

			setting.AppInfo.Main_CurrentEmulationValue = this.EmulationValue;
		}

		/// <summary>
		/// Change DPI
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripComboBox_DPI_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (setting.AppInfo.Main_CurrentDPI != this.DPI)
			{
				setting.AppInfo.Main_CurrentDPI = this.DPI;

				if (pageParameter != null)
				{
					pageParameter.ChangeDPI();
				}
			}
		}

		/// <summary>
		/// Get printer status
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton_GetStatus_Click(object sender, EventArgs e)
		{
			#region Variables
			string strStatus;
			int portListIndex = 0;
			Exception exception = null;
			BarcodePrinter_API.Comm.IPrinterConnection printerConnection = null;
			#endregion

			if (StopGetStatusData())
			{
				EnableMainTimer(TimerType.GetStatus);
				return;
			}

			// No connection means the status is shown as unknown.
			printerConnection = CreateInterface(true, false, false, ref portListIndex, Constant.GetStatusRWTimeout, Constant.GetStatusRWTimeout, true);
			if (null == printerConnection)
			{
				strStatus = GetResourceString.GetString("STATUS_UNKNOWN");
				this.Invoke((Action)(() => toolStripLabel_Status.Text = strStatus));
				return;
			}

			try
			{
				#region Stage 3: Discard read data to avoid to receive dirty data
				this.GetTrashData(printerConnection);
				#endregion

				// byteSpecial before the query and byteExit after it bracket the exchange. On
				// failure byteExit is not sent.
				printerConnection.Write(Constant.byteSpecial);

				if ((true == printerConnection.CanRead) || ("FILE" == CurrentPortName))
				{
					//Sync status
					strStatus = GetResponse(printerConnection, Constant.strLastState, true);

					if (!string.IsNullOrEmpty(strStatus))
					{
						// The reply is "type,hex;type,hex;...". Type 1 gives the system status
						// bits, type 2 the print error bits, and other types are ignored. Example:
						// "1,4;2,10" gives systemError 4 and printError 0x10. A type that is
						// missing stays 0.
						string[] printerStatus = strStatus.Split(';');
						UInt32 systemError = 0, printError = 0;
						foreach (string item in printerStatus)
						{
							string[] aa = item.Split(',');
							switch (Convert.ToUInt32(aa[0], 16))
							{
								case 1:
									systemError = Convert.ToUInt32(aa[1], 16);
									continue;
								case 2:
									printError = Convert.ToUInt32(aa[1], 16);
									break;
								default:
									continue;
							}
						}
						strStatus = GetStatusString(systemError, printError);
						this.Invoke((Action)(() => toolStripLabel_Status.Text = strStatus));
					}
				}
				printerConnection.Write(Constant.byteExit);
			}
			catch (Exception ex)
			{
				// Any failure shows the unknown status. The stored last-known values are left as
				// they were.
				strStatus = GetResourceString.GetString("STATUS_UNKNOWN");
				this.Invoke((Action)(() => toolStripLabel_Status.Text = strStatus));
				exception = ex;
			}
			finally
			{
				Debug.Assert(null == CurrentStream);
				// Close errors are shown here, because showException is true.
				CloseInterface(printerConnection, true, false);
				if (null != exception)
				{
					ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, exception);
				}
			}
		}
		#endregion
		#endregion
		#endregion External
		#endregion Interface
	}
}
