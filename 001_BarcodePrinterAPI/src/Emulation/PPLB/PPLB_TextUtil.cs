/*
 * Turns text requests into PPLB command bytes and queues them on the owning PPLB emulation's
 * shared queueBuf; nothing here sends data, and the queued bytes stay there until the parent's
 * PrintOut runs. Both PrintText overloads check their arguments, then build an "A" command whose
 * last field is either quoted raw bytes or an unquoted variable or counter name. StoreTextGraphic
 * renders a string to a bitmap with System.Drawing, converts it to PCX, and queues it as a "GM"
 * command followed by the image bytes. Each method appends its pieces in a fixed order, so
 * commands from separate calls land in the queue in call order.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLB
{
    /// <summary>
    /// 文字列操作のコマンドを集めたユーティリティークラスです。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLB_TextUtil
    {
        /// <summary>
        /// The emulation whose queueBuf receives every command built here; the constructor sets it
        /// and rejects null, so the methods can use it without checking.
        /// </summary>
        private PPLB parent = null;

        /// <summary>
        /// 親 pplbのemulationとしてテキスト クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="emulation">親となるpplbのemulation</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">親となるemulation がnullです。</exception>
        public PPLB_TextUtil(PPLB emulation)
        {
            string s;

            // Logging runs before the null check, so a null emulation is still recorded as
            // "(NULL)" before the exception is thrown.
            if (LogFile.Enabled)
            {
                s = "PPLB.PPLB_TextUtil.PPLB_TextUtil()\r\n";
                s += "\temulation : ";
                if (null == emulation)
                {
                    s += "(NULL)";
                }
                else
                {
                    s += emulation.ToString();
                }
                LogFile.Append(s);
            }

            if (emulation == null)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            this.parent = emulation;
        }

        #region Internal Utility Function
        /// <summary>
        /// 逆転印刷の有効かどうか by bool
        /// </summary>
        /// <remarks>
        /// 文字列でのコマンド印刷では逆転印刷の有効かどうかを設定するコードは N か R
        /// になります。
        /// そのため、このメソッドは bool をコンバートして文字列でのコマンド印刷に適した、
        /// N か Rを返します。
        /// </remarks>
        /// <param name="reverseImage">逆転印刷が有効かどうか。</param>
        /// <returns>文字列でのコマンド印刷に適した N か Rのいずれか。</returns>
        static internal char __ConvertReverseImageCommand(bool reverseImage)
        {
            // Maps the flag to the single letter in the reverse-image field: true gives 'R', false
            // gives 'N'.
            return (reverseImage == true) ? 'R' : 'N';
        }
        #endregion

        #region Text Method

        /// <summary>
        /// 文字列プロパティーを印刷する。
        /// </summary>
        /// <remarks>列、行の値が0と32000の範囲内であることが必須となります。
        /// 範囲外の値が指定されると、例外が発生します。
        /// </remarks>
        /// <param name="x">x座標 単位(Dot)</param>
        /// <param name="y">y座標 単位(Dot)</param>
        /// <param name="font">文字の表示する際のフォント</param>
        /// <param name="orient">文字の表示する際の回転の方向、角度</param>
        /// <param name="widthMultiple">文字の表示する際の行方向のサイズの倍率</param>
        /// <param name="heightMultiple">文字の表示する際の列方向のサイズの倍率</param>
        /// <param name="reverseImage">文字を反転印刷するかどうか</param>
        /// <param name="data">印刷する実際の文字列</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">dataがnullか、またpplb.MAX_LABEL_WHではないサイズが指定されたか
        /// orient、 fontが空としたenum値を参照した。</exception>
        public void PrintText(int x, int y, PPLBOrient orient, PPLBFont font, int widthMultiple, int heightMultiple, bool reverseImage, byte[] data)
        {
            string s;

            // The data bytes go to the log raw, not as text, so non-ASCII content is logged
            // exactly as it will be queued.
            if (LogFile.Enabled)
            {
                s = "PPLB.PPLB_TextUtil.PrintText()\r\n";
                s += "\tx: " + x + "\r\n";
                s += "\ty: " + y + "\r\n";
                s += "\torient: " + orient + "\r\n";
                s += "\tfont: " + font + "\r\n";
                s += "\twidthMultiple: " + widthMultiple + "\r\n";
                s += "\theightMultiple: " + heightMultiple + "\r\n";
                s += "\treverseImage: " + reverseImage + "\r\n";
                s += "\tdata: ";
                if (null == data)
                {
                    s += "(NULL)";
                    LogFile.Append(s);
                }
                else
                {
                    LogFile.Append(s);
                    LogFile.Append(data, 0, data.Length);
                }
                s = "\r\n";
                LogFile.Append(s);
            }

            // The ranges are inclusive: x and y may be 0 through 32000, and each multiple 1
            // through 25; an empty array fails like null, and Enum.IsDefined rejects any integer
            // cast to PPLBOrient or PPLBFont that matches no named member.
            if ((x < 0) || (x > PPLB.MAX_LABEL_WH) ||
                (y < 0) || (y > PPLB.MAX_LABEL_WH) ||
                (widthMultiple < 1) || (widthMultiple > PPLB.MAX_MULTIPLE_WH) ||
                (heightMultiple < 1) || (heightMultiple > PPLB.MAX_MULTIPLE_WH) ||
                (data == null) || (data.Length == 0) ||
                (!Enum.IsDefined(typeof(PPLBOrient), orient)) ||
                (!Enum.IsDefined(typeof(PPLBFont), font)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // With x=10, y=20, width 1, height 2 and no reverse, the fields read
            // "A10,20,<orient>,<font>,1,2,N," before the data.
            string cmd = "A" + x + "," + y + ",";
            // Convert.ToChar on an enum uses its underlying numeric value, so the enum member's
            // value becomes the single character written into the field.
            cmd += Convert.ToChar(orient) + ",";
            cmd += Convert.ToChar(font) + ",";
            // The command carries the width multiple in the fifth field and the height multiple in
            // the sixth.
            cmd += widthMultiple + "," + heightMultiple + ",";
            // The opening double quote ends this string because the data follows as raw bytes; the
            // closing quote is queued separately after them.
            cmd += __ConvertReverseImageCommand(reverseImage) + ",\"";
            // The three appends must stay in this order (fields and open quote, data, close quote
            // and CRLF), since the queue holds them as separate entries that are sent in sequence.
            Out.__CopyToBuffer(cmd, this.parent.queueBuf);
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);
            cmd = "\"\r\n";
            Out.__CopyToBuffer(cmd, this.parent.queueBuf);
        }

        /// <summary>
        /// 文字列プロパティーを印刷する。
        /// </summary>
        /// <remarks>列、行の値が0と32000の範囲内であることが必須となります。
        /// 範囲外の値が指定されると、例外が発生します。
        /// </remarks>
        /// <param name="x">x座標 単位(Dot)</param>
        /// <param name="y">y座標 単位(Dot)</param>
        /// <param name="font">文字の表示する際のフォント</param>
        /// <param name="orient">文字の表示する際の回転の方向、角度</param>
        /// <param name="widthMultiple">文字の表示する際の行方向のサイズの倍率</param>
        /// <param name="heightMultiple">文字の表示する際の列方向のサイズの倍率</param>
        /// <param name="reverseImage">文字を反転印刷するかどうか</param>
        /// <param name="variableName">印刷する文字列に使用する変数名 もしくはカウンターの名前</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">variableNameが変数名でもカウンター名でもない。またpplb.MAX_LABEL_WHではないサイズが指定されたか
        /// orient、 fontが空としたenum値を参照した。</exception>
        public void PrintText(int x, int y, PPLBOrient orient, PPLBFont font, int widthMultiple, int heightMultiple, bool reverseImage, string variableName)
        {
            string s;

            if (LogFile.Enabled)
            {
                s = "PPLB.PPLB_TextUtil.PrintText()\r\n";
                s += "\tx: " + x + "\r\n";
                s += "\ty: " + y + "\r\n";
                s += "\torient: " + orient + "\r\n";
                s += "\tfont: " + font + "\r\n";
                s += "\twidthMultiple: " + widthMultiple + "\r\n";
                s += "\theightMultiple: " + heightMultiple + "\r\n";
                s += "\treverseImage: " + reverseImage + "\r\n";
                s += "\tvariableName: " + ((string.IsNullOrEmpty(variableName)) ? "(NULL)" : variableName) + "\r\n";
                s += "\r\n";
                LogFile.Append(s);
            }

            // Same checks as the byte overload, except that the last argument must pass the
            // variable-name test or the counter-name test; either one is enough.
            if ((x < 0) || (x > PPLB.MAX_LABEL_WH) ||
                (y < 0) || (y > PPLB.MAX_LABEL_WH) ||
                (widthMultiple < 1) || (widthMultiple > PPLB.MAX_MULTIPLE_WH) ||
                (heightMultiple < 1) || (heightMultiple > PPLB.MAX_MULTIPLE_WH) ||
                (!Enum.IsDefined(typeof(PPLBOrient), orient)) ||
                (!Enum.IsDefined(typeof(PPLBFont), font)) ||
                ((!InternalFun.__IsVariableName(variableName)) && (!InternalFun.__IsCounterName(variableName))))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string cmd = "A" + x + "," + y + ",";
            cmd += Convert.ToChar(orient) + ",";
            cmd += Convert.ToChar(font) + ",";
            cmd += widthMultiple + "," + heightMultiple + ",";
            // Unlike the byte overload, no quote follows the last comma, because a variable or
            // counter name is written bare.
            cmd += __ConvertReverseImageCommand(reverseImage) + ",";
            Out.__CopyToBuffer(cmd, this.parent.queueBuf);
            // The name goes into the queue exactly as given, with no quoting or escaping, directly
            // after the reverse-image field.
            Out.__CopyToBuffer(variableName, this.parent.queueBuf);
            cmd = "\r\n";
            Out.__CopyToBuffer(cmd, this.parent.queueBuf);
        }

        /// <summary>
        /// テキストグラフィックを保存する。
        /// </summary>
        /// <param name="fontname">フォントの名前</param>
        /// <param name="fontsize">フォントのサイズ to 0以上。</param>
        /// <param name="useBold">ボールドを使う？</param>
        /// <param name="useItalic">イタリックを使う？</param>
        /// <param name="useUnderline">アンダーラインを使う？</param>
        /// <param name="useStrikeout">取り消し線を使う？</param>
        /// <param name="imagename">作成するイメージに付ける名前。</param>
        /// <param name="data">TEXTとして表示する文字列</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">正しくない値が引数に指定が含まれている。</exception>
        /// <exception cref="BarcodePrinterGeneralException">fontname が存在しないか、文字列からのイメージの生成に失敗した。
        /// または、予期しない例外が発生しました。</exception>
        public void StoreTextGraphic(string fontname, int fontsize, bool useBold, bool useItalic, bool useUnderline, bool useStrikeout, string imagename, string data)
        {
            string s;
            byte[] img;
            int width, height;

            if (LogFile.Enabled)
            {
                s = "PPLB.PPLB_TextUtil.StoreTextGraphic()\r\n";
                s += "\tfontname: " + ((string.IsNullOrEmpty(fontname)) ? "(NULL)" : fontname) + "\r\n";
                s += "\tfontsize: " + fontsize + "\r\n";
                s += "\tuseBold: " + useBold + "\r\n";
                s += "\tuseItalic: " + useItalic + "\r\n";
                s += "\tuseUnderline: " + useUnderline + "\r\n";
                s += "\tuseStrikeout: " + useStrikeout + "\r\n";
                s += "\timagename: " + ((string.IsNullOrEmpty(imagename)) ? "(NULL)" : imagename) + "\r\n";
                s += "\tdata: " + ((string.IsNullOrEmpty(data)) ? "(NULL)" : data) + "\r\n";
                LogFile.Append(s);
            }

            // A fontsize of 0 passes this check, but the System.Drawing.Font constructor rejects
            // sizes not above zero, so that case surfaces below as BarcodePrinterGeneralException.
            if ((string.IsNullOrEmpty(fontname)) ||
                (fontsize < 0) ||
                (!InternalFun.__IsObjectName(imagename)) ||
                (string.IsNullOrEmpty(data)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            img = new byte[0];
            // The first bitmap only provides a Graphics object for MeasureString, so its 10 by 10
            // size does not limit the final image.
            width = height = 10;

            try
            {
                // FontStyle is a flags enum, so each true option is ORed in; with bold and
                // underline set the style is Bold | Underline.
                System.Drawing.FontStyle type = System.Drawing.FontStyle.Regular;
                if (useBold) type |= System.Drawing.FontStyle.Bold;
                if (useItalic) type |= System.Drawing.FontStyle.Italic;
                if (useUnderline) type |= System.Drawing.FontStyle.Underline;
                if (useStrikeout) type |= System.Drawing.FontStyle.Strikeout;

                System.Drawing.Font fnt = new System.Drawing.Font(fontname, fontsize, type);
                System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(width, height);
                System.Drawing.Graphics gra = System.Drawing.Graphics.FromImage(bmp);

                // Measuring first lets the final bitmap be sized to fit the rendered text.
                System.Drawing.SizeF size = gra.MeasureString(data, fnt);

                // The float size is truncated toward zero, so a measured 83.7 by 19.2 gives an 83
                // by 19 bitmap and any fractional edge is cut.
                width = (int)size.Width;
                height = (int)size.Height;

                gra.Dispose();
                bmp.Dispose();

                bmp = new System.Drawing.Bitmap(width, height);
                gra = System.Drawing.Graphics.FromImage(bmp);

                // Clearing to white matters because a new Bitmap starts transparent; this gives
                // black text on a white background before the PCX conversion.
                gra.Clear(System.Drawing.Color.White);
                gra.DrawString(data, fnt, sb, 0, 0);
                // img starts as an empty array and is replaced through ref with the PCX bytes; if
                // conversion throws, the catch below stops the method before any command is
                // queued.
                InternalFun.__ConvertBMPToPCX(bmp, ref img);

                gra.Dispose();
                bmp.Dispose();
                sb.Dispose();
                fnt.Dispose();
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }

            // The byte count goes right after the closing quote of the name: for imagename LOGO
            // and a 1200-byte image the line is GM"LOGO"1200 followed by CRLF, then the raw bytes.
            string cmd = "GM\"" + imagename + "\"" + img.Length + "\r\n";
            Out.__CopyToBuffer(cmd, this.parent.queueBuf);
            Out.__CopyToBuffer(img, 0, img.Length, this.parent.queueBuf);
            // The CRLF queued after the binary data ends the stored graphic, so the next command
            // starts on its own line.
            cmd = "\r\n";
            Out.__CopyToBuffer(cmd, this.parent.queueBuf);
        }

        #endregion
    }
}
