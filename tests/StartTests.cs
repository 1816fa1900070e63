/*
 * Tests startup and the language switch on the shared program from AppHost. The first test writes
 * channel gains straight to the amplifier over its own HID port, then starts the connection. If
 * another test has already connected, it goes offline and reconnects. It then checks that the
 * model holds the written gains. The second test toggles the language twice and expects the first
 * click to switch the texts and the second to restore them.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using AppClient;
using DevOpt;
using Xunit;
using static Tests.AppHost;

namespace Tests
{
    /// <summary>[start]: the program starts, connects to the stand-in amplifier and reads it.</summary>
    public class StartTests
    {
        [Fact]
        public void StartConnectsAndReadsTheDevice()
        {
            // Channel gains written to the amplifier before the program connects.
            bool started = CSysMess.Dm != null;
            if (!started) CSysMess.Dm = new DevMess();
            Dictionary<string, P_Gain> gains = new Dictionary<string, P_Gain>();
            // Out i gets gain −100·i and phase i % 2, so Out7 is −700 and Out3 has phase 1, the
            // values checked below.
            for (int i = 0; i < 8; i++) gains.Add("Out" + i, new P_Gain { Gain = (short)(-100 * i), Phase = (byte)(i % 2) });
            byte[] frame = null;
            AmFunBuild.ChGainMultiSet(61959, 0, gains, false, ref frame);
            UsbHidPort port = new UsbHidPort { VendorId = 0x19F5, ProductId = 0x3245 };
            port.CheckDevicePresent();
            // Written through a port opened by the test itself, so the values are already on the
            // amplifier when the program reads it.
            port.SpecifiedDevice.WriteData(frame);

            FrmMain main = AppHost.Main;
            if (started)
            {
                // Another test started the program first: go offline and connect again.
                AppHost.WaitIdle();
                AppHost.Ui(() =>
                {
                    Button connect = Field<Button>(main, "btn_Connect");
                    connect.PerformClick();
                    connect.PerformClick();
                });
            }
            // Waits up to 30000 for the model to be online and for the control named FrmBar to be
            // gone from the main window.
            AppHost.WaitFor(() => CSysMess.Dm.Online && !main.Controls.ContainsKey("FrmBar"), 30000);

            AppHost.Ui(() =>
            {
                Assert.Equal(-700, CSysMess.Dm.ChGainList["Out7"].Gain);
                Assert.Equal(1, CSysMess.Dm.ChGainList["Out3"].Phase);
                // The connect button shows the text resource C0004 once connected.
                Assert.Equal(AppCommon.GetText("C0004"), Field<Control>(main, "btn_Connect").Text);
            });
        }

        [Fact]
        public void LanguageButtonSwitchesTheTexts()
        {
            FrmMain main = AppHost.Main;
            ToolStripMenuItem lang = Field<ToolStripMenuItem>(main, "btn_Lang");
            Control home = Field<Control>(main, "btn_Home");
            Control reset = AppHost.Page<Frm003>().Controls.Find("btn_Reset", true)[0];
            // The language code and both button texts are captured so the second click can be
            // checked against them.
            string[] texts = AppHost.Ui(() => new[] { CSysMess.SysLang, home.Text, reset.Text });

            AppHost.Ui(() => lang.PerformClick());
            // Only L001 and L003 alternate; any language other than L001 is expected to switch to
            // L001.
            string other = texts[0] == "L001" ? "L003" : "L001";
            AppHost.Ui(() =>
            {
                Assert.Equal(other, CSysMess.SysLang);
                Assert.Equal(other == "L003" ? "Home" : "主页", home.Text);
                Assert.Equal(other == "L003" ? "Reset EQ" : "复位EQ", reset.Text);
                Assert.Equal(other == "L003" ? "简体中文" : "English", lang.Text);
            });

            AppHost.Ui(() => lang.PerformClick());
            // A second click must bring back the starting language and both original texts.
            Assert.Equal(texts, AppHost.Ui(() => new[] { CSysMess.SysLang, home.Text, reset.Text }));
        }
    }
}
