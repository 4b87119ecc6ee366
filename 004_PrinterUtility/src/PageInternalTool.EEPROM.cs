/*
 * Manages the EEPROM tab and the hardware-info fields of the internal tool page. It restores and
 * stores the file list, radio choices and save folder in setting.AppInfo, and runs one EEPROM job
 * on the printer: a reset command, a read of a group into a timestamped .dat file, a write of a
 * chosen file, or an erase that writes 0xFF bytes. button_EEPROM_Send_Click first copies the
 * radios into setting.AppInfo through GetEEPROMRadio, checks the port and inputs, and fills
 * sendFileList. It then opens a ProgressForm whose worker, CallBack_GetSetEEPRomData, reads those
 * same settings and that list, and both clear sendFileList and FormMain.CurrentStream when done.
 * The hardware-info part pads and checks the serial numbers and the MAC address, falling back to
 * values from a freshly initialised XML for the current model, and builds the get or set command
 * text for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Common_Method;

namespace Printer_Utility
{
   public partial class PageInternalTool : PageBase
   {
      #region Getter Setter
      /// <summary>
      /// Mode index kept in setting.AppInfo: 0, 1 and 2 stand for the Default, Getting and Setting
      /// radios, as mapped by SetEEPROMRadio and GetEEPROMRadio; it only reflects the radios after
      /// GetEEPROMRadio has run.
      /// </summary>
      public int EEPROMIndex
      {
         get { return setting.AppInfo.InternalTool_EEPROM_EEPROMIndex; }
      }
      /// <summary>
      /// Reset choice: 0 for the FD radio, 1 for the ED radio; the worker sends "resetnvr 0" for 0
      /// and "resetnvr 1" for anything else.
      /// </summary>
      public int DefaultGroupIndex
      {
         get { return setting.AppInfo.InternalTool_EEPROM_DefaultIndex; }
      }
      /// <summary>
      /// Read choice, 0 to 2 from the AE, ED and EFP radios; it selects both the prefix of the
      /// saved file name and the group number in the upsegr command.
      /// </summary>
      public int GettingGroupIndex
      {
         get { return setting.AppInfo.InternalTool_EEPROM_GettingIndex; }
      }
      /// <summary>
      /// Write choice: 0 to 2 select the group number sent with upsegs, while 3 means erase, which
      /// needs no file.
      /// </summary>
      public int SettingGroupIndex
      {
         get { return setting.AppInfo.InternalTool_EEPROM_SettingIndex; }
      }
      #endregion Getter Setter

      #region LoadSetting SaveSetting
      /// <summary>
      /// Rebuilds the EEPROM list view from saved settings, then sets the radios and the save path.
      /// BeginUpdate and EndUpdate wrap the bulk changes so the control redraws once. Clear()
      /// removes the columns as well as the items, which is why all three columns are added again
      /// on every load.
      /// </summary>
      private void LoadSetting_EEPROM(ref XML paraValue)
      {
         listView_EEPROM.BeginUpdate();
         listView_EEPROM.Clear();

         ColumnHeader columnHeader1 = new ColumnHeader();
         columnHeader1.Text = GetResourceString.GetString("TITLE_FILENAME");
         columnHeader1.TextAlign = HorizontalAlignment.Left;
         columnHeader1.Width = 200;

         ColumnHeader columnHeader2 = new ColumnHeader();
         columnHeader2.Text = GetResourceString.GetString("TITLE_IN_FOLDER");
         columnHeader2.TextAlign = HorizontalAlignment.Left;
         columnHeader2.Width = 560;

         ColumnHeader columnHeader3 = new ColumnHeader();
         columnHeader3.Text = GetResourceString.GetString("TITLE_SIZE");
         columnHeader3.TextAlign = HorizontalAlignment.Right;
         columnHeader3.Width = 80;

         listView_EEPROM.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });

         listView_EEPROM.Groups.Clear();
         // One group per key in Constant.strGereralType, keyed by the raw string and titled with
         // its resource text.
         foreach (string str in Constant.strGereralType)
         {
            listView_EEPROM.Groups.Add(str, GetResourceString.GetString(str));
         }

         // A null saved list leaves the view with columns and groups but no items.
         if (paraValue.InternalTool_EEPROM_List != null)
         {
            foreach (ViewItem_File item in paraValue.InternalTool_EEPROM_List)
            {
               // A stored entry whose file still exists is added again from its path, so its
               // details are read afresh; otherwise the saved ViewItem_File is shown as it was
               // stored.
               if (File.Exists(item.ToolTipText))
               {
                  AddItemToListView("tabPage_EEPROM", item.ToolTipText, item.Checked);
               }
               else
               {
                  AddItemToListView("tabPage_EEPROM", item);
               }
            }
         }

         listView_EEPROM.EndUpdate();

         // SetEEPROMRadio has to run before EnableEEPROMRadio, because the enabled state of each
         // sub-option follows from which main radio is checked.
         SetEEPROMRadio(ref paraValue);
         EnableEEPROMRadio();
         textBox_EEPROM_SavePath.Text = paraValue.InternalTool_EEPROM_GettingPath;
      }
      /// <summary>
      /// Writes the list view, radios and save path back into setting.AppInfo; the stored array is
      /// resized to exactly the item count, so removed entries disappear.
      /// </summary>
      private void SaveSetting_EEPROM()
      {
         XML xml = setting.AppInfo;

         int count = listView_EEPROM.Items.Count;
         Array.Resize(ref xml.InternalTool_EEPROM_List, count);
         for (int i = 0; i < count; ++i)
         {
            xml.InternalTool_EEPROM_List[i] = new ViewItem_File();
            xml.InternalTool_EEPROM_List[i].Text = listView_EEPROM.Items[i].Text;
            xml.InternalTool_EEPROM_List[i].ToolTipText = listView_EEPROM.Items[i].ToolTipText;
            xml.InternalTool_EEPROM_List[i].Checked = listView_EEPROM.Items[i].Checked;
            xml.InternalTool_EEPROM_List[i].Type = 0;
            // Folder and size come from sub-items 1 and 2, so every list item must carry both
            // sub-items or this indexing throws.
            xml.InternalTool_EEPROM_List[i].Folder = listView_EEPROM.Items[i].SubItems[1].Text;

            // Size is parsed as the base-10 integer before the first space, so a column reading
            // "2048 ..." stores 2048; a first word that is not a number throws.
            String[] strName = listView_EEPROM.Items[i].SubItems[2].Text.Split(' ');
            xml.InternalTool_EEPROM_List[i].Size = Convert.ToUInt32(strName[0], 10);
         }

         // GetEEPROMRadio writes straight into setting.AppInfo, so the radio indices are saved
         // together with the list.
         GetEEPROMRadio();
         xml.InternalTool_EEPROM_GettingPath = textBox_EEPROM_SavePath.Text;
      }
      #endregion LoadSetting SaveSetting

      #region EEPROM
      /// <summary>
      /// Checks one radio in each of the four groups from the stored indices, clearing each group
      /// first so no stale check remains. An index outside a group's range shows an error; in the
      /// first three groups it also returns, leaving every later group with nothing checked.
      /// </summary>
      private void SetEEPROMRadio(ref XML paraValue)
      {
         radioButton_Default.Checked = false;
         radioButton_Getting.Checked = false;
         radioButton_Setting.Checked = false;
         switch (paraValue.InternalTool_EEPROM_EEPROMIndex)
         {
            case 0: radioButton_Default.Checked = true; break;
            case 1: radioButton_Getting.Checked = true; break;
            case 2: radioButton_Setting.Checked = true; break;
            default:
               MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
         }

         radioButton_Reset_FD.Checked = false;
         radioButton_Reset_ED.Checked = false;
         switch (paraValue.InternalTool_EEPROM_DefaultIndex)
         {
            case 0: radioButton_Reset_FD.Checked = true; break;
            case 1: radioButton_Reset_ED.Checked = true; break;
            default:
               MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
         }

         radioButton_Getting_AE.Checked = false;
         radioButton_Getting_ED.Checked = false;
         radioButton_Getting_EFP.Checked = false;
         switch (paraValue.InternalTool_EEPROM_GettingIndex)
         {
            case 0: radioButton_Getting_AE.Checked = true; break;
            case 1: radioButton_Getting_ED.Checked = true; break;
            case 2: radioButton_Getting_EFP.Checked = true; break;
            default:
               MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
         }

         radioButton_Setting_AE.Checked = false;
         radioButton_Setting_ED.Checked = false;
         radioButton_Setting_EFP.Checked = false;
         radioButton_Setting_Erase.Checked = false;
         switch (paraValue.InternalTool_EEPROM_SettingIndex)
         {
            case 0: radioButton_Setting_AE.Checked = true; break;
            case 1: radioButton_Setting_ED.Checked = true; break;
            case 2: radioButton_Setting_EFP.Checked = true; break;
            case 3: radioButton_Setting_Erase.Checked = true; break;
            default:
               MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
               break;
         }
      }
      /// <summary>
      /// Reverse of SetEEPROMRadio: each checked radio writes its index into setting.AppInfo. If no
      /// radio in a group is checked, that index keeps its previous value.
      /// </summary>
      private void GetEEPROMRadio()
      {
         XML xml = setting.AppInfo;

         if (radioButton_Default.Checked) { xml.InternalTool_EEPROM_EEPROMIndex = 0; }
         if (radioButton_Getting.Checked) { xml.InternalTool_EEPROM_EEPROMIndex = 1; }
         if (radioButton_Setting.Checked) { xml.InternalTool_EEPROM_EEPROMIndex = 2; }

         if (radioButton_Reset_FD.Checked) { xml.InternalTool_EEPROM_DefaultIndex = 0; }
         if (radioButton_Reset_ED.Checked) { xml.InternalTool_EEPROM_DefaultIndex = 1; }

         if (radioButton_Getting_AE.Checked) { xml.InternalTool_EEPROM_GettingIndex = 0; }
         if (radioButton_Getting_ED.Checked) { xml.InternalTool_EEPROM_GettingIndex = 1; }
         if (radioButton_Getting_EFP.Checked) { xml.InternalTool_EEPROM_GettingIndex = 2; }

         if (radioButton_Setting_AE.Checked) { xml.InternalTool_EEPROM_SettingIndex = 0; }
         if (radioButton_Setting_ED.Checked) { xml.InternalTool_EEPROM_SettingIndex = 1; }
         if (radioButton_Setting_EFP.Checked) { xml.InternalTool_EEPROM_SettingIndex = 2; }
         if (radioButton_Setting_Erase.Checked) { xml.InternalTool_EEPROM_SettingIndex = 3; }
      }
      /// <summary>
      /// Sub-option radios are usable only under their checked main radio; with Getting checked,
      /// for example, AE, ED and EFP for reading are enabled while the reset and setting options
      /// are greyed out.
      /// </summary>
      private void EnableEEPROMRadio()
      {
         radioButton_Reset_FD.Enabled = radioButton_Default.Checked;
         radioButton_Reset_ED.Enabled = radioButton_Default.Checked;
         radioButton_Getting_AE.Enabled = radioButton_Getting.Checked;
         radioButton_Getting_ED.Enabled = radioButton_Getting.Checked;
         radioButton_Getting_EFP.Enabled = radioButton_Getting.Checked;
         radioButton_Setting_AE.Enabled = radioButton_Setting.Checked;
         radioButton_Setting_ED.Enabled = radioButton_Setting.Checked;
         radioButton_Setting_EFP.Enabled = radioButton_Setting.Checked;
         radioButton_Setting_Erase.Enabled = radioButton_Setting.Checked;
      }
      /// <summary>
      /// Lets the user pick the folder for read EEPROM data, starting from the current text box
      /// path; a cancelled dialog leaves the path unchanged.
      /// </summary>
      private void button_EEPROM_Select_Click(object sender, EventArgs e)
      {
         try
         {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
               dlg.SelectedPath = textBox_EEPROM_SavePath.Text;
               dlg.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_EEPROM_DATA");
               if (DialogResult.OK == dlg.ShowDialog())
               {
                  textBox_EEPROM_SavePath.Text = dlg.SelectedPath;
               }
            }
         }
         catch (Exception ex)
         {
            // Any failure of the dialog is reported through ShowException instead of escaping the
            // event handler.
            ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
         }
      }
      /// <summary>
      /// Validates the chosen EEPROM action, prepares sendFileList, then runs the transfer in a
      /// ProgressForm. GetEEPROMRadio is called first because the index properties read
      /// setting.AppInfo, not the radios.
      /// </summary>
      private void button_EEPROM_Send_Click(object sender, EventArgs e)
      {
         GetEEPROMRadio();

         // Multi-LAN is rejected before any mode check, so no action runs on that port.
         if ("Multi-LAN" == parentForm.CurrentPortName)
         {
            MessageBox.Show(GetResourceString.GetString("MSG_NO_SUPPORT_MULTI_LAN_TO_READ"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
         }

         switch (EEPROMIndex)
         {
            // A reset needs no file, and sendFileList is left as it is.
            case 0:
               break; // allowed

            // Reading is only offered over USB and requires an existing target folder; the full
            // file name is fixed here, so the worker only has to create it.
            case 1:
               if ("USB" != parentForm.CurrentPortName) // no supported communication
               { MessageBox.Show(GetResourceString.GetString("MSG_SAVE_EEPROM"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

               if (!Directory.Exists(textBox_EEPROM_SavePath.Text))
               {
                  string strFormat = string.Format(GetResourceString.GetString("FORMAT_FOLDER_NOT_EXIST"), textBox_EEPROM_SavePath.Text);
                  MessageBox.Show(strFormat, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  return;
               }

               sendFileList = new List<String>();
               string strSaveFileLongName;
               // The name is a group prefix, a local time stamp in the form _T_yyyyMMdd_HHmm and a
               // .dat extension; the invariant culture keeps the digits the same on any locale.
               // Any GettingGroupIndex other than 0 or 1 gets the firmware-parameter prefix.
               if (0 == GettingGroupIndex) { strSaveFileLongName = "All EEPROM Value" + DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture) + ".dat"; }
               else if (1 == GettingGroupIndex) { strSaveFileLongName = "EEPROM Default Value" + DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture) + ".dat"; }
               else { strSaveFileLongName = "EEPROM Firmware Parameter Value" + DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture) + ".dat"; }
               strSaveFileLongName = Path.Combine(textBox_EEPROM_SavePath.Text, strSaveFileLongName);
               sendFileList.Add(strSaveFileLongName);
               break;

            case 2:
               // Erase (index 3) is USB-only and does not set sendFileList; the worker takes a
               // null list as the signal to erase instead of sending a file.
               if (3 == SettingGroupIndex)
               {
                  if ("USB" != parentForm.CurrentPortName) // no supported communication
                  { MessageBox.Show(GetResourceString.GetString("MSG_ERASE_EEPROM"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
               }
               else
               {
                  // Only the first checked file is sent; the assert records that at most one item
                  // is expected to be checked.
                  Debug.Assert(listView_EEPROM.CheckedItems.Count <= 1);
                  if (0 == listView_EEPROM.CheckedItems.Count)
                  {
                     MessageBox.Show(GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     return;
                  }
                  var strReadFileLongName = listView_EEPROM.CheckedItems[0].ToolTipText;
                  // The file is checked again here because it may have been removed since the list
                  // was loaded.
                  if (!File.Exists(strReadFileLongName))
                  {
                     string strFormat = string.Format(GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), strReadFileLongName);
                     MessageBox.Show(strFormat, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     return;
                  }
                  sendFileList = new List<String>();
                  sendFileList.Add(strReadFileLongName);
               }
               break;

            default:
               MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
               break;
         }


         try
         {
            // The ProgressForm runs CallBack_GetSetEEPRomData with parentForm as its Argument; its
            // title shows get or send depending on EEPROMIndex.
            ProgressForm progressForm = new ProgressForm();
            progressForm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_GetSetEEPRomData);
            progressForm.Argument = parentForm;
            progressForm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
            progressForm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
            if (1 == EEPROMIndex) { progressForm.Text = GetResourceString.GetString("TITLE_GET_PARAMETER"); }
            else { progressForm.Text = GetResourceString.GetString("TITLE_SEND_PARAMETER"); }
            progressForm.MessageBoxCaption = FormMain.appTitle;
            progressForm.AddDateTimeInfo = parentForm.AddDataTimeInfo;

            // The dialog result decides the clean-up: Cancel and OK need nothing more, while
            // Abort, which marks a read timeout, closes any open file stream and the current
            // interface.
            DialogResult dlgResult = progressForm.ShowDialog();
            if (dlgResult == DialogResult.Cancel)
            {
            }
            else if (dlgResult == DialogResult.Abort)
            {
               // read timeout
               if (parentForm.CurrentStream != null)
               {
                  // Closing the stream and nulling the reference frees FormMain.CurrentStream for
                  // the next job; the finally block asserts that both stream and connection are
                  // null.
                  parentForm.CurrentStream.Close();
                  parentForm.CurrentStream = null;
               }
               parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
            }
            else if (dlgResult == DialogResult.OK)
            {
            }
         }
         catch (Exception ex)
         {
            ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
         }
         finally
         {
            Debug.Assert(parentForm.CurrentStream == null);
            Debug.Assert(parentForm.CurrentConnection == null);
            // Clearing sendFileList after every run means the next erase, which never sets it,
            // finds null in the worker.
            sendFileList = null;
         }
      }
      /// <summary>
      /// Worker for the ProgressForm that carries out the chosen EEPROM action. Each pass of its
      /// loop closes the previous connection, checks for cancellation, builds the progress prefix
      /// and asks CreateInterface for a connection. CreateInterface may change commandCount through
      /// ref: -1 ends the worker as a user cancel, and a null connection skips to the next pass.
      /// The loop otherwise ends only on cancellation or an exception, and the finally block closes
      /// any open stream and the connection and clears sendFileList.
      /// </summary>
      private void CallBack_GetSetEEPRomData(ProgressForm sender, DoWorkEventArgs e)
      {
         FormMain fm = (FormMain)((ProgressForm)sender).Argument;

         BarcodePrinter_API.Comm.IPrinterConnection printerConnection = null;
         PageInternalTool pageInternalTool = (PageInternalTool)fm.CurrentPage;

         byte[] sendDataBuffer = fm.SendDataBuffer;
         byte[] readDataBuffer = fm.ReadDataBuffer;
         FileStream fileStreamTemp = null;
         // The list reference is taken once, so the worker keeps it even if the page field is
         // cleared meanwhile; for erase it is null.
         List<String> sendFileListCopy = pageInternalTool.sendFileList;

         // Progress prefix "[{0}], {1}, " holds the formatted command counter and the action
         // title; strTemp1 keeps the last prefix built, so both catch blocks report errors under
         // it.
         string strTemp0 = "[{0}], {1}, ";
         string strTemp1 = "";

         XML xml = pageInternalTool.setting.AppInfo;

         // isReading, passed to CreateInterface, is true only when the Getting radio is checked.
         bool isReading = radioButton_Getting.Checked;
         try
         {
            int commandCount = -1;
            while (true)
            {
               if (printerConnection != null)
               {
                  fm.CloseInterface(printerConnection, false, true);
                  printerConnection = null;
               }

               // Cancellation is checked before each new connection, so a cancel between passes
               // stops without opening another one.
               if (sender.CancellationPending) { e.Cancel = true; return; }

               try
               {
                  commandCount++;

                  switch (pageInternalTool.EEPROMIndex)
                  {
                     case 0: strTemp1 = string.Format(strTemp0, fm.ConverProgressInfo(commandCount), GetResourceString.GetString("TITLE_SEND_COMMAND")); break;
                     case 1: strTemp1 = string.Format(strTemp0, fm.ConverProgressInfo(commandCount), GetResourceString.GetString("TITLE_GET_EEPROM") + "(" + Path.GetFileName(sendFileListCopy[0]) + ")"); break;
                     case 2:
                        {
                           if (null == sendFileListCopy) { strTemp1 = string.Format(strTemp0, fm.ConverProgressInfo(commandCount), GetResourceString.GetString("TITLE_SEND_EEPROM") + "(Erase EEPROM)"); }
                           else { strTemp1 = string.Format(strTemp0, fm.ConverProgressInfo(commandCount), GetResourceString.GetString("TITLE_SEND_EEPROM") + "(" + Path.GetFileName(sendFileListCopy[0]) + ")"); }
                        }
                        break;
                  }
                  printerConnection = parentForm.CreateInterface(isReading, false, false, ref commandCount, xml.Menu_ReadTimeout, xml.Menu_WriteTimeout, false);
               }
               catch (Exception ex)
               {
                  // A failed connection attempt is shown as an error line, and the loop moves on
                  // to the next pass instead of ending the worker.
                  sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strTemp1, ShowException.GetExceptionMessage(ex)));
                  continue;
               }

               if (-1 == commandCount) { return; } // user cancel

               if (null == printerConnection) { continue; } // no connect

               switch (pageInternalTool.EEPROMIndex)
               {
                  case 0:
                     {
                        sender.SetProgress(0, strTemp1 + GetResourceString.GetString("MSG_START"));
                        // Reset: ESC ESC "resetnvr" with 0 for the FD choice or 1 otherwise, sent
                        // after Constant.byteSpecial and followed by Constant.strReboot1.
                        string strCommand = string.Format("\u001B\u001Bresetnvr {0}\r\n", pageInternalTool.DefaultGroupIndex == 0 ? 0 : 1);
                        byte[] btCommand = Encoding.ASCII.GetBytes(strCommand);
                        printerConnection.Write(Constant.byteSpecial);
                        printerConnection.Write(btCommand);
                        btCommand = Encoding.ASCII.GetBytes(Constant.strReboot1);
                        printerConnection.Write(btCommand);
                     }
                     break;

                  case 1:
                     {
                        string readingFileName = sendFileListCopy[0];
                        // FileMode.Create overwrites a file of the same name; the stream is also
                        // stored in fm.CurrentStream, so the Abort path and the finally block can
                        // close it.
                        fm.CurrentStream = new FileStream(readingFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 2048, false);
                        fileStreamTemp = fm.CurrentStream;

                        // The marquee style covers the wait for the size reply and is switched
                        // back once GetResponse returns.
                        sender.SetStyleMarquee(true);
                        sender.SetProgress(0, strTemp1 + GetResourceString.GetString("MSG_START"));
                        fm.GetTrashData(printerConnection);
                        int glvalue;
                        // Group number for upsegr: GettingGroupIndex 0 gives 127, 1 gives 2 and
                        // anything else 1; writing uses the same mapping for upsegs.
                        if (0 == pageInternalTool.GettingGroupIndex) { glvalue = 127; }
                        else if (1 == pageInternalTool.GettingGroupIndex) { glvalue = 2; }
                        else { glvalue = 1; }
                        string strCommand = string.Format("\u001B\u001Bupsegr {0}\r\n", glvalue);
                        printerConnection.Write(Constant.byteSpecial);
                        // The upsegr reply is parsed as a base-10 byte count; text that is not a
                        // number throws and ends the worker through the outer catch.
                        var strResult = fm.GetResponse(printerConnection, strCommand, true);
                        sender.SetStyleMarquee(false);

                        int bytesTotal, bytesRemaining;
                        bytesTotal = bytesRemaining = Convert.ToInt32(strResult, 10);
                        // Copies the device data into the file read by read until the count is
                        // used up; with 5000 bytes and reads that each fill a 2048-byte buffer,
                        // that is 2048, 2048 and 904 bytes. The loop stops only when the remaining
                        // count reaches exactly zero.
                        while (true)
                        {
                           // Progress is bytes done against total, so with 5000 total and 904 left
                           // it shows 4096 of 5000.
                           sender.SetProgress(bytesTotal - bytesRemaining, bytesTotal);

                           if (sender.CancellationPending) { e.Cancel = true; return; }

                           int byteRead = printerConnection.Read(readDataBuffer, 0, readDataBuffer.Length);
                           fileStreamTemp.Write(readDataBuffer, 0, byteRead);

                           bytesRemaining -= byteRead;
                           if (bytesRemaining == 0) { break; }
                        }
                        fm.CurrentStream.Close();
                        fm.CurrentStream = null;
                     }
                     break;

                  case 2:
                     {
                        byte[] btCommand;
                        // A null file list means erase: the worker first reads all of group 127 to
                        // learn its size, then writes that many 0xFF bytes back.
                        if (null == sendFileListCopy)
                        {
                           // get eeprom size
                           sender.SetStyleMarquee(true);
                           sender.SetProgress(0, strTemp1 + GetResourceString.GetString("MSG_START"));
                           fm.GetTrashData(printerConnection);
                           string strCommand = string.Format("\u001B\u001Bupsegr {0}\r\n", 127);
                           printerConnection.Write(Constant.byteSpecial);
                           var strResult = fm.GetResponse(printerConnection, strCommand, true);
                           sender.SetStyleMarquee(false);

                           int bytesTotal, bytesRemaining;
                           // Here the reply only sets bytesTotal; bytesRemaining counts the bytes
                           // read so far, and the data read is not kept.
                           bytesTotal = Convert.ToInt32(strResult, 10);
                           bytesRemaining = 0;
                           while (true)
                           {
                              // The bar spans twice the size, the read filling the first half and
                              // the 0xFF write the second; for 4096 bytes the read runs over 0 to
                              // 4096 and the write over 4096 to 8192, both out of 8192.
                              sender.SetProgress(bytesRemaining, bytesTotal * 2);

                              if (sender.CancellationPending) { e.Cancel = true; return; }

                              int byteRead = printerConnection.Read(readDataBuffer, 0, readDataBuffer.Length);
                              bytesRemaining += byteRead;
                              if (bytesRemaining == bytesTotal) { break; }
                           }

                           // erase eeprom
                           strCommand = string.Format("\u001B\u001Bupsegs {0} {1}\r\n", 127, bytesTotal);
                           btCommand = Encoding.ASCII.GetBytes(strCommand);
                           printerConnection.Write(Constant.byteSpecial);
                           printerConnection.Write(btCommand);
                           // The read buffer is filled with 0xFF and reused as the erase payload,
                           // so the device data read above is no longer in it.
                           ByteArrayConverter.ToSet(readDataBuffer, 0, 0xFF, readDataBuffer.Length);
                           bytesRemaining = 0;
                           while (true)
                           {
                              sender.SetProgress(bytesTotal + bytesRemaining, bytesTotal * 2);

                              if (sender.CancellationPending) { e.Cancel = true; return; }

                              // Each write sends at most one buffer and the last only what is
                              // left; 5000 bytes with a 2048-byte buffer go out as 2048, 2048 and
                              // 904.
                              int bytesWrite = Math.Min(readDataBuffer.Length, bytesTotal - (int)bytesRemaining);
                              printerConnection.Write(readDataBuffer, 0, bytesWrite);

                              bytesRemaining += bytesWrite;
                              if (bytesRemaining == bytesTotal) { break; }
                           }
                        }
                        else
                        {
                           string readingFileName = sendFileListCopy[0];
                           // The chosen file is opened read-only with shared read access, and its
                           // length is the byte count announced in the upsegs command.
                           fm.CurrentStream = new FileStream(readingFileName, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                           fileStreamTemp = fm.CurrentStream;

                           sender.SetProgress(0, strTemp1 + GetResourceString.GetString("MSG_START"));
                           int glvalue;
                           // Same group mapping as for reading: SettingGroupIndex 0 gives 127, 1
                           // gives 2 and 2 gives 1; erase arrives with no file list and takes the
                           // branch above.
                           if (0 == pageInternalTool.SettingGroupIndex) { glvalue = 127; }
                           else if (1 == pageInternalTool.SettingGroupIndex) { glvalue = 2; }
                           else { glvalue = 1; }
                           string strCommand = string.Format("\u001B\u001Bupsegs {0} {1}\r\n", glvalue, fileStreamTemp.Length);
                           btCommand = Encoding.ASCII.GetBytes(strCommand);
                           printerConnection.Write(Constant.byteSpecial);
                           printerConnection.Write(btCommand);

                           // send eeprom
                           long bytesRemaining = 0;
                           int nReadCount;
                           // The file is sent from its first byte in buffer-sized chunks until
                           // Read returns 0 at the end of the file; bytesRemaining here counts
                           // bytes sent, for the progress bar.
                           fileStreamTemp.Seek(0, SeekOrigin.Begin);
                           while (true)
                           {
                              sender.SetProgress(bytesRemaining, fileStreamTemp.Length);

                              if (sender.CancellationPending) { e.Cancel = true; return; }

                              nReadCount = fileStreamTemp.Read(readDataBuffer, 0, readDataBuffer.Length);
                              if (0 == nReadCount) { break; }
                              printerConnection.Write(readDataBuffer, 0, nReadCount);
                              bytesRemaining += nReadCount;
                           }
                           fm.CurrentStream.Close();
                           fm.CurrentStream = null;
                        }
                        // Both write paths, file and erase, end with Constant.strReboot0, while
                        // reset uses strReboot1.
                        btCommand = Encoding.ASCII.GetBytes(Constant.strReboot0);
                        printerConnection.Write(btCommand);
                     }
                     break;

                  default:
                     MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                     break;
               }

               // Every successful pass ends with Constant.byteExit and a 100 % progress line, then
               // the loop returns to close this connection and ask for the next one.
               printerConnection.Write(Constant.byteExit);

               sender.SetProgress(100, strTemp1 + GetResourceString.GetString("MSG_SUCCEED"));
            }
         }
         catch (Exception ex)
         {
            // Any error after a connection is made ends the whole worker, unlike a connection
            // failure, which only skips the pass.
            sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strTemp1, ShowException.GetExceptionMessage(ex)));
            return;
         }
         finally
         {
            // Runs on every way out, including cancel and error, freeing the file stream and the
            // connection so the asserts in the click handler hold.
            if (fm.CurrentStream != null)
            {
               fm.CurrentStream.Close();
               fm.CurrentStream = null;
            }

            fm.CloseInterface(printerConnection, false, false);
            pageInternalTool.sendFileList = null;
         }
      }
      #endregion EEPROM

      #region IndividualSerialNumber
      /// <summary>
      /// Re-evaluates which sub-option radios are enabled whenever the checked state changes.
      /// </summary>
      private void radioButton_Default_CheckedChanged(object sender, EventArgs e)
      {
         EnableEEPROMRadio();
      }

      /// <summary>
      /// Copies the stored product serial, USB serial and MAC address into their controls;
      /// SaveSetting_HardwareInfo does the reverse.
      /// </summary>
      private void LoadSetting_HardwareInfo(ref XML paraValue)
      {
         textBox_HardwareInfo_ProductSerialNumber.Text = paraValue.InternalTool_HardwareInfo_ProductSerialNumber;
         textBox_HardwareInfo_USBSerialNumber.Text = paraValue.InternalTool_HardwareInfo_USBSerialNumber;
         macAddressControl.Text = paraValue.InternalTool_HardwareInfo_MACAddress;
      }
      private void SaveSetting_HardwareInfo()
      {
         XML xml = setting.AppInfo;

         xml.InternalTool_HardwareInfo_ProductSerialNumber = textBox_HardwareInfo_ProductSerialNumber.Text;
         xml.InternalTool_HardwareInfo_USBSerialNumber = textBox_HardwareInfo_USBSerialNumber.Text;
         xml.InternalTool_HardwareInfo_MACAddress = macAddressControl.Text;
      }
      /// <summary>
      /// Normalises the hardware-info inputs before use. Each non-empty serial is padded with
      /// leading zeros to its box's MaxLength and replaced by the value from a freshly initialised
      /// XML for the current model if its characters fail the check; an empty serial stays empty.
      /// The MAC text is normalised, and replaced by the model value if normalisation throws.
      /// </summary>
      private void ModifyData_Page_HardwareInfo()
      {
         // reload setting
         XML xml = new XML();
         // A new XML initialised for the current model supplies the fallback values, so the user's
         // saved settings are not used as fallback.
         xml.Init2(setting.AppInfo.Main_CurrentModel);

         // product serial number
         if (0 < textBox_HardwareInfo_ProductSerialNumber.Text.Length)
         {
            var strDiff = textBox_HardwareInfo_ProductSerialNumber.MaxLength - textBox_HardwareInfo_ProductSerialNumber.Text.Length;
            if (0 != strDiff)
            {
               // PadLeft only lengthens the text; with MaxLength 10, "123" becomes "0000000123".
               textBox_HardwareInfo_ProductSerialNumber.Text = textBox_HardwareInfo_ProductSerialNumber.Text.PadLeft(textBox_HardwareInfo_ProductSerialNumber.MaxLength, '0');
            }

            // The padded text must pass CharCheck.Is0x20To0x7F; otherwise the whole field is
            // replaced, not just the bad characters.
            if (!CharCheck.Is0x20To0x7F(textBox_HardwareInfo_ProductSerialNumber.Text))
            {
               textBox_HardwareInfo_ProductSerialNumber.Text = xml.InternalTool_HardwareInfo_ProductSerialNumber;
            }
         }
         Debug.Assert((0 == textBox_HardwareInfo_ProductSerialNumber.Text.Length) || (textBox_HardwareInfo_ProductSerialNumber.MaxLength == textBox_HardwareInfo_ProductSerialNumber.Text.Length));

         // usb serial number
         if (0 < textBox_HardwareInfo_USBSerialNumber.Text.Length)
         {
            var strDiff = textBox_HardwareInfo_USBSerialNumber.MaxLength - textBox_HardwareInfo_USBSerialNumber.Text.Length;
            if (0 != strDiff)
            {
               textBox_HardwareInfo_USBSerialNumber.Text = textBox_HardwareInfo_USBSerialNumber.Text.PadLeft(textBox_HardwareInfo_USBSerialNumber.MaxLength, '0');
            }

            // The USB serial is upper-cased with the invariant culture before
            // CharCheck.IsLetterOrDigitOrSpace runs, so "00ab12" is checked as "00AB12".
            textBox_HardwareInfo_USBSerialNumber.Text = textBox_HardwareInfo_USBSerialNumber.Text.ToUpper(CultureInfo.InvariantCulture);
            if (!CharCheck.IsLetterOrDigitOrSpace(textBox_HardwareInfo_USBSerialNumber.Text))
            {
               textBox_HardwareInfo_USBSerialNumber.Text = xml.InternalTool_HardwareInfo_USBSerialNumber;
            }
         }
         Debug.Assert((0 == textBox_HardwareInfo_USBSerialNumber.Text.Length) || (textBox_HardwareInfo_USBSerialNumber.MaxLength == textBox_HardwareInfo_USBSerialNumber.Text.Length));

         // MAC Address
         string strMACAddress;
         try
         {
            // Normalization may throw on text it cannot parse; the catch then restores the model's
            // MAC value.
            macAddressControl.Text = MACAddressConverter.Normalization(macAddressControl.Text);
            strMACAddress = MACAddressConverter.RemoveColon(macAddressControl.Text);
         }
         catch
         {
            macAddressControl.Text = xml.InternalTool_HardwareInfo_MACAddress;
         }
         // 17 characters is the colon-separated form of a MAC address, six two-digit pairs joined
         // by five colons.
         Debug.Assert(17 == macAddressControl.Text.Length);
      }
      /// <summary>
      /// Builds the argument text for reading or writing the three hardware values and adds one to
      /// commandCount per value. For a read the text is "3000;3001;3002;"; for a write each entry
      /// is id, length and value, so a serial "0000000123" gives "3000,10,0000000123;". The joined
      /// text is then wrapped by ArgCommand.Setnvrr for reading or ArgCommand.Setnvrs for writing.
      /// </summary>
      private string GetData_Page_HardwareInfo(bool isGet, ref int commandCount)
      {
         // strCommand starts as null; C# string concatenation treats null as empty, so the first
         // += yields just the first entry.
         string strCommand = null;

         // Product serial number
         ++commandCount;
         if (isGet)
         {
            strCommand += string.Format("{0};", 3000);
         }
         else
         {
            strCommand += string.Format("{0},{1},{2};", 3000, textBox_HardwareInfo_ProductSerialNumber.Text.Length, textBox_HardwareInfo_ProductSerialNumber.Text);
         }

         // USB Serial Number
         ++commandCount;
         if (isGet)
         {
            strCommand += string.Format("{0};", 3001);
         }
         else
         {
            strCommand += string.Format("{0},{1},{2};", 3001, textBox_HardwareInfo_USBSerialNumber.Text.Length, textBox_HardwareInfo_USBSerialNumber.Text);
         }

         // MAC Address
         ++commandCount;
         if (isGet)
         {
            strCommand += string.Format("{0};", 3002);
         }
         else
         {
            // The MAC goes out as returned by RemoveColon, with its length taken from that result,
            // not from the 17-character text in the control.
            string strInput = MACAddressConverter.RemoveColon(macAddressControl.Text);
            strCommand += string.Format("{0},{1},{2};", 3002, strInput.Length, strInput);
         }

         if (isGet)
         {
            strCommand = ArgCommand.Setnvrr(false, commandCount, strCommand);
         }
         else
         {
            strCommand = ArgCommand.Setnvrs(false, commandCount, strCommand);
         }

         return strCommand;
      }               
      #endregion IndividualSerialNumber
   }
}
