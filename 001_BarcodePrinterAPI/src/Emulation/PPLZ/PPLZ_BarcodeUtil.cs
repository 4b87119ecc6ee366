/*
 * Builds printer command text for one-dimensional barcodes and several two-dimensional
 * symbologies, and appends it to the output queue (queueBuf) of the PPLZ emulation object passed
 * to the constructor. Each print method works in the same order: it logs its arguments when
 * logging is on, then checks ranges and enum values, then writes a header (^FO position, the
 * symbology command with its parameters, ^FD), then the data bytes, and finally a terminator that
 * is either ^FS alone or an ^SF clause followed by ^FS. All the argument checks run before the
 * first write, so a call they reject leaves the queue unchanged. Every method writes to the same
 * parent queue, so the order of calls sets the order of fields in the output.
 */
using System;
using System.Runtime.InteropServices;

using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLZ
{
    /// <summary>
    /// モジュール構造の PPLZ エミュレーションの中で、バーコードによるラベル印刷を実現するクラス。<br />
    /// <br />
    /// PPLZのエミュレーション処理の一部である。
    /// その機能は PPLZ クラスに統合されるため、直接使用されることはないが、
    /// 本 Barcode Printer プログラムパッケージ内部のモジュール構造を
    /// ドキュメント開示するために本クラスをここに提示する。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLZ_BarcodeUtil
    {
        /// <summary>
        /// Emulation whose queueBuf receives every command this class builds. The constructor sets
        /// it once and rejects null, so the print methods use it without checking.
        /// </summary>
        private PPLZ parent = null;
        #region Constructor

        /// <summary>
        /// コンストラクタ(バーコードエミュレーションパラメータ)。
        /// </summary>
        /// <param name="emulation">PPLZ のエミュレーションオブジェクト</param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public PPLZ_BarcodeUtil(PPLZ emulation)
        {
            // Logging runs before the null check, so a null emulation is still recorded as
            // "(NULL)" before the exception is thrown.
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PPLZ_BarcodeUtil()\r\n";
                logStr += "\temulation : ";
                if (null == emulation)
                {
                    logStr += "(NULL)";
                }
                else
                {
                    logStr += emulation.ToString();
                }
                LogFile.Append(logStr);
            }

            // Rejecting null here lets every print method dereference parent.queueBuf without its
            // own check.
            if (emulation == null)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            this.parent = emulation;
        }
        #endregion

        #region Method

        /// <summary>
        /// ファンクション：１次元バーコード印刷。<br />
        /// <br />
        /// １次元バーコードを印刷します。<br />
        /// カタログに記載されているバーコード印刷専用IFの使用は、原則非推奨。<br />
        /// 本ラベルプリンタの仕様に依存する部分があり、バーコードの規格に依存する情報については、
        /// 各バーコードの規格情報を参照して下さい。<br />
        /// </summary>
        /// <param name="x">加工対象オブジェクトの左上X座標 ( 0～MAX_LABEL_WH [dot] )</param>
        /// <param name="y">加工対象オブジェクトの左上Y座標 ( 0～MAX_LABEL_WH [dot] )</param>
        /// <param name="orient">オブジェクトの方向 ( type参照 )</param>
        /// <param name="narrow">ナロー幅 ( 1～10 [dot] )</param>
        /// <param name="wide">ワイド幅 ( narrow width ～ 99 [dot] )</param>
        /// <param name="height">
        /// バーコード二値コードの高さ ( 1 ～ 9999 [dot] )<br />
        /// ただし（ PPLZBarCodeType.UPCE、PPLZBarCodeType.UPC2 は 1～9999 [dot] ) <br />
        /// （それ以外の場合: 1～MAX_LABEL_WH [dot] )
        /// </param>
        /// <param name="type">バーコード種別 ( type参照 )</param>
        /// <param name="increase">バーコード文字増減 ( -25,000～25,000 [dot] )</param>
        /// <param name="data">バーコードデータ ( 最大 128 byte )</param>
        /// <param name="p1">属性その１. ( type参照 )</param>
        /// <param name="p2">属性その２. ( type参照 )</param>
        /// <param name="p3">属性その３. ( type参照 )</param>
        /// <param name="p4">属性その４. ( type参照 )</param>
        /// <param name="p5">属性その５. ( type参照 )</param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintOneDBarcode(int x, int y, PPLZOrient orient,
                int narrow, int wide, int height, PPLZBarCodeType type,
                int increase, byte[] data, char p1, char p2, char p3, char p4, char p5)
        {
            // The log is written in three pieces: the header text, then the raw data bytes through
            // the byte-array overload of LogFile.Append, then the p1–p5 text.
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintOneDBarcode()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\torient: " + orient + "\r\n";
                logStr += "\tnarrow: " + narrow + "\r\n";
                logStr += "\twide: " + wide + "\r\n";
                logStr += "\theight: " + height + "\r\n";
                logStr += "\ttype: " + type + "\r\n";
                logStr += "\tincrease: " + increase + "\r\n";

                logStr += "\tdata: ";
                // Argument checks only come later, so logging has to handle null data itself
                // rather than call data.Length.
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                // logStr is reset rather than appended to, because its earlier contents have
                // already been written to the log.
                logStr = "\r\n";

                logStr += "\tp1: " + p1 + "\r\n";
                logStr += "\tp2: " + p2 + "\r\n";
                logStr += "\tp3: " + p3 + "\r\n";
                logStr += "\tp4: " + p4 + "\r\n";
                logStr += "\tp5: " + p5 + "\r\n";

                LogFile.Append(logStr);
            }

            // These checks apply to every barcode type. wide has no range check of its own. It is
            // checked only through the ratio, and only for the types below that call
            // __wide2narrow_radio. narrow is at least 1 after this check, so the division that
            // follows cannot divide by zero.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || narrow < 1
                 || narrow > 10
                 || data == null
                 || data.Length == 0
                 || !Enum.IsDefined(typeof(PPLZOrient), orient)
                 || !Enum.IsDefined(typeof(PPLZBarCodeType), type)
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // Wide-to-narrow ratio written into ^BY. For example, wide 6 and narrow 2 give 3.0,
            // and wide 7 and narrow 3 give 2.333…, which the "0.0" format at the ^BY line writes
            // as "2.3".
            float ratio = (float)wide / (float)narrow;
            // Convert.ToChar turns the enum's underlying value into a character code. Both the
            // switch cases below and the letter after ^B therefore come from the numeric values of
            // the PPLZBarCodeType members.
            char typeChar = Convert.ToChar(type);
            // The upper limit on height depends on the type: a fixed 9999 for these two type
            // characters, and PPLZ.MAX_LABEL_WH for all others.
            if ('U' == typeChar || '5' == typeChar)
            {	// 『UPCE(U)』、『UPC2(5)』の高さ属性は 1～9999 [dot]
                if (height < 1 || height > 9999)
                {
                    throw new BarcodePrinterIllegalArgumentException();
                }
            }
            else
            {	// それ以外の高さ属性は 1～MAX_LABLE_WH [dot]
                if (height < 1 || height > PPLZ.MAX_LABEL_WH)
                {
                    throw new BarcodePrinterIllegalArgumentException();
                }
            }

            // Attributes are uppercased with the invariant culture, so lowercase input such as 'y'
            // or 'n' passes the 'Y'/'N' checks below, and the current culture cannot change the
            // mapping.
            p1 = Char.ToUpper(p1, System.Globalization.CultureInfo.InvariantCulture);
            p2 = Char.ToUpper(p2, System.Globalization.CultureInfo.InvariantCulture);
            p3 = Char.ToUpper(p3, System.Globalization.CultureInfo.InvariantCulture);
            p4 = Char.ToUpper(p4, System.Globalization.CultureInfo.InvariantCulture);
            p5 = Char.ToUpper(p5, System.Globalization.CultureInfo.InvariantCulture);

            // Field origin, e.g. x 10 and y 20 give "^FO10,20".
            string comListStr = "^FO" + x + "," + y;	// 下記コマンドリスト先頭
            // For example, narrow 2 and wide 6 give "^BY2,3.0". The invariant culture keeps the
            // decimal separator a period.
            comListStr += "^BY" + narrow + "," + ratio.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);	// Narrow、Ratio 指定
            // The orient enum value is converted to a character the same way as type. The trailing
            // comma begins the parameter list that the switch fills in.
            comListStr += "^B" + typeChar + Convert.ToChar(orient) + ",";	// Type、Orient 指定
            // Each case checks only the attributes its command uses and appends them in that
            // command's order. For '1', '3', 'P', 'K' and 'M', p1 comes before height. For the
            // others, height comes first. Attributes a case does not use are ignored, whatever
            // their value.
            switch (typeChar)
            {
                case '1':	// Code39
                case '3':	// Interleaved 2 of 5 Bar
                case 'P':	// Code128 Subsets Combination
                    // Code39, Interleaved 2 of 5 and 'P' need a ratio that __wide2narrow_radio
                    // accepts, and p1 to p3 must each be 'Y' or 'N'. p4 and p5 are ignored.
                    if (!InternalFun.__wide2narrow_radio(ratio) || ((!(p1 == 'Y' || p1 == 'N') || !(p2 == 'Y' || p2 == 'N')) || !(p3 == 'Y' || p3 == 'N')))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    // For example, p1 'N', height 100, p2 'Y', p3 'N' give "N,100,Y,N".
                    comListStr += p1 + "," + height + "," + p2 + "," + p3;	// 各属性指定
                    break;
                case '2':	// Interleaved 2 of 5 Digitable
                case '9':	// 	Code32 (ライセンス持ち判別不可)
                case 'A':	// Code128 Auto
                case 'U':	// UPCEチェックデジット　(ライセンス持ち判別不可)
                    // Within this group only '2' checks the ratio, so '9', 'A' and 'U' accept any
                    // wide value.
                    if ('2' == typeChar && !InternalFun.__wide2narrow_radio(ratio))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    // All four types in this group need p1 to p3 to be 'Y' or 'N'.
                    if ((!(p1 == 'Y' || p1 == 'N') || !(p2 == 'Y' || p2 == 'N')) || !(p3 == 'Y' || p3 == 'N'))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    comListStr += height + "," + p1 + "," + p2 + "," + p3;	// 各属性指定
                    break;
                case '5':	// UPC2チェックデジット
                case '8':	// EAN8
                case 'E':	// EAN13
                case 'I':	// ITF-14発行時の色反転
                case 'J':	// ITF-16発行時の色反転
                case 'S':	// GS1-DataBar(禁則チェック)
                    // Only 'I' and 'J' in this group check the ratio. Only p1 and p2 are used, and
                    // both must be 'Y' or 'N'.
                    if ((('I' == typeChar || 'J' == typeChar) && !InternalFun.__wide2narrow_radio(ratio)) || ((!(p1 == 'Y' || p1 == 'N') || !(p2 == 'Y' || p2 == 'N'))))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    comListStr += height + "," + p1 + "," + p2;	// 各属性指定
                    break;
                case 'Z':   // GS1-DataBar Composite
                    // For GS1 DataBar Composite, p3 must be one of '0', '1' or '3' rather than
                    // Y/N.
                    if ((!(p1 == 'Y' || p1 == 'N') || !(p2 == 'Y' || p2 == 'N')) || !(p3 == '0' || p3 == '1' || p3 == '3'))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    // When p3 is '3', the data must also be 20 to 31 bytes long. For example, 19
                    // or 32 bytes are rejected.
                    if (p3 == '3' && (data.Length < 20 || data.Length > 31))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    comListStr += height + "," + p1 + "," + p2 + "," + p3;	/* 各属性指定 */
                    break;
                case 'C':	// Code128 UCC Case Codes (EAN128)
                    // UCC case codes take four attributes: p1 to p3 are 'Y' or 'N', and p4 is 'N',
                    // 'U' or 'A'.
                    if ((p1 != 'Y' && p1 != 'N') || (p2 != 'Y' && p2 != 'N') ||
                        (p3 != 'Y' && p3 != 'N') || (p4 != 'N' && p4 != 'U' && p4 != 'A'))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    comListStr += height + "," + p1 + "," + p2 + "," + p3 + "," + p4;	// 各属性指定
                    break;
                case 'K':	// UPC-Expanded
                    // Besides the ratio check, p1 must be exactly 'N', p2 and p3 must be 'Y' or
                    // 'N', and p4 and p5 must each be one of A, B, C, D, *, N, E or T.
                    if (!InternalFun.__wide2narrow_radio(ratio) || (
                        p1 != 'N' || (
                        (p2 != 'Y' && p2 != 'N') || (p3 != 'Y' && p3 != 'N') ||
                        ((p4 != 'A' && p4 != 'B' && p4 != 'C' && p4 != 'D' && p4 != '*' && p4 != 'N' && p4 != 'E' && p4 != 'T') ||
                        (p5 != 'A' && p5 != 'B' && p5 != 'C' && p5 != 'D' && p5 != '*' && p5 != 'N' && p5 != 'E' && p5 != 'T')))))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    comListStr += p1 + "," + height + "," + p2 + "," + p3 + "," + p4 + "," + p5;	// 各属性指定
                    break;
                case 'L':	// UPC-Interleaved
                    // Only p1 is used here, and it must be 'Y' or 'N'. The ratio must pass
                    // __wide2narrow_radio.
                    if (!InternalFun.__wide2narrow_radio(ratio) || (p1 != 'Y' && p1 != 'N'))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    comListStr += height + "," + p1;	// 各属性指定
                    break;
                case 'M':	// UPC-EAN Extension
                    // p1 must be 'A' to 'D', and p2 to p4 must be 'Y' or 'N'. The ratio must pass
                    // __wide2narrow_radio.
                    if (
                        !InternalFun.__wide2narrow_radio(ratio) ||
                        (p1 != 'A' && p1 != 'B' && p1 != 'C' && p1 != 'D') ||
                        ((p2 != 'Y' && p2 != 'N') || (p3 != 'Y' && p3 != 'N')) ||
                        (p4 != 'Y' && p4 != 'N')
                       )
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    comListStr += p1 + "," + height + "," + p2 + "," + p3 + "," + p4;	// 各属性指定
                    break;
                // An enum value that passes Enum.IsDefined but has no case above is still rejected
                // here, before anything is queued.
                default:	// それ以外(他のタイプは許可しない)
                    throw new BarcodePrinterIllegalArgumentException();
            }
            // ^FD ends the header. The data that follows is written to the queue separately.
            comListStr += "^FD";	// バーコードヘッダ
            // The header reaches the queue only after every check above has passed.
            Out.__CopyToBuffer(comListStr, this.parent.queueBuf);

            // 特殊処理
            if ('C' == typeChar && (0x3E == data[0] && 0x39 == data[1]))
            {	// Code128 UCC Case Codesで、FNC1を含める場合、文字値が不正となるため、FNC1を表す文字の個数分、数値を調整する
                // With type 'C' and data starting with the two bytes tested above, those two bytes
                // pass through as characters. Each later byte is replaced by a decimal number in
                // the "00" format: bytes 0x20–0x5F become value − 0x20 (0x30 → "16", 0x41 → "33"),
                // and any other byte becomes value + 0x40 (0x00 → "64", 0x1F → "95"). "00" only
                // sets a minimum of two digits, so bytes from 0x60 upward produce three digits
                // (0x60 → "160").
                string str = "";
                str += (char)data[0];
                str += (char)data[1];
                for (int iCount = 2; iCount < data.Length; iCount++)
                {
                    int num;
                    if (data[iCount] >= 0x20 && data[iCount] <= 0x5F)
                    {
                        num = data[iCount] - 0x20;
                    }
                    else
                    {
                        num = data[iCount] + 0x40;
                    }
                    // The "00" format pads single-digit values, e.g. 0x21 → 1 → "01".
                    str += num.ToString("00");
                }
                Out.__CopyToBuffer(str, this.parent.queueBuf);
            }
            else
            {
                // All other types, and 'C' data without that prefix, are queued byte for byte with
                // no conversion.
                Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);     // バーコードデータ本文
            }

            // A nonzero increase adds an ^SF clause built by __SFcommand from the original data
            // bytes. In the 'C' case above, these are the bytes as passed in, not the converted
            // text that was queued.
            if (0 != increase)
            {	// バーコードデータ１字１字増加指定パラメータありの場合で追加
                string str, sstr;

                // Z-command 作成
                InternalFun.__SFcommand(data, increase, out str, out sstr);

                // The minus sign is added here, before sstr, only when increase is negative. For
                // example, str "A", sstr "1" and increase −1 give "^SFA,-1^FS\r\n".
                comListStr = "^SF" + str + "," + ((increase < 0) ? "-" : "") + sstr + "^FS\r\n";
            }
            else
            {	// バーコードデータ１字１字増加指定パラメータがなしの場合
                // Whichever branch runs, the field ends with ^FS and a CRLF.
                comListStr = "^FS\r\n";
            }
            // Closing text for the field. It is queued after the data so the clause follows the
            // data.
            Out.__CopyToBuffer(comListStr, this.parent.queueBuf);
        }


        /// <summary>
        /// ファンクション：MAXICODE印刷。
        /// </summary>
        /// <param name="x">印刷対象オブジェクトの左上X座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="y">印刷対象オブジェクトの左上Y座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="mode">MAXICODEの二次元シンボルモード [ mode参照 ]</param>
        /// <param name="service">サービスクラス [ 1～999  ]</param>
        /// <param name="country">国番号 [ 1～999 ] </param>
        /// <param name="zipcode">都市番号 [ mode2は郵便番号、その他はNull可 ] </param>
        /// <param name="data">データ [ 最大255bytes + 1bytes(終端文字)+ 2bytes(予備) ]</param>
        /// <param name="increase">増減分 [ dot ] </param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintMaxiCode(int x, int y, PPLZMaxiCodeMode mode, int service, int country, string zipcode,
            byte[] data, int increase)
        {
            // An empty zipcode is logged as "(NULL)", the same as a null one.
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintMaxiCode()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\tmode: " + mode + "\r\n";
                logStr += "\tservice: " + service + "\r\n";
                logStr += "\tcountry: " + country + "\r\n";
                logStr += "\tzipcode: " + (String.IsNullOrEmpty(zipcode) ? "(NULL)" : zipcode) + "\r\n";

                logStr += "\tdata: ";
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                logStr = "\r\n";
                logStr += "\tincrease: " + increase + "\r\n";

                LogFile.Append(logStr);
            }

            // service and country must be 0 to 1000. mode must be a defined PPLZMaxiCodeMode
            // value. zipcode is checked separately below, depending on mode.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || service < 0
                 || service > 1000
                 || country < 0
                 || country > 1000
                 || data == null
                 || data.Length == 0
                 || !Enum.IsDefined(typeof(PPLZMaxiCodeMode), mode)
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // In Mode_2 the zipcode must be exactly 9 characters that all pass __IsDigit.
            if (mode == PPLZMaxiCodeMode.Mode_2)
            {
                if (!InternalFun.__IsDigit(zipcode) || 9 != zipcode.Length)	// 9桁固定の数字のみ
                    throw new BarcodePrinterIllegalArgumentException();
            }
            else
            {
                // In every other mode the zipcode must be exactly 6 characters that pass
                // __IsLetterOrDigit.
                if (!InternalFun.__IsLetterOrDigit(zipcode) || 6 != zipcode.Length) // 6桁固定の数字英少文字大文字のみ
                    throw new BarcodePrinterIllegalArgumentException();
            }

            // The mode enum's underlying value becomes the character after ^BD.
            char typeChar = Convert.ToChar(mode);

            string str = "^FO" + x + "," + y;	/* 各属性指定 */
            str += "^BD" + typeChar;	/* 各属性指定 */
            str += "^FD";
            // The "000" format pads to three digits. For example, service 7, country 81 and
            // zipcode "123456789" give "007081123456789". A value of 1000 passes the check above
            // and is written with four digits.
            str += service.ToString("000") + country.ToString("000") + zipcode;
            Out.__CopyToBuffer(str, this.parent.queueBuf);
            // The caller's data bytes follow the service, country and zipcode prefix directly,
            // with no separator.
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);	/* 印刷データ */

            // Ends the field the same way as PrintOneDBarcode: ^SF with an optional minus sign
            // when increase is nonzero, otherwise ^FS alone.
            if (0 != increase)
            {	/* バーコードデータ１字１字増加指定パラメータあり */
                string str1, str2;

                /* Z-command 作成 */
                InternalFun.__SFcommand(data, increase, out str1, out str2);

                str = "^SF" + str1 + "," + ((increase < 0) ? "-" : "") + str2 + "^FS\r\n";
            }
            else
            {	/* なし */
                str = "^FS\r\n";
            }
            Out.__CopyToBuffer(str, this.parent.queueBuf);
        }

        /// <summary>
        /// ファンクション：QRCODE印刷。
        /// </summary>
        /// <param name="x">印刷対象オブジェクトの左上X座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="y">印刷対象オブジェクトの左上Y座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="model">QRCODEの二次元配置のモデル指定 [ model参照 ] </param>
        /// <param name="magni">縦横倍数 [ 1～10 ] </param>
        /// <param name="errCorrect">誤り訂正指定 [ errCorrect参照 ] </param>
        /// <param name="data">データ [ 最大セル178個( mode2の場合は最大56個 ) ]</param>
        /// <param name="increase">増減分 [ dot ]</param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintQRCode(int x, int y, PPLZQRCodeModel model, int magni, PPLZQRCodeErrCorrect errCorrect,
            byte[] data, int increase)
        {
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintQRCode()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\tmodel: " + model + "\r\n";
                logStr += "\tmagni: " + magni + "\r\n";
                logStr += "\terrCorrect: " + errCorrect + "\r\n";

                logStr += "\tdata: ";
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                logStr = "\r\n";
                logStr += "\tincrease: " + increase + "\r\n";

                LogFile.Append(logStr);
            }

            // magni must be 1 to 10. model and errCorrect must be defined enum values, because
            // both become command characters below.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || magni < 1
                 || magni > 10
                 || data == null
                 || data.Length == 0
                 || !Enum.IsDefined(typeof(PPLZQRCodeModel), model)
                 || !Enum.IsDefined(typeof(PPLZQRCodeErrCorrect), errCorrect)
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string str = "^FO" + x + "," + y;
            // The ^BQ orientation is always 'N'. Only the model character and magni vary, e.g.
            // magni 4 gives "...,4".
            str += "^BQ" + 'N' + "," + Convert.ToChar(model) + "," + magni;
            // Inside ^FD, the error-correction character is followed by the fixed "A," before the
            // data. The data bytes are queued unchanged right after this.
            str += "^FD" + Convert.ToChar(errCorrect) + "A,";
            Out.__CopyToBuffer(str, this.parent.queueBuf);
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);

            // Optional ^SF clause from __SFcommand, with the sign taken from increase, then ^FS.
            if (0 != increase)
            {	/* バーコードデータ１字１字増加指定パラメータあり */
                string str1, str2;

                /* Z-command 作成 */
                InternalFun.__SFcommand(data, increase, out str1, out str2);

                str = "^SF" + str1 + "," + ((increase < 0) ? "-" : "") + str2 + "^FS\r\n";
            }
            else
            {	/* なし */
                str = "^FS\r\n";
            }
            Out.__CopyToBuffer(str, this.parent.queueBuf);
        }


        /// <summary>
        /// ファンクション：PDF417印刷。
        /// </summary>
        /// <param name="x">印刷対象オブジェクトの左上X座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="y">印刷対象オブジェクトの左上Y座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="orient">印刷方向 [ orient参照 ]</param>
        /// <param name="height">高さ [ 3～90 dot ]</param>
        /// <param name="security">ほつれ検知レベル [ 0 ～ 8 ]</param>
        /// <param name="columns">列数指定 [ 1～30、0 ] </param>
        /// <param name="rows">行数指定 [ 3～90 ]</param>
        /// <param name="isTruncate">右側欄ありなし指定 [ false:ありモード、true:なしモード ]</param>
        /// <param name="narrow">細幅(線分)の太さ [ 1～10 dot ]</param>
        /// <param name="data">PDF417のデータ [ 最大1850文字 ] </param>
        /// <param name="increase">増減分 [ dot ] </param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintPDF417(int x, int y, PPLZOrient orient, int height, int security, int columns, int rows, bool isTruncate,
            int narrow, byte[] data, int increase)
        {
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintPDF417()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\torient: " + orient + "\r\n";
                logStr += "\theight: " + height + "\r\n";
                logStr += "\tsecurity: " + security + "\r\n";
                logStr += "\tcolumns: " + columns + "\r\n";
                logStr += "\trows: " + rows + "\r\n";
                logStr += "\tisTruncate: " + isTruncate + "\r\n";
                logStr += "\tnarrow: " + narrow + "\r\n";

                logStr += "\tdata: ";
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                logStr = "\r\n";
                logStr += "\tincrease: " + increase + "\r\n";

                LogFile.Append(logStr);
            }

            // The accepted ranges are: height 1 to 9999, security 0 to 8, columns 0 to 30, and
            // rows either 0 or 3 to 90. For example, rows 2 is rejected while rows 0 passes.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || height < 1
                 || height > 9999
                 || security < 0
                 || security > 8
                 || columns < 0 
                 || columns > 30
                 || (rows != 0 && (rows < 3 || rows > 90))
                 || narrow < 1
                 || narrow > 10
                 || data == null
                 || data.Length == 0
                 || !Enum.IsDefined(typeof(PPLZOrient), orient)
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string str = "^FO" + x + "," + y;
            // Unlike the one-dimensional command, ^BY here carries only narrow, with no ratio.
            str += "^BY" + narrow;
            str += "^B7" + Convert.ToChar(orient) + ",";
            // Parameter order is height, security, columns, rows, truncate flag. For example,
            // height 10, security 2, columns 5, rows 0 and isTruncate false give "10,2,5,0,N".
            str +=  height + "," + security + "," + columns + "," + rows + "," + (isTruncate ? 'Y' : 'N');
            str += "^FD";
            Out.__CopyToBuffer(str, this.parent.queueBuf);
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);

            // Same terminator as the other methods: ^SF plus ^FS when increase is nonzero,
            // otherwise ^FS.
            if (0 != increase)
            {	/* バーコードデータ１字１字増加指定パラメータあり */
                string str1, str2;

                /* Z-command 作成 */
                InternalFun.__SFcommand(data, increase, out str1, out str2);

                str = "^SF" + str1 + "," + ((increase < 0) ? "-" : "") + str2 + "^FS\r\n";
            }
            else
            {	/* なし */
                str = "^FS\r\n";
            }
            Out.__CopyToBuffer(str, this.parent.queueBuf);
        }

        /// <summary>
        /// ファンクション：MicroPDF417印刷。
        /// </summary>
        /// <param name="x">印刷対象オブジェクトの左上X座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="y">印刷対象オブジェクトの左上Y座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="orient">印刷方向 [ orient参照 ]</param>
        /// <param name="height">高さ [ 5～98 dot ]</param>
        /// <param name="mode">各行の列数、行数の組み合わせ</param>
        /// <param name="narrow">細幅(線分)の太さ [ 1～10 dot ]</param>
        /// <param name="data">MicroPDF417のデータ [ mode0:106、1:85、2:60、3:28、4:44、5:32、6:20、7:14、8:44、9:32、10:20、11:14、12:8、13:78、14:56、15:44、16:32、17:20、18:8、19:68、20:53、21:38、22:24、23:8、24:62、25:34、26:80、27:44、28:86、29:62、30:38、31:24、32:8、33:0。最大1108文字 ] </param>
        /// <param name="increase">増減分 [ dot ] </param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintMicroPDF417(int x, int y, PPLZOrient orient, int height, int mode, int narrow, byte[] data, int increase)
        {
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintMicroPDF417()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\torient: " + orient + "\r\n";
                logStr += "\theight: " + height + "\r\n";
                logStr += "\tmode: " + mode + "\r\n";
                logStr += "\tnarrow: " + narrow + "\r\n";

                logStr += "\tdata: ";
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                logStr = "\r\n";
                logStr += "\tincrease: " + increase + "\r\n";

                LogFile.Append(logStr);
            }

            // mode only has to be 0 to 33. The data length is not compared with the per-mode
            // limits listed in the parameter comment.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || height < 1
                 || height > 9999
                 || mode < 0
                 || mode > 33
                 || narrow < 1
                 || narrow > 10
                 || data == null
                 || data.Length == 0
                 || !Enum.IsDefined(typeof(PPLZOrient), orient)
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string str = "^FO" + x + "," + y;
            str += "^BY" + narrow;
            // The command is ^BF, orient character, then height and mode, e.g. height 20 and mode
            // 5 give "20,5".
            str += "^BF" + Convert.ToChar(orient) + ",";
            str += height + "," + mode;
            str += "^FD";
            Out.__CopyToBuffer(str, this.parent.queueBuf);
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);

            // Same terminator logic as the other methods, driven by increase.
            if (0 != increase)
            {	/* バーコードデータ１字１字増加指定パラメータあり */
                string str1, str2;

                /* Z-command 作成 */
                InternalFun.__SFcommand(data, increase, out str1, out str2);

                str = "^SF" + str1 + "," + ((increase < 0) ? "-" : "") + str2 + "^FS\r\n";
            }
            else
            {	/* なし */
                str = "^FS\r\n";
            }
            Out.__CopyToBuffer(str, this.parent.queueBuf);
        }

        /// <summary>
        /// ファンクション：AztecCode印刷。
        /// </summary>
        /// <param name="x">印刷対象オブジェクトの左上X座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="y">印刷対象オブジェクトの左上Y座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="orient">印刷方向 [ orient参照 ]</param>
        /// <param name="magni">縦横倍数 [ 1～10 dot ]</param>
        /// <param name="errCorrect">誤り訂正指定 [ 0 ～ 104、201 ～ 232、300 dot ]</param>
        /// <param name="data">AztecCode のデータ [ 最大3832文字 ] </param>
        /// <param name="increase">増減分 [ dot ]</param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintAztecCode(int x, int y, PPLZOrient orient, int magni, int errCorrect, byte[] data, int increase)
        {
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintAztecCode()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\torient: " + orient + "\r\n";
                logStr += "\tmagni: " + magni + "\r\n";
                logStr += "\terrCorrect: " + errCorrect + "\r\n";

                logStr += "\tdata: ";
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                logStr = "\r\n";
                logStr += "\tincrease: " + increase + "\r\n";

                LogFile.Append(logStr);
            }

            // && binds tighter than ||, so the accepted errCorrect values are 0–99, 101–104,
            // 201–232 and 300. For example, 100 and 150 are rejected, and 232 and 300 pass.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || magni < 1
                 || magni > 10
                 || (errCorrect < 0 || errCorrect == 100 || errCorrect > 104 && errCorrect < 201 || errCorrect > 232 && errCorrect != 300)
                 || (data == null || data.Length == 0)
                 || !Enum.IsDefined(typeof(PPLZOrient), orient)
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string str = "^FO" + x + "," + y;
            str += "^BO" + Convert.ToChar(orient) + ",";
            // Only magni and errCorrect vary. The other fields are fixed as "N", "N", "1" and "0",
            // e.g. magni 3 and errCorrect 23 give "3,N,23,N,1,0".
            str += magni + ",N," + errCorrect + ",N,1,0";
            str += "^FD";
            Out.__CopyToBuffer(str, this.parent.queueBuf);
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);

            // Same terminator logic as the other methods, driven by increase.
            if (0 != increase)
            {	/* バーコードデータ１字１字増加指定パラメータあり */
                string str1, str2;

                /* Z-command 作成 */
                InternalFun.__SFcommand(data, increase, out str1, out str2);

                str = "^SF" + str1 + "," + ((increase < 0) ? "-" : "") + str2 + "^FS\r\n";
            }
            else
            {	/* なし */
                str = "^FS\r\n";
            }
            Out.__CopyToBuffer(str, this.parent.queueBuf);
        }

        /// <summary>
        /// ファンクション：RSS印刷。
        /// </summary>
        /// <param name="x">印刷対象オブジェクトの左上X座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="y">印刷対象オブジェクトの左上Y座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="orient">印刷方向 [ orient参照 ]</param>
        /// <param name="type">RSSの種類 [ type参照 ] </param>
        /// <param name="magni">縦横倍数 [ 1～10 dot ]</param>
        /// <param name="height">高さ [ 1～32766 dot ] </param>
        /// <param name="segment">セグメント幅 [ 2～22 ]</param>
        /// <param name="data">RSS のデータ [ type 1は0～13桁の半角数値。 type 2は0～32桁の半角数値。 type 3はASCIIコードディジット。 type 5以上は0～74文字のASCIIコードディジット。 type 6は最大56文字のASCIIコードディジット。 ]</param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintRSS(int x, int y, PPLZOrient orient, PPLZRSSType type, int magni, int height, int segment, byte[] data)
        {
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintRSS()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\torient: " + orient + "\r\n";
                logStr += "\ttype: " + type + "\r\n";
                logStr += "\tmagni: " + magni + "\r\n";
                logStr += "\theight: " + height + "\r\n";
                logStr += "\tsegment: " + segment + "\r\n";

                logStr += "\tdata: ";
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                logStr = "\r\n";

                LogFile.Append(logStr);
            }

            // Unlike the other methods, height may be 0 here, and its upper limit is
            // PPLZ.MAX_LABEL_WH. segment is not part of this check.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || magni < 1
                 || magni > 10
                 || height < 0
                 || height > PPLZ.MAX_LABEL_WH
                 || data == null
                 || data.Length == 0
                 || !Enum.IsDefined(typeof(PPLZOrient), orient)
                 || !Enum.IsDefined(typeof(PPLZRSSType), type)
                 /* type6のみ segment属性の確認 */
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            // The type enum value read as a character decides whether segment is checked. Only for
            // '6' must it be an even number from 0 to 22, e.g. 8 passes and 7 or 24 fail. For
            // other types, segment is written unchecked.
            if ('6' == (char)(int)type && (segment < 0 || segment > 22 || 1 == segment % 2))
                throw new BarcodePrinterIllegalArgumentException();

            string str = "^FO" + x + "," + y;
            str += "^BR" + Convert.ToChar(orient) + ",";
            // The RSS type character comes from the enum's underlying value, the same way as
            // orient.
            str += (char)(int)type + ",";
            // The second parameter is always 1. For example, magni 2, height 50 and segment 22
            // give "2,1,50,22".
            str += magni + ",1," + height + "," + segment;
            str += "^FD";
            Out.__CopyToBuffer(str, this.parent.queueBuf);
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);

            // This method takes no increase, so the field always ends with plain ^FS and no ^SF
            // clause.
            str = "^FS\r\n";
            Out.__CopyToBuffer(str, this.parent.queueBuf);
        }

        /// <summary>
        /// ファンクション：DataMatrix印刷。
        /// </summary>
        /// <param name="x">印刷対象オブジェクトの左上X座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="y">印刷対象オブジェクトの左上Y座標 [ 0 ～ 1000 dot ]</param>
        /// <param name="orient">印刷方向 [ orient参照 ]</param>
        /// <param name="height">高さ [ 1～32767 dot ] </param>
        /// <param name="columns">列数指定 [ 0～49 ] </param>
        /// <param name="rows">行数指定 [ 0～49 ] </param>
        /// <param name="data">DETAMATRIX のデータ [ 最大256文字 ] </param>
        /// <param name="increase">増減分 [ dot ]</param>
        /// <exception cref="BarcodePrinter_API.BarcodePrinterIllegalArgumentException">
        /// 起動パラメータに問題がある場合にスローされます。
        /// </exception>
        public void PrintDataMatrix(int x, int y, PPLZOrient orient, int height, int columns, int rows, byte[] data, int increase)
        {
            if (LogFile.Enabled)
            {
                string logStr = "PPLZ.PPLZ_BarcodeUtil.PrintDataMatrix()\r\n";

                logStr += "\tx: " + x + "\r\n";
                logStr += "\ty: " + y + "\r\n";
                logStr += "\torient: " + orient + "\r\n";
                logStr += "\theight: " + height + "\r\n";
                logStr += "\tcolumns: " + columns + "\r\n";
                logStr += "\trows: " + rows + "\r\n";

                logStr += "\tdata: ";
                if (null == data)
                {
                    logStr += "(NULL)";
                    LogFile.Append(logStr);
                }
                else
                {
                    LogFile.Append(logStr);
                    LogFile.Append(data, 0, data.Length);
                }
                logStr = "\r\n";
                logStr += "\tincrease: " + increase + "\r\n";

                LogFile.Append(logStr);
            }

            // columns and rows are not in this check. They are checked just below, with a rule of
            // their own.
            if (    x < 0
                 || x > PPLZ.MAX_LABEL_WH
                 || y < 0
                 || y > PPLZ.MAX_LABEL_WH
                 || height < 1
                 || height > 9999
                 || data == null
                 || data.Length == 0
                 || !Enum.IsDefined(typeof(PPLZOrient), orient)
               )
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            // Each of columns and rows must be 0 or an even number from 10 to 48. Odd values fail
            // the %2 test, 2 to 8 and values above 49 fail the range test, and negative values
            // fail because they are below 9. For example, 12 passes, while 9 and 50 are rejected.
            if (1 == columns % 2 || (0 != columns && (9 > columns || columns > 49)) ||
                1 == rows % 2 || (0 != rows && (9 > rows || rows > 49)))
                throw new BarcodePrinterIllegalArgumentException();

            string str = "^FO" + x + "," + y;
            str += "^BX" + Convert.ToChar(orient) + ",";
            // The second parameter is always 200. For example, height 10, columns 0 and rows 0
            // give "10,200,0,0".
            str += height + ",200," + columns + "," + rows;
            str += "^FD";
            Out.__CopyToBuffer(str, this.parent.queueBuf);
            Out.__CopyToBuffer(data, 0, data.Length, this.parent.queueBuf);

            // Optional ^SF clause built from the data and increase, then ^FS, the same as the
            // other methods.
            if (0 != increase)
            {	/* バーコードデータ１字１字増加指定パラメータあり */
                string str1, str2;

                /* Z-command 作成 */
                InternalFun.__SFcommand(data, increase, out str1, out str2);

                str = "^SF" + str1 + "," + ((increase < 0) ? "-" : "") + str2 + "^FS\r\n";
            }
            else
            {	/* なし */
                str = "^FS\r\n";
            }
            Out.__CopyToBuffer(str, this.parent.queueBuf);
        }
        #endregion
    }
}
