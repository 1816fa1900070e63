using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AppClient;
using DevOpt;
using Xunit;
using static Tests.AppHost;

namespace Tests
{
    /// <summary>
    /// The five dialogs FrmMain opens, driven through its own buttons (or, for Frm012, opened the
    /// way ts_Learn opens it) against the stand-in amplifier.
    /// </summary>
    public class DialogTests : IDisposable
    {
        // The tests lock the pages and change the password: the next test class finds them as they were.
        readonly byte _current = AppHost.Ui(() => CSysMess.Dm.PstInfo.Current);
        readonly byte[] _pw = AppHost.Ui(() => CSysMess.Dm.DevPw.PwChars);
        readonly bool _admin = AppHost.Ui(() => CSysMess.PresetAdmin);

        public void Dispose()
        {
            AppHost.Ui(() =>
            {
                CSysMess.Dm.PstInfo.Current = _current;
                CSysMess.Dm.DevPw.PwChars = _pw;
                CSysMess.PresetAdmin = _admin;
                AppHost.Main.RefreshForm();
            });
        }

        /// <summary>
        /// Looks a dialog up by form name; the result is null once the dialog has closed.
        /// </summary>
        static Form Dlg(string name)
        {
            return AppHost.Ui(() => Application.OpenForms[name]);
        }

        /// <summary>
        /// Clicks a FrmMain button, or an item of its options menu pMenu_Adv, that opens a modal
        /// dialog, and waits for the dialog.
        /// </summary>
        static Form Open(string name, string dialog)
        {
            // pMenu_Adv is private, so it is read by reflection.
            FrmMain main = AppHost.Main;
            ContextMenuStrip menu = (ContextMenuStrip)typeof(FrmMain)
                .GetField("pMenu_Adv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            // Queued on the UI thread, because the click opens a modal dialog and would not return
            // until the dialog closes.
            main.BeginInvoke((MethodInvoker)(() =>
            {
                Control[] c = main.Controls.Find(name, true);
                // A name found on the window is clicked as a button. Any other name is taken as a
                // pMenu_Adv item: btn_Adv opens the menu, the menu is closed again, and the item
                // is clicked.
                if (c.Length > 0)
                {
                    ((Button)c[0]).PerformClick();
                    return;
                }
                ((Button)main.Controls.Find("btn_Adv", true)[0]).PerformClick();
                menu.Close();
                menu.Items[name].PerformClick();
            }));
            Assert.True(AppHost.WaitFor(() => Dlg(dialog) != null));
            return Dlg(dialog);
        }

        /// <summary>
        /// Sets a known password and drops admin rights; RefreshForm makes the window show the
        /// locked state before the tests look at btn_Mix.
        /// </summary>
        static void SetPassword(string pw)
        {
            AppHost.Ui(() =>
            {
                CSysMess.Dm.DevPw.PwChars = Encoding.ASCII.GetBytes(pw);
                CSysMess.PresetAdmin = false;
                CSysMess.Dm.PstInfo.Current = 2;   // preset 1: locked until login
                AppHost.Main.RefreshForm();
            });
        }

        [Fact]
        public void SourceChooserSetsMainSourceSendsItAndShowsIt()
        {
            AppHost.WaitIdle();
            // Picks a source different from the current one (3 if the main source is 2, else 2),
            // so the click is a real change.
            byte src = AppHost.Ui(() => CSysMess.Dm.InSrc.InSrc1) == 2 ? (byte)3 : (byte)2;
            Form f8 = Open("btn_mSrc", "Frm008");
            Assert.Null(f8.Controls["btn_0"]);   // Off is offered for the mix source only

            Click(f8, "btn_" + src);
            Assert.True(AppHost.WaitFor(() => Dlg("Frm008") == null));
            AppHost.WaitIdle();

            Assert.Equal(src, CSysMess.Dm.InSrc.InSrc1);
            // The 0x1701 payload carries the main source, then the mix source.
            Assert.Equal(new byte[] { src, CSysMess.Dm.InSrc.InSrc2 }, LastPayload(0x1701));
            // C0030 is a ;-separated list of "n:name" entries; the text after the two-character
            // prefix of the chosen source must label btn_mSrc.
            string name = AppCommon.GetText("C0030").Split(';').First(s => s.StartsWith(src + ":")).Substring(2);
            Assert.Equal(name, AppHost.Ui(() => Ctl(AppHost.Main, "btn_mSrc").Text));
        }

        [Fact]
        public void LoginWithDevicePasswordUnlocksThePages()
        {
            AppHost.WaitIdle();
            SetPassword("1234");
            Assert.False(AppHost.Ui(() => Ctl(AppHost.Main, "btn_Mix").Enabled));

            Form f7 = Open("btn_Logoin", "Frm007");
            AppHost.Ui(() => Ctl(f7, "txt_Pw").Text = "1234");
            Click(f7, "btn_OK");
            Assert.True(AppHost.WaitFor(() => Dlg("Frm007") == null && CSysMess.PresetAdmin));
            Assert.True(AppHost.Ui(() => Ctl(AppHost.Main, "btn_Mix").Enabled));
        }

        [Fact]
        public void LoginWithWrongPasswordWarnsAndStays()
        {
            AppHost.WaitIdle();
            SetPassword("1234");
            Form f7 = Open("btn_Logoin", "Frm007");
            AppHost.Ui(() => Ctl(f7, "txt_Pw").Text = "9999");
            // The answer for the warning box is set before the click that shows it.
            AppHost.Answer(DialogResult.OK);
            Click(f7, "btn_OK");

            // After a wrong password the login form stays open and admin stays off; closing the
            // form leaves admin off too.
            Assert.NotNull(Dlg("Frm007"));
            Assert.False(CSysMess.PresetAdmin);
            Click(f7, "btn_Close");
            Assert.True(AppHost.WaitFor(() => Dlg("Frm007") == null));
            Assert.False(CSysMess.PresetAdmin);
        }

        [Fact]
        public void ChangePasswordStoresAndSendsTheNewOne()
        {
            AppHost.WaitIdle();
            SetPassword("1234");
            Form f = Open("btn_EditPw", "Frm007a");
            AppHost.Ui(() =>
            {
                Ctl(f, "txt_Old").Text = "1234";
                Ctl(f, "txt_New").Text = "5678";
                Ctl(f, "txt_New2").Text = "5678";
            });
            Click(f, "btn_OK");
            Assert.True(AppHost.WaitFor(() => Dlg("Frm007a") == null));
            AppHost.WaitIdle();

            // The new password is kept in the model and sent as ASCII bytes in a 0x0006 payload.
            Assert.Equal("5678", CSysMess.Dm.DevPw.GetPw());
            Assert.Equal(Encoding.ASCII.GetBytes("5678"), LastPayload(0x0006));
        }

        [Fact]
        public void AboutShowsVersionAndDate()
        {
            Form f = Open("btn_About", "Frm010");
            Assert.Contains(CSysMess.Ver, AppHost.Ui(() => Ctl(f, "lbl_Ver").Text));
            Assert.Contains(CSysMess.VerDate, AppHost.Ui(() => Ctl(f, "lbl_Date").Text));
            Click(f, "btn_OK");
            Assert.True(AppHost.WaitFor(() => Dlg("Frm010") == null));
        }

        [Fact]
        public void KeyLearningLearnsAKeyAndSavesTheStates()
        {
            AppHost.WaitIdle();
            // Queued on the UI thread so that ShowDialog does not block the test thread.
            AppHost.Main.BeginInvoke((MethodInvoker)(() => new Frm012().ShowDialog()));
            Assert.True(AppHost.WaitFor(() => Dlg("Frm012") != null));
            Form f = Dlg("Frm012");
            AppHost.WaitIdle();

            Click(f, "btn_Learn2");
            string learned = AppCommon.GetText("C0511");
            // lbl_State2 must change to the learned text C0511, and the learn request is a 0x2502
            // payload holding the key number 2.
            Assert.True(AppHost.WaitFor(() => AppHost.Ui(() => Ctl(f, "lbl_State2").Text) == learned));
            Assert.Equal(new byte[] { 2 }, LastPayload(0x2502));

            Click(f, "btn_Save");
            Assert.True(AppHost.WaitFor(() => Dlg("Frm012") == null));
            AppHost.WaitIdle();
            // Saving closes the dialog and sends a 32-byte 0x2601 payload, whose UInt16 at offset
            // 4 is expected to be 1.
            byte[] saved = LastPayload(0x2601);
            Assert.Equal(32, saved.Length);
            Assert.Equal(1, BitConverter.ToUInt16(saved, 4));
        }
    }
}
