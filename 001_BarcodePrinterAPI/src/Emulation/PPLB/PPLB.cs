using System.Collections.Generic;
using System.Runtime.InteropServices;

using BarcodePrinter_API.Util;
using BarcodePrinter_API.Emulation;

namespace BarcodePrinter_API.Emulation.PPLB
{
#if OPTION_LANG_JP
    /// <summary>
    /// PPLBのエミュレーションです。
    /// </summary>
#else
    /// <summary>
    /// Emulation of PPLB.
    /// </summary>
#endif
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLB : IEmulation
    {
        BarcodePrinter parent = null;
        PPLB_BarcodeUtil barcodeUtil = null;
        PPLB_FormUtil formUtil = null;
        PPLB_GraphicsUtil graphicsUtil = null;
        PPLB_IOUtil ioUtil = null;
        PPLB_SetUtil setUtil = null;
        PPLB_TextUtil textUtil = null;

#if OPTION_LANG_JP
        /// <summary>
        /// この定数値では1ラベルとして表現できるMAX,MAXサイズをバイト単位で表します。
        /// </summary>
#else
        /// <summary>
        /// This is constant in value. Express it in the unit of byte the MAX,MAX size expressible as one label.
        /// </summary>
#endif
        public static int MAX_LABEL_WH
        {
            get { return 32000; }
        }

#if OPTION_LANG_JP
        /// <summary>
        /// この定数値では文章でのSizeの倍率の最大値を表します。
        /// </summary>
#else
        /// <summary>
        /// This is constant in value. Express the maximum value of the multiples of addition string Size.
        /// </summary>
#endif
        public static int MAX_MULTIPLE_WH
        {
            get { return 25; }
        }

        internal Queue<byte[]> queueBuf = null;

        #region Public Property

#if OPTION_LANG_JP
        /// <summary>
        /// 親となるバーコードプリンターを表現する情報を、取得・設定をします。
        /// </summary>
#else
        /// <summary>
        /// Acquisition and setup of information which expresses the barcode printers who become parent are carried out.
        /// </summary>
#endif
        public BarcodePrinter Parent
        {
            get { return parent; }
            set
            {
                if (value == null)
                {
                    throw new BarcodePrinterIllegalArgumentException();
                }
                else
                {
                    parent = value;
                }
            }
        }

        /// <summary>
        /// バーコード機能を使用するためのメソッドセットを返します。
        /// </summary>
        public PPLB_BarcodeUtil BarcodeUtil
        {
            get { return this.barcodeUtil; }
        }

        /// <summary>
        /// フォーム機能を使用するためのメソッドセットを返します。
        /// </summary>
        public PPLB_FormUtil FormUtil
        {
            get { return this.formUtil; }
        }

        /// <summary>
        /// グラフィック機能を使用するためのメソッドセットを返します。
        /// </summary>
        public PPLB_GraphicsUtil GraphicsUtil
        {
            get { return this.graphicsUtil; }
        }

        /// <summary>
        /// IO機能を使用するためのメソッドセットを返します。
        /// </summary>
        public PPLB_IOUtil IOUtil
        {
            get { return this.ioUtil; }
        }

        /// <summary>
        /// システムを制御するための機能を使用するためのメソッドセットを返します。
        /// </summary>
        public PPLB_SetUtil SetUtil
        {
            get { return this.setUtil; }
        }

        /// <summary>
        /// 文字列プロパティ機能を使用するためのメソッドセットを返します。
        /// </summary>
        public PPLB_TextUtil TextUtil
        {
            get { return this.textUtil; }
        }
        #endregion

        /// <summary>
        /// 既定値によりPPLBエミュレーションのインスタンスを初期化します。
        /// </summary>
        public PPLB()
        {
            string s;
            if (LogFile.Enabled)
            {
                s = "PPLB.PPLB()\r\n";
                LogFile.Append(s);
            }
            try
            {
                // バファー
                this.queueBuf = new Queue<byte[]>();
                // 各ユーティリティーとの接続
                this.barcodeUtil = new PPLB_BarcodeUtil(this);
                this.formUtil = new PPLB_FormUtil(this);
                this.graphicsUtil = new PPLB_GraphicsUtil(this);
                this.ioUtil = new PPLB_IOUtil(this);
                this.setUtil = new PPLB_SetUtil(this);
                this.textUtil = new PPLB_TextUtil(this);
            }
            catch (BarcodePrinterIllegalArgumentException ex)
            {
                throw ex;
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
        }

#region Public Method
        /// <summary>
        /// ここまでに含まれているラベルを印刷します。
        /// </summary>
        public void PrintOut()
        {
            this.ioUtil.PrintOut();
        }
#endregion

#region Override
        /// <summary>
        /// PPLBを文字列で返します
        /// </summary>
        /// <returns>分かりやすい文字列 "PPLB"</returns>
        public override string ToString()
        {
            return "PPLB";
        }
#endregion

    }
}
