/*
 * Reads and writes the product serial number, USB serial number and LAN MAC address on the
 * hardware-info part of the internal tool page. The Get button builds a request and passes it to
 * the parent form along with SetData_Page_HardwareInfo, which checks each reply and fills the
 * matching control. The Send button calls ModifyData_Page_HardwareInfo first, then builds the
 * outgoing command from the page. The key-press handlers limit typing to the same character sets
 * the reply checks use.
 */
using Common_Method;
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;



namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {

        /// <summary>
        /// SET Page_HardwareInfo value
        /// </summary>
        private string SetData_Page_HardwareInfo(Object form, ReceiveFormat src)
        {

            // Stays empty on success and for unknown commands; on the first bad reply it is
            // returned holding the progress-bar error text.
            string membuf = string.Empty;
            PageInternalTool myForm = (PageInternalTool)form;

            string errordata;

            uint tempvalue = 0;

            // Commands below 2000 are read as a numeric value, but the handled cases (3000 to
            // 3002) are text, so tempvalue is not used for them.
            if (src.Command < 2000)
            {
                tempvalue = ByteArrayConverter.ToUInt32(src.Data);
            }

            switch (src.Command)
            {

                case 3000:

                    string value_3000 = System.Text.Encoding.ASCII.GetString(src.Data);

                    // The reply must fill the box exactly: its length must equal MaxLength, and
                    // its characters must pass Is0x20To0x7F. With a MaxLength of 10, a 9-character
                    // reply is rejected.
                    if (myForm.textBox_HardwareInfo_ProductSerialNumber.MaxLength != value_3000.Length || !CharCheck.Is0x20To0x7F(value_3000))
                    {
                        errordata = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_PRODUCT_SERIAL_NUMBER"), value_3000);
                        membuf = errordata;
                        return membuf;
                    }
                    // The update goes through Invoke so the control is changed on its UI thread.
                    myForm.Invoke(new Action(() => myForm.textBox_HardwareInfo_ProductSerialNumber.Text = value_3000));
                    break;
                case 3001:
                    string value_3001 = System.Text.Encoding.ASCII.GetString(src.Data);


                    // Same exact-length rule, but only letters, digits and spaces pass.
                    if (myForm.textBox_HardwareInfo_USBSerialNumber.MaxLength != value_3001.Length || !CharCheck.IsLetterOrDigitOrSpace(value_3001))
                    {
                        errordata = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_USB_SERIAL_NUMBER"), value_3001);
                        membuf = errordata;
                        return membuf;
                    }
                    myForm.Invoke(new Action(() => myForm.textBox_HardwareInfo_USBSerialNumber.Text = value_3001));
                    break;
                case 3002:
                    string value_3002 = System.Text.Encoding.ASCII.GetString(src.Data);
                    try
                    {
                        // If AddColon throws, the catch returns an error that shows the raw ASCII
                        // text received.
                        value_3002 = MACAddressConverter.AddColon(value_3002);
                        myForm.Invoke(new Action(() => myForm.macAddressControl.Text = value_3002));
                    }
                    catch
                    {
                        errordata = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_LAN_MAC_ADDRESS"), value_3002);
                        membuf = errordata;
                        return membuf;

                    }
                    break;

                default:
                    // An unknown command only shows a message box; it still returns empty, so no
                    // error text reaches the caller.
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            membuf = string.Empty;

            return membuf;

        }


        private void textBox_ProductSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace are let through so editing still works; setting
            // Handled to true drops the key.
            if (char.IsControl(e.KeyChar) || CharCheck.Is0x20To0x7F(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_USBSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || CharCheck.IsLetterOrDigitOrSpace(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

        }

        private void button_HardwareInfo_Send_Click(object sender, EventArgs e)
        {
            string sendcommand;
            int size = 0;
            ModifyData_Page_HardwareInfo();
            sendcommand = GetData_Page_HardwareInfo(false, ref size);
            sendcommand = ArgCommand.SendCommand(sendcommand, true);
            parentForm.SendData(sendcommand, true, null);

        }

        private void button_HardwareInfo_Get_Click(object sender, EventArgs e)
        {
            string sendcommand;
            int size = 0;
            // Passing true builds the request form; size is filled by reference and passed to
            // GetParameter along with the reply callback.
            sendcommand = GetData_Page_HardwareInfo(true, ref size);
            parentForm.GetParameter(sendcommand, size, SetData_Page_HardwareInfo, false);
        }

    }
}
