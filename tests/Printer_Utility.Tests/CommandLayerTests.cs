using System.Collections.Generic;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The command text the parameter pages send, and the per-tab dispatch of the page framework.
    /// </summary>
    public class CommandLayerTests
    {
        [Fact]
        public void ReadOfTwoIdsIsOneSetnvrrLineAndOneIdIsItsShortForm()
        {
            Assert.Equal("\u001B\u001Bsetnvrr 2 20;21;\r\n", ArgCommand.Setnvrr(false, 2, "20;21;"));
            // FormMain's emulation sync asks for id 33 alone.
            Assert.Equal(ArgCommand.Setnvrr(false, 1, "33;"), ArgCommand.Setnvrr(33));
            Assert.Equal("\u001BArg\u001B\u001Bsetnvrr 2 20;21;\r\n", ArgCommand.Setnvrr(true, 2, "20;21;"));
        }

        [Fact]
        public void WriteOfTwoIdsIsOneSetnvrsLineInsideASpecialExitBlock()
        {
            string items = "20,1,0;3102,7,Printer;";
            string setnvrs = ArgCommand.Setnvrs(false, 2, items);
            Assert.Equal("\u001B\u001Bsetnvrs 2 20,1,0;3102,7,Printer;\r\n", setnvrs);
            Assert.Equal("\u001BArg" + setnvrs + "\u001B\u001Bexit\r\n", ArgCommand.SendCommand(setnvrs, true));
            Assert.Equal("\u001BArg" + setnvrs, ArgCommand.SendCommand(setnvrs, false));
        }

        private static PageBase TwoTabPage(List<string> calls)
        {
            PageBase page = new PageBase();
            page.pageCallBack = new PageCallBackFunction[]
            {
                new PageCallBackFunction
                {
                    TabPageName = "tabPage_A", Visible = true,
                    SendClick = (s, e) => calls.Add("A.Send"),
                    GetClick = (s, e) => calls.Add("A.Get"),
                    ItemFlag = 0x01,
                },
                new PageCallBackFunction
                {
                    TabPageName = "tabPage_B", Visible = true,
                    SendClick = (s, e) => calls.Add("B.Send"),
                    GetClick = (s, e) => calls.Add("B.Get"),
                    StopClick = (s, e) => calls.Add("B.Stop"),
                    ClearClick = (s, e) => calls.Add("B.Clear"),
                    ItemFlag = 0x16,
                },
            };
            return page;
        }

        [Fact]
        public void RunClickHandlerReachesOnlyTheNamedTabsHandler()
        {
            List<string> calls = new List<string>();
            using (PageBase page = TwoTabPage(calls))
            {
                page.RunClickHandler("tabPage_B", ButtonType.Get, null, null);
                page.RunClickHandler("tabPage_A", ButtonType.Send, null, null);
                page.RunClickHandler("tabPage_B", ButtonType.Clear, null, null);
                // Tab A has no Stop button, and no tab is called tabPage_C: nothing runs.
                page.RunClickHandler("tabPage_A", ButtonType.Stop, null, null);
                page.RunClickHandler("tabPage_C", ButtonType.Send, null, null);
            }
            Assert.Equal(new[] { "B.Get", "A.Send", "B.Clear" }, calls);
        }

        [Fact]
        public void ContextMenuFlagIsThatTabsItemFlag()
        {
            using (PageBase page = TwoTabPage(new List<string>()))
            {
                Assert.Equal(0x16u, page.GetContextMenuStripFlag("tabPage_B"));
                Assert.Equal(0x01u, page.GetContextMenuStripFlag("tabPage_A"));
                Assert.Equal(0u, page.GetContextMenuStripFlag("tabPage_C"));
            }
        }
    }
}
