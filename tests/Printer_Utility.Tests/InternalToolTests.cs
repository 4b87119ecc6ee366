using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Common_Method;
using Xunit;
using PageHost = Printer_Utility.Tests.SearchAndSnmpTests.PageHost;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The Internal Tool page's LAN and local jobs, run through its own handlers; the LAN port points
    /// at the stand-in printer as the program's settings do.
    /// </summary>
    public class InternalToolTests
    {
        static PageHost OnLan(StandInPrinter printer)
        {
            PageHost program = new PageHost("pageInternalTool", "127.0.0.1");
            IntPtr handle = program.Form.Handle; // the checksum worker reports through the main window
            program.Form.setting.AppInfo.Main_CurrentPortName = "LAN";
            program.Form.setting.AppInfo.Main_LAN_Address = printer == null ? "127.0.0.1" : printer.Host;
            program.Form.setting.AppInfo.Main_LAN_PortNumber = printer == null ? 9 : printer.Port;
            return program;
        }

        static string TempFile(byte[] data)
        {
            // GetTempFileName creates the file, and every caller deletes it in finally.
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void EepromResetSendsResetnvrThenReboot()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (PageHost program = OnLan(printer))
            {
                program.Control<RadioButton>("radioButton_Default").Checked = true;
                program.Control<RadioButton>("radioButton_Reset_ED").Checked = true;

                program.Run("button_EEPROM_Send_Click", null, EventArgs.Empty);

                Assert.Empty(program.Dialogs);
                // Carriage returns are removed first; .* doesn't cross a newline, so reboot 1 must
                // be on the line right after resetnvr 1, and exit on the line after that.
                Assert.Matches("resetnvr 1\\n.*reboot 1\\n.*exit", printer.Log.Replace("\r", ""));
            }
        }

        [Fact]
        public void EepromLoadSendsTheCheckedFileAsTheChosenSegmentThenReboot()
        {
            string file = TempFile(Encoding.ASCII.GetBytes("EEPROM-IMAGE"));
            try
            {
                using (StandInPrinter printer = new StandInPrinter())
                using (PageHost program = OnLan(printer))
                {
                    // Lists the temp file on the EEPROM tab, with true as the last argument.
                    program.Run("AddItemToListView", "tabPage_EEPROM", file, true);
                    program.Control<RadioButton>("radioButton_Setting").Checked = true;
                    program.Control<RadioButton>("radioButton_Setting_ED").Checked = true;

                    program.Run("button_EEPROM_Send_Click", null, EventArgs.Empty);

                    Assert.Empty(program.Dialogs);
                    // 12 is the length of EEPROM-IMAGE, and the reboot here carries 0 where the
                    // reset test expects 1.
                    Assert.Matches("upsegs 2 12 \\+ 12 bytes\\n.*reboot 0", printer.Log.Replace("\r", ""));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EepromAddingAListedFileAgainUpdatesItsColumns()
        {
            string file = TempFile(Encoding.ASCII.GetBytes("EEPROM-IMAGE"));
            try
            {
                using (PageHost program = OnLan(null))
                {
                    program.Run("AddItemToListView", "tabPage_EEPROM", file, true);
                    // The file shrinks to 20 bytes between the two adds, so the second add must
                    // rewrite the existing row instead of keeping the old size.
                    File.WriteAllBytes(file, new byte[20]);
                    program.Run("AddItemToListView", "tabPage_EEPROM", file, true);

                    ListViewItem row = program.Control<ListView>("listView_EEPROM").Items[0];
                    // The one row must show the name, the folder and the new size as 20 B.
                    Assert.Equal(new[] { Path.GetFileName(file), Path.GetDirectoryName(file), "20 B" },
                        row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void StorageWriteSendsTheFileAndNoCommandAfterIt()
        {
            string file = TempFile(new byte[300]);
            try
            {
                using (StandInPrinter printer = new StandInPrinter())
                using (PageHost program = OnLan(printer))
                {
                    // The flash size that Init reads from the printer.
                    typeof(PageInternalTool).GetField("mflashsize", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(program.Page, 0x800000);
                    // The type handler runs only after mflashsize is set.
                    program.Run("comboBox_Storage_Type_SelectedIndexChanged", null, null);
                    program.Control<ComboBox>("comboBox_Storage_Function").SelectedIndex = (int)StorageFunctionIndex.Set;
                    program.Control<TextBox>("textBox_Storage_Write_FilePath").Text = file;
                    program.Run("SaveSetting_Storage");
                    // The Send button allows this on USB only; its worker is run here as the button
                    // runs it, on LAN.
                    typeof(PageInternalTool).GetField("sendFileList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(program.Page, new List<string> { file });
                    // ProgressForm gets the main form as its Argument and runs
                    // CallBack_GetSetStorageData as its DoWork; RunModal shows it with 20 passed.
                    ProgressForm progress = new ProgressForm { Argument = program.Form };
                    progress.DoWork += (s, e) => PageHarness.Call(program.Page, "CallBack_GetSetStorageData", s, e);
                    PageHarness.RunModal(() => progress.ShowDialog(), 20);

                    string log = printer.Log;
                    // 300 is 0x12C, so the command carries 0000012C and is followed by the 300
                    // bytes; the second check rejects any later text beginning 0000012C 0.
                    Assert.Contains("storage 2 0 00000000 0000012C + 300 bytes", log);
                    Assert.DoesNotContain("0000012C 0", log);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EepromSaveAndEraseNeedUsbAndNothingGoesToMultiLan()
        {
            // With no printer, each of the three sends must end at a dialog: save, then erase,
            // then a default send on Multi-LAN.
            using (PageHost program = OnLan(null))
            {
                program.Control<RadioButton>("radioButton_Getting").Checked = true;
                program.Run("button_EEPROM_Send_Click", null, EventArgs.Empty);
                program.Control<RadioButton>("radioButton_Setting").Checked = true;
                program.Control<RadioButton>("radioButton_Setting_Erase").Checked = true;
                program.Run("button_EEPROM_Send_Click", null, EventArgs.Empty);
                program.Form.setting.AppInfo.Main_CurrentPortName = "Multi-LAN";
                program.Control<RadioButton>("radioButton_Default").Checked = true;
                program.Run("button_EEPROM_Send_Click", null, EventArgs.Empty);

                // Each key maps to itself when its text is among the dialogs and to missing plus
                // the key otherwise, so a failure names the absent message; the count then rules
                // out any extra dialog.
                Assert.Equal(new[] { "MSG_SAVE_EEPROM", "MSG_ERASE_EEPROM", "MSG_NO_SUPPORT_MULTI_LAN_TO_READ" },
                    Array.ConvertAll(new[] { "MSG_SAVE_EEPROM", "MSG_ERASE_EEPROM", "MSG_NO_SUPPORT_MULTI_LAN_TO_READ" },
                        key => program.Dialogs.Contains(GetResourceString.GetString(key)) ? key : "missing " + key));
                Assert.Equal(3, program.Dialogs.Count);
            }
        }

        [Fact]
        public void HardwareInfoGetFillsTheSerialsAndMacAddress()
        {
            using (StandInPrinter printer = new StandInPrinter("--serial", "42"))
            using (PageHost program = OnLan(printer))
            {
                program.Run("button_HardwareInfo_Get_Click", null, EventArgs.Empty);

                Assert.Empty(program.Dialogs);
                Assert.Contains("setnvrr 3 3000;3001;3002;", printer.Log);
                // The product serial is zero-padded to 11 characters and the USB serial to 12.
                Assert.Equal("00000000042", program.Control<TextBox>("textBox_HardwareInfo_ProductSerialNumber").Text);
                Assert.Equal("000000000042", program.Control<TextBox>("textBox_HardwareInfo_USBSerialNumber").Text);
                Assert.Equal("00:A0:B0:C0:D0:E1", program.Control<Control>("macAddressControl").Text);
            }
        }

        [Fact]
        public void HardwareInfoSendPadsTheSerialsToTheirLengthAndWritesTheThreeIds()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (PageHost program = OnLan(printer))
            {
                program.Control<TextBox>("textBox_HardwareInfo_ProductSerialNumber").Text = "123";
                program.Control<TextBox>("textBox_HardwareInfo_USBSerialNumber").Text = "ab1";
                program.Control<Control>("macAddressControl").Text = "00:11:22:33:44:55";

                program.Run("button_HardwareInfo_Send_Click", null, EventArgs.Empty);

                Assert.Empty(program.Dialogs);
                // 123 becomes 11 digits, ab1 becomes 12 characters in upper case, and the MAC
                // loses its colons.
                Assert.Contains("setnvrs 3000='00000000123'; 3001='000000000AB1'; 3002='001122334455'", printer.Log);
            }
        }

        [Fact]
        public void SnmpSendCopiesTheSnmpBlockToLanIni()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (PageHost program = OnLan(printer))
            {
                program.Control<TextBox>("textBox_SNMP_Name").Text = "P1";
                program.Control<TextBox>("textBox_SNMP_Location").Text = "Lab";

                program.Run("button_SNMP_Send_Click", null, EventArgs.Empty);

                // The copy command names LAN.INI followed by two numbers, and both are captured.
                Match copy = Regex.Match(printer.Log, @"cp /FS/SETTING/LAN.INI (\d+) \+ (\d+) bytes");
                Assert.True(copy.Success, printer.Log);
                string block = string.Join(Environment.NewLine, "[SNMP]", "sysContact=0,", "sysName=2,P1", "sysLocation=3,Lab",
                    "prtGeneralCurrentOperator=0,", "prtGeneralServicePerson=0,", "");
                // The expected block is joined with Environment.NewLine and ends with one; its
                // length must equal both captured numbers.
                Assert.Equal(block.Length.ToString(), copy.Groups[1].Value);
                Assert.Equal(copy.Groups[1].Value, copy.Groups[2].Value);
            }
        }

        [Fact]
        public void FileBrowserReadsOnlyOverComAndMergesTreePathsIntoBranches()
        {
            using (PageHost program = OnLan(null))
            {
                program.Run("button_FileBrowser_Search_Click", null, EventArgs.Empty);
                // On LAN the search stops at this single dialog.
                Assert.Equal(new[] { GetResourceString.GetString("MSG_ONLY_SUPPORT_COM_TO_READ") }, program.Dialogs);

                // The stand-in's answer to tree, as the status reader hands it over in two pieces.
                program.Run("SetButtonStatus", true, false);
                // The second path arrives split mid-name, FS/PI then C/A/LOGO, so the handler must
                // keep the unfinished text until the next piece to build FS/PIC/A/LOGO.
                program.Run("RunWorkerProcessDataForTree", Encoding.ASCII.GetBytes("[FS/SETTING/LAN.INI]\r\n[FS/PI"));
                program.Run("RunWorkerProcessDataForTree", Encoding.ASCII.GetBytes("C/A/LOGO]\r\n"));
                program.Run("RunWorkerCompletedForTree");

                TreeView tree = program.Control<TreeView>("treeView_FileBrowser");
                // Both paths start with FS, so there is one root node, and SETTING and PIC become
                // branches under it.
                Assert.Equal(1, tree.Nodes.Count);
                Assert.Equal("FS\\SETTING\\LAN.INI", tree.Nodes["FS"].Nodes["SETTING"].Nodes["LAN.INI"].FullPath);
                Assert.Equal("FS\\PIC\\A\\LOGO", tree.Nodes["FS"].Nodes["PIC"].Nodes["A"].Nodes["LOGO"].FullPath);
            }
        }

        [Fact]
        public void ChecksumShowsTheCrc32OfTheFile()
        {
            string file = TempFile(Encoding.ASCII.GetBytes("123456789"));
            try
            {
                using (PageHost program = OnLan(null))
                {
                    program.Control<TextBox>("textBox_Checksum_FileName").Text = file;

                    program.Run("button_Checksum_Calculate_Click", null, EventArgs.Empty);

                    Assert.Empty(program.Dialogs);
                    // 0xCBF43926 is the standard CRC-32 check value for the ASCII digits
                    // 123456789.
                    Assert.Equal("0xCBF43926", program.Control<TextBox>("textBox_Checksum_Value").Text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AuthenticationWritesTheSeededChecksumOfThePaddedSerialAsId227()
        {
            string file = Path.Combine(Path.GetTempPath(), "Authentication_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (PageHost program = OnLan(null))
                {
                    program.Control<TextBox>("textBox_Authentication_ProductSerialNumber").Text = "42";
                    // The Create handler writes to the path in program.SaveAs, which is read back
                    // below.
                    program.SaveAs = file;

                    program.Run("button_Authentication_Create_Click", null, EventArgs.Empty);

                    Assert.Empty(program.Dialogs);
                    // The serial box is rewritten with 42 zero-padded to 11 digits.
                    Assert.Equal("00000000042", program.Control<TextBox>("textBox_Authentication_ProductSerialNumber").Text);
                    // The whole file is compared as written, including its mix of CR LF and
                    // Environment.NewLine line ends.
                    Assert.Equal("\u001BArg\u001B\u001Bsetnvrs 1 227,10,1255696019;\r\n" + Environment.NewLine + "\u001B\u001Breboot 3\r\n\u001B\u001Bexit\r\n",
                        File.ReadAllText(file));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FileSplitCutsTheFileAfterEachMarker()
        {
            string file = TempFile(Encoding.ASCII.GetBytes("AB|CD|EF"));
            string folder = Path.Combine(Path.GetTempPath(), "FileSplit_" + Guid.NewGuid().ToString("N"));
            try
            {
                using (PageHost program = OnLan(null))
                {
                    program.Form.setting.AppInfo.InternalTool_FileSplit_FilePath = file;
                    program.Control<RadioButton>("radioButton_FileSplit_FunctionSplitString").Checked = true;
                    program.Control<TextBox>("textBox_FileSplit_SplitString").Text = "|";
                    // The output folder doesn't exist yet, so finally deletes it only if the split
                    // created it.
                    program.Control<TextBox>("textBox_FileSplit_SaveFile_SavePath").Text = folder;

                    program.Run("button_FileSplit_Split_Click", null, EventArgs.Empty);

                    Assert.Empty(program.Dialogs);
                    // Pieces are named by an eight-digit counter from 00000000 with .txt; each
                    // keeps its marker at its end, and the last piece, EF, has none.
                    Assert.Equal(new[] { "AB|", "CD|", "EF" }, Array.ConvertAll(new[] { "00000000", "00000001", "00000002" },
                        name => File.ReadAllText(Path.Combine(folder, name + ".txt"))));
                }
            }
            finally
            {
                File.Delete(file);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnalyzeListsTheBlocksOfAnNvrFileAndDumpsIt()
        {
            // One 256-byte block of the Forever area: serial 7, then the CRC32 of all bytes before it.
            byte[] block = new byte[256];
            // Byte 4 is 0x41, the serial 7 goes into the four bytes at 248, and the CRC of bytes 0
            // to 251 fills 252 to 255.
            block[4] = 0x41;
            BitConverter.GetBytes(7u).CopyTo(block, 248);
            Ionic.Crc.CRC32 crc = new Ionic.Crc.CRC32();
            crc.SlurpBlock(block, 0, 252);
            BitConverter.GetBytes((uint)crc.Crc32Result).CopyTo(block, 252);
            string file = TempFile(block);
            try
            {
                using (PageHost program = OnLan(null))
                {
                    program.Form.setting.AppInfo.InternalTool_Analyze_FilePath = file;
                    program.Run("AnalyzeAndShowInfo", file);

                    ListView list = program.Control<ListView>("listView_Analyze");
                    // A 256-byte file is one block, so there is one row at address 0; column 3
                    // holds the serial and column 6 the text True.
                    Assert.Equal(1, list.Items.Count);
                    Assert.Equal("0x00000000", list.Items[0].Text);
                    Assert.Equal("7", list.Items[0].SubItems[3].Text);
                    Assert.Equal(true.ToString(), list.Items[0].SubItems[6].Text);

                    RichTextBox dump = program.Control<RichTextBox>("richTextBox_Analyze");
                    // The dump fills in later, so messages are pumped for at most 100 rounds of 20
                    // ms, about 2 s, until 0x000000F0 appears; 0xF0 is 240, within the last 16 of
                    // the 256 bytes.
                    for (int i = 0; i < 100 && !dump.Text.Contains("0x000000F0"); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // The first dump row must show the 0x41 at offset 4.
                    Assert.Contains("0x00000000  00 00 00 00 41 00", dump.Text);
                    Assert.Contains("0x000000F0", dump.Text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
