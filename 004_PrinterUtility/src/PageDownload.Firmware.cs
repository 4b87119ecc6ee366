/*
 * Runs the download page's firmware jobs: burning bin images to a printer, erasing or backing up
 * an Atmel device's flash, and exporting the checked bin files as an image. Each CallBack_ method
 * takes a ProgressForm and DoWorkEventArgs, walks the port list opening one connection at a time,
 * and passes each open connection to one of the *Mode helpers. A helper returns false on cancel or
 * error, which ends the whole job, or true so the next port is tried. The Atmel helpers call
 * ATMEL_init with the configured system bin path, then ATMEL_Download_burn_bin, then do their
 * flash work, and call ATMEL_release in a finally block. The burn helpers read images from the
 * AtmelBinList field's AvailAbin array, and ExportBurnImage replaces and disposes that same field.
 */
using System;
using System.Windows.Forms;
using BarcodePrinter_API;
using Constant = Printer_Utility.Constant;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using Common_Method;
using FlexFieldControlLib;
using System.Drawing.Imaging;
using BarcodePrinter_API.Comm;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Printer_Utility
{
    public partial class PageDownload : PageBase
    {
        /// <summary>
        /// Sends the system bin through ATMEL_init, then either loads one application image into
        /// RAM and jumps to it, or burns every available bin into flash by erasing, writing and
        /// read-back verifying block by block. It returns false on cancel (with e.Cancel set) or on
        /// an erase, write, read or compare failure, and true otherwise. Exceptions pass up to the
        /// caller, and ATMEL_release runs on every exit.
        /// </summary>
        private bool BurnFromATMELMode(ProgressForm sender, ref DoWorkEventArgs e,
            FormMain myForm, IPrinterConnection connection, string strProgressFormat, ref string strProgressInfo)
        {
            // Used twice: it first takes the size reported by ATMEL_Download_burn_bin, then serves
            // as the byte position in writeData during the erase and write loops of each bin.
            UInt32 i;
            string message;

            // The page's checkbox and AtmelBinList are read through this cast of the form's
            // current page, so the current page must be a PageDownload while the job runs.
            PageDownload parentForm = myForm.CurrentPage as PageDownload;
            Printer_Utility.XML pConfigDataSet = myForm.setting.AppInfo;

            // ATMEL_init below reads this path, so AtmelSystemBinFolderSelect gets a chance to set
            // it first when it is empty.
            if (String.Empty == pConfigDataSet.Download_Firmware_AtmelSystemBinPath)
            {
                parentForm.AtmelSystemBinFolderSelect(parentForm);
            }

            if (parentForm.checkBox_DownloadToMemory.Checked)
            { message = GetResourceString.GetString("MSG_DOWNLOAD_TO_MEMORY_AND_EXECUTE"); }
            else
            { message = GetResourceString.GetString("MSG_DOWNLOAD_AND_BURN"); }

            sender.SetProgress(0, message);

            try
            {
                strProgressInfo = string.Format(strProgressFormat, "System Bin File");
                sender.SetStyleMarquee(true);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                // Every later ATMEL_Control call relies on this step, which is why it is inside
                // the try whose finally releases the module.
                Atmel_Module.ATMEL_Control.ATMEL_init(connection, pConfigDataSet.Download_Firmware_AtmelSystemBinPath);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                sender.SetStyleMarquee(false);

                if (parentForm.checkBox_DownloadToMemory.Checked)
                {
                    // When the device cannot run code from RAM, the thrown exception still reaches
                    // the finally block, so the module is released before the caller reports the
                    // message.
                    if (!Atmel_Module.ATMEL_Control.CanRunCodeFromRam())
                    {
                        message = GetResourceString.GetString("MSG_CANNOT_DOWNLOAD_TO_MEMORY_AND_EXECUTE");
                        throw new Exception(message);
                    }

                    string ramFileName;
                    byte[] imageRaw = parentForm.AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.application_ram, out ramFileName);
                    strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(ramFileName));
                    // A RAM image is preferred; when none exists the disk application image is
                    // used instead, and the progress text is rebuilt with that file's name.
                    if (imageRaw == null)
                    {
                        imageRaw = parentForm.AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.application_disk, out ramFileName);
                        strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(ramFileName));
                    }
                    // If neither image type exists, nothing is downloaded or started and the
                    // method still returns true.
                    if (imageRaw != null)
                    {
                        // The BinHead header is read from the start of the raw file, and
                        // UnzipAtmelBin then produces the bytes to load using that header.
                        Atmel_Module.BinHead tempBinHead = (Atmel_Module.BinHead)ConvertFunction.ByteArrayToStructure(imageRaw, typeof(Atmel_Module.BinHead), 0);
                        imageRaw = Atmel_Module.AnalyseAtmelBin.UnzipAtmelBin(tempBinHead, imageRaw);
                        sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                        // The header's marshalled size is passed with the header's memory address;
                        // ATMEL_code_start later jumps to that same address.
                        Atmel_Module.ATMEL_Control.ATMEL_download_code(imageRaw,
                            Marshal.SizeOf(tempBinHead), tempBinHead.memoryaddr);
                        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                        sender.SetProgress(100, String.Format("Jump to memory address 0x{0}", tempBinHead.memoryaddr.ToString("X8", CultureInfo.InvariantCulture)));
                        Atmel_Module.ATMEL_Control.ATMEL_code_start(tempBinHead.memoryaddr);
                    }
                }
                else
                {
                    #region Burn Bin File to Atmel's Flash
                    strProgressInfo = string.Format(strProgressFormat, "Burn Bin File");
                    sender.SetStyleMarquee(true);
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                    // This runs before the flash geometry is logged, and the erase and write loops
                    // below depend on the BlockSize reported afterwards.
                    Atmel_Module.ATMEL_Control.ATMEL_Download_burn_bin(out i);
                    sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                    sender.SetStyleMarquee(false);

                    message = string.Format("Flash: Page Size  = {0} Byte({1} KB)", Atmel_Module.ATMEL_Control.PageSize,
                        Common_Method.UnitConverter.ByteToKByte(Atmel_Module.ATMEL_Control.PageSize));
                    Console.WriteLine(message);
                    sender.SetProgress(0, message);

                    message = string.Format("Flash: Blcok Size = {0} Byte({1} KB)", Atmel_Module.ATMEL_Control.BlockSize,
                        Common_Method.UnitConverter.ByteToKByte(Atmel_Module.ATMEL_Control.BlockSize));
                    Console.WriteLine(message);
                    sender.SetProgress(0, message);

                    message = string.Format("Flash: Disk Size  = {0} Byte({1} MB)", Atmel_Module.ATMEL_Control.DiskSize,
                        Common_Method.UnitConverter.ByteToMByte(Atmel_Module.ATMEL_Control.DiskSize));
                    Console.WriteLine(message);
                    sender.SetProgress(0, message);

                    // Each available bin is handled in turn, with its own erase pass followed by
                    // its own write-and-verify pass.
                    Atmel_Module.AtmelBin[] availAbin = parentForm.AtmelBinList.AvailAbin;
                    int availABinCount = availAbin.Count();

                    for (int n = 0; n < availABinCount; n++)
                    {
                        strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(availAbin[n].filename));
                        sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));

                        #region Download Data
                        // Starts at zero and is set by each Erase_Flash call; the last value set
                        // during the erase pass also caps each write length in the write pass.
                        UInt32 blockUnitSize = 0;
                        UInt32 writeLength;
                        byte[] writedata = availAbin[n].data;
                        Atmel_Module.BinHead binHead = availAbin[n].binhead;
                        // Erase offsets are absolute flash addresses starting at the bin's own
                        // flash address, whereas the write pass below uses offsets relative to it.
                        UInt32 offset = binHead.flashaddr;

                        #region ConvertBinData
                        // The second argument is true only when the bin's flash address is zero;
                        // the converted array, not the raw data, gives the length that is erased,
                        // written and compared.
                        byte[] writeData = Atmel_Module.ATMEL_Control.Convertwritedata(writedata, binHead.flashaddr == 0);
                        UInt32 length = (uint)writeData.Length;
                        #endregion
                        Console.WriteLine("Type:{0:0}, Subtype:{1:0}, Flash Addr:0x{2:X8}, Total Size:{3:0}",
                            binHead.type, binHead.subtype, binHead.flashaddr, length);

                        #region Erase Flash (1)
                        Console.WriteLine("+Erase Flash:");
                        sender.SetProgress(0, CombineString.StartMessageForProgressBar("Erase Flash, "));
                        // Collects the absolute block numbers (address / block size) that erased
                        // successfully, so the write pass can write only into those blocks.
                        List<int> blockIndexList = new List<int>(0);

                        // The offset moves forward one block per pass, but i grows only when a
                        // block erases, so a failed block is skipped and erasing runs on into
                        // later blocks until the erased bytes total at least the data length.
                        for (i = 0; i < length; offset += blockUnitSize)
                        {
                            sender.SetProgress(i, length);
                            if (sender.CancellationPending)
                            {
                                e.Cancel = true; return false;
                            }

                            #region Erase data
                            // A failure that still reports a block size is shown as a progress
                            // message and skipped; a failure that reports size zero gives no way
                            // to step to the next block, so the method stops.
                            if (!Atmel_Module.ATMEL_Control.Erase_Flash(offset, out blockUnitSize))
                            {
                                Console.WriteLine(" Addr:0x{0:X8}, Erase Fail...", offset);
                                string errorInfo = string.Format("Erase Flash, Fail, Addr:0x{0:X8}",
                                    offset);

                                if (blockUnitSize == 0)
                                {
                                    sender.SetErrorProgress(errorInfo);
                                    return false;
                                }
                                else
                                {
                                    sender.SetProgress(errorInfo);
                                }
                            }
                            else
                            {
                                Console.WriteLine(" Addr:0x{0:X8}, flash block size={1}", offset, blockUnitSize);
                                i += blockUnitSize;
                                // Example: with a block size of 0x20000, a successful erase at
                                // 0x60000 records block 3.
                                blockIndexList.Add((int)(offset / blockUnitSize));
                            }

                            // Checked before the loop's increment, so it confirms that the block
                            // just handled starts on a boundary of the size the device reported.
                            Debug.Assert(offset % blockUnitSize == 0);
                            #endregion
                        }

                        Console.WriteLine("-Erase Flash.");
                        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar("Erase Flash, "));
                        #endregion

                        #region Write and Verify Flash
                        Console.WriteLine("+Write Flash:");
                        sender.SetProgress(0, CombineString.StartMessageForProgressBar("Write Flash, "));
                        // From here on, the offset is relative to binHead.flashaddr, and i is the
                        // position in writeData.
                        offset = 0;

                        for (i = 0; i < length;)
                        {
                            // Blocks that were not erased are stepped over while i stays put, so
                            // the data meant for a skipped block goes into the next erased one.
                            // Example with BlockSize 0x20000, flashaddr 0x40000, length 0x30000
                            // and the erase at 0x60000 failed: the write pass writes 0x20000 bytes
                            // at 0x40000, skips block 3, and writes the remaining 0x10000 bytes at
                            // 0x80000.
                            if (!blockIndexList.Exists(value =>
                                value == ((binHead.flashaddr + offset) / Atmel_Module.ATMEL_Control.BlockSize)))
                            { //When block is not erase, then skip
                                writeLength = Atmel_Module.ATMEL_Control.BlockSize;
                                offset = offset / Atmel_Module.ATMEL_Control.BlockSize * Atmel_Module.ATMEL_Control.BlockSize;
                                i = i / Atmel_Module.ATMEL_Control.BlockSize * Atmel_Module.ATMEL_Control.BlockSize;
                                offset += writeLength;
                                continue;
                            }
                            sender.SetProgress(i, length);
                            if (sender.CancellationPending)
                            {
                                e.Cancel = true; return false;
                            }
                            // The last chunk is shortened to the bytes left; e.g. with 0x10000
                            // left and a 0x20000 block size, 0x10000 bytes are written.
                            writeLength = Math.Min(blockUnitSize, length - i);

                            #region Write data to flash
                            // writeLength is passed by reference, so the read-back, the compare
                            // and the advance below all use the length Write_Flash leaves in it.
                            if (!Atmel_Module.ATMEL_Control.Write_Flash(binHead.flashaddr + offset, writeData, i, ref writeLength))
                            {
                                Console.WriteLine(" Addr:0x{0:X8}, Size:0x{1:X8}, Write Fail...", binHead.flashaddr + offset, writeLength);
                                string errorInfo = string.Format("Write Flash, Fail, Addr:0x{0:X8}",
                                    binHead.flashaddr + offset);
                                // Both branches stop the method, so a failed write is fatal
                                // whatever length was reported.
                                if (writeLength == 0)
                                {
                                    sender.SetErrorProgress(errorInfo);
                                    return false;
                                }
                                else
                                {
                                    sender.SetErrorProgress(errorInfo);
                                    return false; //Do not allowed failure
                                }
                            }
                            else
                            {
                                Console.WriteLine(" Addr:0x{0:X8}, Size:0x{1:X8}", binHead.flashaddr + offset, writeLength);
                            }
                            #endregion
                            #region Read data from flash
                            // Reads the range just written and checks that writeData holds those
                            // exact bytes starting at position i; a read failure and a mismatch
                            // are reported with different messages.
                            byte[] data = new byte[writeLength];
                            bool read_status = Atmel_Module.ATMEL_Control.Read_Flash(binHead.flashaddr + offset, data, 0, writeLength);
                            bool compare_status = writeData.ContainsSubArray((int)i, data);
                            if (read_status == false || compare_status == false)
                            {
                                string errorInfo;
                                if (read_status == false)
                                {
                                    Console.WriteLine(" Addr:0x{0:X8}, Size:0x{1:X8}, Read Fail...", binHead.flashaddr + offset, writeLength);
                                    errorInfo = string.Format("Read Flash, Fail, Addr:0x{0:X8}",
                                        binHead.flashaddr + offset);
                                }
                                else
                                {
                                    Console.WriteLine(" Addr:0x{0:X8}, Size:0x{1:X8}, Compare Data Fail...", binHead.flashaddr + offset, writeLength);
                                    errorInfo = string.Format("Compare Data, Fail, Addr:0x{0:X8}",
                                        binHead.flashaddr + offset);
                                }

                                sender.SetErrorProgress(errorInfo);
                                return false;
                            }
                            #endregion
                            // Data position and flash offset advance together on success; only the
                            // skip branch above moves the offset alone.
                            i += writeLength;
                            offset += writeLength;

                        }

                        Console.WriteLine("-Write Flash.");
                        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar("Write Flash, "));
                        #endregion
                        #endregion
                        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                    }

                    #endregion
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after success, early false returns and exceptions alike, so the Atmel
                // module is always released once init has been attempted.
                Atmel_Module.ATMEL_Control.ATMEL_release();
            }

            return true;
        }

        /// <summary>
        /// Erases the device's flash from address zero across the size reported by
        /// ATMEL_Download_burn_bin, one device-sized block at a time. It returns false on cancel or
        /// when a failed erase reports no block size, and true when the loop finishes.
        /// </summary>
        private bool EraseFromATMELMode(ProgressForm sender, ref DoWorkEventArgs e,
            FormMain myForm, IPrinterConnection connection, string strProgressFormat, ref string strProgressInfo)
        {
            PageDownload parentForm = myForm.CurrentPage as PageDownload;
            Printer_Utility.XML pConfigDataSet = myForm.setting.AppInfo;

            // ATMEL_init reads this path, so AtmelSystemBinFolderSelect is offered first when it
            // is empty.
            if (String.Empty == pConfigDataSet.Download_Firmware_AtmelSystemBinPath)
            {
                parentForm.AtmelSystemBinFolderSelect(parentForm);
            }

            string message = GetResourceString.GetString("TITLE_ERASE_FLASH");
            sender.SetProgress(0, message);

            try
            {
                strProgressInfo = string.Format(strProgressFormat, "System Bin File");
                sender.SetStyleMarquee(true);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                Atmel_Module.ATMEL_Control.ATMEL_init(connection, pConfigDataSet.Download_Firmware_AtmelSystemBinPath);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                sender.SetStyleMarquee(false);

                #region Burn Bin File to Atmel's Flash
                strProgressInfo = string.Format(strProgressFormat, "Burn Bin File");
                sender.SetStyleMarquee(true);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                UInt32 burnFlashSize;
                // burnFlashSize from this call sets how many bytes the erase loop below covers.
                Atmel_Module.ATMEL_Control.ATMEL_Download_burn_bin(out burnFlashSize);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                sender.SetStyleMarquee(false);

                message = string.Format("Flash: Page Size  = {0} Byte({1} KB)", Atmel_Module.ATMEL_Control.PageSize,
                    Common_Method.UnitConverter.ByteToKByte(Atmel_Module.ATMEL_Control.PageSize));
                Console.WriteLine(message);
                sender.SetProgress(0, message);

                message = string.Format("Flash: Blcok Size = {0} Byte({1} KB)", Atmel_Module.ATMEL_Control.BlockSize,
                    Common_Method.UnitConverter.ByteToKByte(Atmel_Module.ATMEL_Control.BlockSize));
                Console.WriteLine(message);
                sender.SetProgress(0, message);

                message = string.Format("Flash: Disk Size  = {0} Byte({1} MB)", Atmel_Module.ATMEL_Control.DiskSize,
                    Common_Method.UnitConverter.ByteToMByte(Atmel_Module.ATMEL_Control.DiskSize));
                Console.WriteLine(message);
                sender.SetProgress(0, message);
                #endregion

                UInt32 flashAddress = 0;
                UInt32 length = burnFlashSize;

                #region Erase Flash (1)
                UInt32 offset;
                UInt32 blockUnitSize = 0;
                Console.WriteLine("+Erase Flash:");
                sender.SetProgress(0, CombineString.StartMessageForProgressBar("Erase Flash, "));

                // The step is whatever Erase_Flash last set in blockUnitSize, so a device that
                // reports differing block sizes is still walked block by block.
                for (offset = flashAddress; offset < flashAddress + length; offset += blockUnitSize)
                {
                    sender.SetProgress(offset - flashAddress, length);
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true; return false;
                    }

                    #region Erase data
                    // As in the burn path, a failure that still reports a block size is shown and
                    // passed over, and the loop continues with the next block.
                    if (!Atmel_Module.ATMEL_Control.Erase_Flash(offset, out blockUnitSize))
                    {
                        Console.WriteLine(" Addr:0x{0:X8}, Erase Fail...", offset);
                        string errorInfo = string.Format("Erase Flash, Fail, Addr:0x{0:X8}",
                            offset);

                        // A zero block size would leave the offset unchanged, so the method stops
                        // here.
                        if (blockUnitSize == 0)
                        {
                            sender.SetErrorProgress(errorInfo);
                            return false;
                        }
                        else
                        {
                            sender.SetProgress(errorInfo);
                        }
                    }
                    else
                    {
                        Console.WriteLine(" Addr:0x{0:X8}, flash block size={1}", offset, blockUnitSize);
                    }

                    // Checked only in debug builds; it confirms that each erased address lies on a
                    // boundary of the reported block size.
                    Debug.Assert(offset % blockUnitSize == 0);
                    #endregion
                }

                Console.WriteLine("-Erase Flash.");
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar("Erase Flash, "));
                #endregion

                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Releases the Atmel module on the return true, on early false returns and when an
                // exception is rethrown.
                Atmel_Module.ATMEL_Control.ATMEL_release();
            }
        }
        /// <summary>
        /// Reads the device's flash from address zero across the size reported by
        /// ATMEL_Download_burn_bin and writes it to the page's saveFile. Unreadable units are
        /// reported and written as 0xff bytes, so the file keeps one unit per flash unit. It
        /// returns false only on cancel.
        /// </summary>
        private bool BackupFromATMELMode(ProgressForm sender, ref DoWorkEventArgs e,
            FormMain myForm, IPrinterConnection connection, string strProgressFormat, ref string strProgressInfo)
        {
            PageDownload parentForm = myForm.CurrentPage as PageDownload;
            Printer_Utility.XML pConfigDataSet = myForm.setting.AppInfo;

            if (String.Empty == pConfigDataSet.Download_Firmware_AtmelSystemBinPath)
            {
                parentForm.AtmelSystemBinFolderSelect(parentForm);
            }

            string message = GetResourceString.GetString("TITLE_BACKUP_FLASH");
            sender.SetProgress(0, message);

            try
            {
                strProgressInfo = string.Format(strProgressFormat, "System Bin File");
                sender.SetStyleMarquee(true);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                Atmel_Module.ATMEL_Control.ATMEL_init(connection, pConfigDataSet.Download_Firmware_AtmelSystemBinPath);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                sender.SetStyleMarquee(false);

                #region Burn Bin File to Atmel's Flash
                strProgressInfo = string.Format(strProgressFormat, "Burn Bin File");
                sender.SetStyleMarquee(true);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                UInt32 burnFlashSize;
                Atmel_Module.ATMEL_Control.ATMEL_Download_burn_bin(out burnFlashSize);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                sender.SetStyleMarquee(false);

                message = string.Format("Flash: Page Size  = {0} Byte({1} KB)", Atmel_Module.ATMEL_Control.PageSize,
                    Common_Method.UnitConverter.ByteToKByte(Atmel_Module.ATMEL_Control.PageSize));
                Console.WriteLine(message);
                sender.SetProgress(0, message);

                message = string.Format("Flash: Blcok Size = {0} Byte({1} KB)", Atmel_Module.ATMEL_Control.BlockSize,
                    Common_Method.UnitConverter.ByteToKByte(Atmel_Module.ATMEL_Control.BlockSize));
                Console.WriteLine(message);
                sender.SetProgress(0, message);

                message = string.Format("Flash: Disk Size  = {0} Byte({1} MB)", Atmel_Module.ATMEL_Control.DiskSize,
                    Common_Method.UnitConverter.ByteToMByte(Atmel_Module.ATMEL_Control.DiskSize));
                Console.WriteLine(message);
                sender.SetProgress(0, message);
                #endregion

                // NAND flash is read a page at a time and other flash a block at a time; this unit
                // sets the read size, the file buffer size and the loop step.
                UInt32 pageUnitSize = Atmel_Module.ATMEL_Control.NandFlash ?
                    Atmel_Module.ATMEL_Control.PageSize : Atmel_Module.ATMEL_Control.BlockSize;
                UInt32 flashAddress = 0;
                UInt32 length = burnFlashSize;

                byte[] bufferArray;
                UInt32 offset;

                Console.WriteLine("+Backup Flash:");
                sender.SetProgress(0, CombineString.StartMessageForProgressBar("Backup Flash, "));

                // The stream is kept on the form rather than in a local, and the finally block
                // below closes it and clears it on every exit.
                myForm.CurrentStream = new FileStream(
                    parentForm.saveFile,
                    FileMode.Create, FileAccess.Write, FileShare.None, (int)pageUnitSize, true);

                // One buffer is reused for every unit, and each Read_Flash call refills it in
                // full.
                bufferArray = new byte[pageUnitSize];
                // Every pass writes a full unit, so the file length is the flash size rounded up
                // to the unit; e.g. a size of 5000 with a 2048-byte unit reads offsets 0, 2048 and
                // 4096 and writes 6144 bytes.
                for (offset = flashAddress; offset < flashAddress + length; offset += pageUnitSize)
                {
                    sender.SetProgress(offset - flashAddress, length);
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true; return false;
                    }

                    #region Read data from flash
                    // A read failure shows an error but does not stop the backup, unlike the burn
                    // path.
                    if (!Atmel_Module.ATMEL_Control.Read_Flash(offset, bufferArray, 0, pageUnitSize))
                    {
                        Console.WriteLine(" Addr:0x{0:X8}, Size:0x{1:X8}, Read Fail...",
                            offset, pageUnitSize);
                        string errorInfo = string.Format("Read Flash, Fail, Addr:0x{0:X8}",
                            offset);

                        sender.SetErrorProgress(errorInfo);
                        // Filling with 0xff keeps the following file data at the same offsets as
                        // the flash addresses it came from.
                        bufferArray.SetValueAll<byte>(0xff);
                    }
                    else
                    {
                        Console.WriteLine(" Addr:0x{0:X8}, flash page size={1}", offset, pageUnitSize);
                    }
                    #endregion
                    #region Write to Backup File
                    myForm.CurrentStream.Write(bufferArray, 0, (int)pageUnitSize);
                    #endregion
                }

                Console.WriteLine("-Backup Flash.");
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar("Backup Flash, "));
                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closing here also runs on cancel and on exceptions, so the backup file is not
                // left open.
                if (myForm.CurrentStream != null)
                {
                    myForm.CurrentStream.Close();
                    myForm.CurrentStream = null;
                }
                Atmel_Module.ATMEL_Control.ATMEL_release();
            }
        }

        /// <summary>
        /// Sends each available bin's raw bytes over the connection, then waits for the printer to
        /// report that the burn is done and sends the exit command. It returns false only on
        /// cancel; a burn error is shown on the progress form but still returns true, so the caller
        /// goes on to the next port.
        /// </summary>
        private bool BurnFromFirmwareMode(ProgressForm sender, ref DoWorkEventArgs e,
            FormMain myForm, ref IPrinterConnection connection, string strProgressFormat, ref string strProgressInfo)
        {
            PageDownload parentForm = myForm.CurrentPage as PageDownload;

            string response = "";
            string err = "";
            // Leftover data is cleared before sending, and again after sending, so the burn status
            // read later starts from a clean input stream.
            myForm.GetTrashData(connection);

            #region Download Firmware Sets
            Atmel_Module.AtmelBin[] availAbin = parentForm.AtmelBinList.AvailAbin;
            int availABinCount = availAbin.Count();
            for (int n = 0; n < availABinCount; n++)
            {
                #region Progress Message
                strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(availAbin[n].filename));
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                #endregion

                int now;
                int total;
                byte[] data = availAbin[n].data;

                // Data goes out in chunks of at most MaxBufferSize; e.g. 10000 bytes with a 4096
                // buffer are written as 4096, 4096 and 1808.
                for (now = 0; now < data.Length; now += total)
                {
                    #region Progress Message
                    sender.SetProgress(now, data.Length);
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true; return false;
                    }
                    #endregion

                    #region Write
                    total = Math.Min(myForm.MaxBufferSize, data.Length - now);
                    connection.Write(data, now, total);
                    #endregion

                }

                #region Progress Message
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                #endregion
            }
            #endregion

            myForm.GetTrashData(connection);
            string[] tokens = null;

            #region Check Burn Status
            sender.SetStyleMarquee(true);
            sender.SetProgress(100, CombineString.StartMessageForProgressBar(GetResourceString.GetString("MSG_FIRMWARE_UPDATE") + ", "));
            while (true)
            {
                #region Check CacnelPending
                if (sender.CancellationPending)
                {
                    e.Cancel = true; return false;
                }
                #endregion

                #region Check Burn Status
                // A connection that cannot read (the USB case) cannot be polled, so the wait ends
                // at once; for a readable one (the UART case) the status is queried every three
                // seconds until its first comma-separated field, parsed as hexadecimal, is zero.
                if (connection.CanRead == false)
                { //USB
                    break;
                }
                else
                { //UART
                    System.Threading.Thread.Sleep(3000);
                    response = myForm.GetResponse(connection, Constant.strBurnStatus, true);
                    tokens = response.Split(',');

                    if (Convert.ToUInt32(tokens[0], 16) == 0)
                    {
                        break;
                    }

                    continue;
                }
                #endregion
            }
            #endregion

            #region For both USB and UART, sent exit command instead of reset
            // The same test picks the closing command: USB gets the exit command alone and no
            // error check, while UART gets the reboot command followed by exit, and the second
            // status field is turned into an error string.
            if (connection.CanRead == false)
            { //USB
                connection.Write(System.Text.Encoding.ASCII.GetBytes(Constant.strExit));
                err = "";
            }
            else
            { //UART
                connection.Write(System.Text.Encoding.ASCII.GetBytes(Constant.strReboot1 + Constant.strExit));
                // tokens is set only in the polling branch, which is the only branch that reaches
                // this line.
                err = myForm.GetBurnErrString(Convert.ToUInt32(tokens[1], 16));
            }
            #endregion

            #region Result Message
            // An empty error string means success; otherwise the error is shown, and the marquee
            // style set earlier is left as it was.
            if (err.Length == 0)
            {
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(GetResourceString.GetString("MSG_FIRMWARE_UPDATE") + ", "));
                sender.SetStyleMarquee(false);
            }
            else
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(GetResourceString.GetString("MSG_FIRMWARE_UPDATE") + ", ", err));
            }
            #endregion


            return true;
        }

        /// <summary>
        /// Firmware download job: for each port in turn it opens a connection and burns through the
        /// Atmel path or the normal firmware path, depending on the device found. It stops when the
        /// port list is exhausted, on cancel, or when a helper returns false; any exception is
        /// reported once, and the last connection is closed in the finally block.
        /// </summary>
        private void CallBack_FirmwareSend(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myForm = sender.Argument as FormMain;
            IPrinterConnection connection = null;
            PageDownload currentPage = myForm.CurrentPage as PageDownload;

            string formatInfo =
                GetResourceString.GetString("FORMAT_FIRMWARE_DOWNLOAD") + ", ";
            string strProgressFormat;
            string strProgressInfo = "";
            Printer_Utility.XML pConfigDataSet = currentPage.setting.AppInfo;

            try
            {
                // Starts at -1 so that the first increment gives index 0; ModifyPortListIndex may
                // then change the index, and -1 after the connection attempt means no ports are
                // left.
                int portIndex = -1;
                for (; ; )
                {
                    // The connection from the previous pass is closed before the next port is
                    // tried, so only one connection is open at a time.
                    if (connection != null)
                    {
                        myForm.CloseInterface(connection, false, true);
                        connection = null;
                    }

                    if (sender.CancellationPending)
                    {
                        e.Cancel = true; return;
                    }

                    try
                    {
                        portIndex++;
                        portIndex = myForm.ModifyPortListIndex(ref portIndex);

                        // The literal "{0}" is placed where the resource's second placeholder
                        // stood, so strProgressFormat can be formatted again with each file name
                        // later.
                        strProgressFormat = string.Format(formatInfo, myForm.ConverProgressInfo(portIndex), "{0}");
                        // The first available bin names the progress text until a helper replaces
                        // it with the name of each file it handles.
                        strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(currentPage.AtmelBinList.AvailAbin[0].filename));

                        // The port index is passed by reference, so CreateInterface can move it,
                        // including to -1, which ends the loop below.
                        connection = parentForm.CreateInterface(true, true, true, ref portIndex,
                            pConfigDataSet.Menu_ReadTimeout, pConfigDataSet.Menu_WriteTimeout, false);

                    }
                    catch (Exception ex)
                    {
                        // A port that fails to open is reported and skipped, and the loop goes on
                        // to the next index.
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }

                    if (-1 == portIndex)
                    {
                        break;
                    }

                    #region For Atmel Device
                    // A null connection without an exception skips this port as well.
                    if (connection == null)
                    {
                        continue;
                    }

                    // The device is identified from the form's PortName and PortInfo, and that
                    // result picks the Atmel burn or the plain firmware stream.
                    if (Atmel_Module.ATMEL_Control.IsAtmelDevice(myForm.PortName, myForm.PortInfo))
                    {
                        // A false return means cancel or a reported failure, so the job ends here
                        // instead of moving to the next port.
                        if (!BurnFromATMELMode(sender, ref e, myForm, connection, strProgressFormat, ref strProgressInfo)) return;
                    }
                    #endregion
                    #region For Firmware Device (Normal Mode)
                    else
                    {
                        if (!BurnFromFirmwareMode(sender, ref e, myForm, ref connection, strProgressFormat, ref strProgressInfo)) return;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by the helpers end up here and are shown with whichever
                // progress text was current when they were thrown.
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
                return;
            }
            finally
            {
                // Called with different flags from the per-pass close above; it also runs when the
                // loop ends with the connection already set to null.
                myForm.CloseInterface(connection, false, false);
            }
        }

        /// <summary>
        /// Erase job: opens each port in turn, exactly as the firmware download loop does, and runs
        /// EraseFromATMELMode on each connection until the ports run out, the job is cancelled or
        /// an erase fails.
        /// </summary>
        private void CallBack_EraseFlash(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myForm = sender.Argument as FormMain;
            IPrinterConnection connection = null;
            PageDownload currentPage = myForm.CurrentPage as PageDownload;

            string formatInfo =
                GetResourceString.GetString("FORMAT_ERASE_FLASH") + ", ";
            string strProgressFormat;
            string strProgressInfo = "";
            Printer_Utility.XML pConfigDataSet = currentPage.setting.AppInfo;

            try
            {
                int portIndex = -1;
                for (; ; )
                {
                    if (connection != null)
                    {
                        myForm.CloseInterface(connection, false, true);
                        connection = null;
                    }

                    if (sender.CancellationPending)
                    {
                        e.Cancel = true; return;
                    }

                    try
                    {
                        portIndex++;
                        portIndex = myForm.ModifyPortListIndex(ref portIndex);

                        strProgressFormat = string.Format(formatInfo, myForm.ConverProgressInfo(portIndex), "{0}");
                        strProgressInfo = string.Format(strProgressFormat, "All Flash");

                        connection = parentForm.CreateInterface(true, true, true, ref portIndex,
                            pConfigDataSet.Menu_ReadTimeout, pConfigDataSet.Menu_WriteTimeout, false);

                    }
                    catch (Exception ex)
                    {
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }

                    if (-1 == portIndex)
                    {
                        break;
                    }

                    if (connection == null)
                    {
                        continue;
                    }

                    // The Atmel check is asserted only in debug builds; in release builds the
                    // erase runs on whatever device was opened.
                    System.Diagnostics.Debug.Assert(Atmel_Module.ATMEL_Control.IsAtmelDevice(myForm.PortName, myForm.PortInfo));
                    if (!EraseFromATMELMode(sender, ref e, myForm, connection, strProgressFormat, ref strProgressInfo)) return;
                }
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
                return;
            }
            finally
            {
                myForm.CloseInterface(connection, false, false);
            }
        }
        /// <summary>
        /// Backup job: walks the ports like the other jobs and runs BackupFromATMELMode on each
        /// connection; every port that is backed up writes to the same saveFile.
        /// </summary>
        private void CallBack_BackupFlash(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myForm = sender.Argument as FormMain;
            IPrinterConnection connection = null;
            PageDownload currentPage = myForm.CurrentPage as PageDownload;

            string formatInfo =
                GetResourceString.GetString("FORMAT_BACKUP_FLASH") + ", ";
            string strProgressFormat;
            string strProgressInfo = "";
            Printer_Utility.XML pConfigDataSet = currentPage.setting.AppInfo;

            try
            {
                int portIndex = -1;
                for (; ; )
                {
                    if (connection != null)
                    {
                        myForm.CloseInterface(connection, false, true);
                        connection = null;
                    }

                    if (sender.CancellationPending)
                    {
                        e.Cancel = true; return;
                    }

                    try
                    {
                        portIndex++;
                        portIndex = myForm.ModifyPortListIndex(ref portIndex);

                        strProgressFormat = string.Format(formatInfo, myForm.ConverProgressInfo(portIndex), "{0}");
                        strProgressInfo = string.Format(strProgressFormat, "All Flash");

                        connection = parentForm.CreateInterface(true, true, true, ref portIndex,
                            pConfigDataSet.Menu_ReadTimeout, pConfigDataSet.Menu_WriteTimeout, false);

                    }
                    catch (Exception ex)
                    {
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }

                    if (-1 == portIndex)
                    {
                        break;
                    }

                    if (connection == null)
                    {
                        continue;
                    }

                    // As in the erase job, the Atmel check is asserted only in debug builds.
                    System.Diagnostics.Debug.Assert(Atmel_Module.ATMEL_Control.IsAtmelDevice(myForm.PortName, myForm.PortInfo));
                    if (!BackupFromATMELMode(sender, ref e, myForm, connection, strProgressFormat, ref strProgressInfo)) return;
                }
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
                return;
            }
            finally
            {
                myForm.CloseInterface(connection, false, false);
            }
        }

        /// <summary>
        /// Builds an AtmelBinList from the checked firmware items, refuses invalid or overlapping
        /// sets, and writes an image log and image data under a timestamped name in a folder the
        /// user picks. AtmelBinList is disposed and set to null on every path shown, so it holds no
        /// list after this handler.
        /// </summary>
        private void ExportBurnImage(object sender, EventArgs e)
        {
            int checkedCount = listView_Firmware.CheckedItems.Count;
            if (checkedCount == 0)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each checked item's ToolTipText is used as its file path.
            string[] subFileNames = (from ListViewItem item in listView_Firmware.CheckedItems
                                     select item.ToolTipText).ToArray();

            // Replaces the shared list that the burn helpers read; the second argument is true
            // both here and in the IsAtmelBin call below.
            AtmelBinList = new Atmel_Module.AnalyseAtmelBin(subFileNames, true);

            #region check file, if invalid return
            if (!AtmelBinList.IsAtmelBin(true))
            {
                string message = null;
                foreach (string fileName in AtmelBinList.InvalidFileNames)
                {
                    // message starts as null, and string concatenation treats null as empty, so
                    // the first name is added without a leading blank.
                    message += fileName + System.Environment.NewLine;
                }
                message += GetResourceString.GetString("MSG_ASK_BIN_FILE_REMOVE_OR_NOT");
                if (DialogResult.Yes == MessageBox.Show(message, FormMain.appTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The invalid files are removed from the list view only if the user answers
                    // Yes; the export is abandoned either way.
                    foreach (string fileName in AtmelBinList.InvalidFileNames)
                    {
                        RemoveItemFromListView("tabPage_Firmware", null, fileName);
                    }
                }

                AtmelBinList.Dispose();
                AtmelBinList = null;
                return;
            }
            #endregion
            #region check fail, if overlay return
            else if (AtmelBinList.IsOverlay())
            {
                string message = GetResourceString.GetString("MSG_BIN_FILE_OVERLAY");
                MessageBox.Show(message, FormMain.appTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                AtmelBinList.Dispose();
                AtmelBinList = null;
                return;
            }
            #endregion

            // Exceptions from the dialog or from saving are shown to the user instead of being
            // thrown, so the disposal after the try still runs.
            try
            {
                #region Select Folder
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    // The last chosen folder is offered again and is updated only when the dialog
                    // returns OK.
                    fbd.SelectedPath = imageDir;
                    if (DialogResult.OK == fbd.ShowDialog())
                    {
                        imageDir = fbd.SelectedPath;
                        #region Generate Image Log and Data Files
                        // The base name is "NandFlashImage" followed by "_T_", then the date as
                        // yyyyMMdd, "_" and the time as HHmm, formatted with the invariant
                        // culture; the log and the data file share it.
                        string name = string.Format("NandFlashImage{0}",
                            DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture));
                        SaveImageLog(name);
                        SaveImageData(name);

                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            // Runs whether the dialog was confirmed, cancelled or an error was shown.
            AtmelBinList.Dispose();
            AtmelBinList = null;
        }
    }
}
