using System.Drawing.Imaging;
using System.Management;

namespace BarcodePrinter_API.Emulation.PPLB
{
    /// <summary>
    /// NamespaceDoc は、ドキュメント作成ツールのための名前空間概要のみに存在します。
    /// </summary>
    class NamespaceDoc
    {
        /// <remarks>DOCが作成する時だけ使用するコンストラクター。</remarks>
        public NamespaceDoc()
        {
        }
    }
}
