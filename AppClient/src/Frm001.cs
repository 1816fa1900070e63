/*
 * Embeds three child forms as non-top-level controls docked in its panels and registers each by
 * name in AppCommon.OpenForm, so RefreshForm can look them up later. While a read is active, it
 * answers each device reply from UsbDataSend by sending the next queued packet and advancing the
 * FrmBar progress bar on FrmMain. Once the queue is empty, it closes the bar and refreshes the
 * main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;
using System.IO.Ports;
using LibFunBase;
using DevOpt;

namespace AppClient
{
    public partial class Frm001 : BaseForm, ILangForm
    {
        
        Queue<byte[]> _datalist = new Queue<byte[]>();
        /// <summary>
        /// Replies are ignored unless this is true; it is cleared when the queue drains.
        /// </summary>
        bool _isRead = false;
        public Frm001()
        {
            InitializeComponent();
            // TopLevel must be false before a form can be added to a panel's Controls; the
            // OpenForm keys used here are the exact ones RefreshForm looks up.
            Frm002 fnew2 = new Frm002();
            fnew2.TopLevel = false;
            fnew2.BackColor = Color.Transparent;
            fnew2.Dock = DockStyle.Fill;
            AppCommon.OpenForm.Add("Frm002", fnew2);
            pnl_Eq.Controls.Add(fnew2);
            fnew2.Show();

            Frm003 fnew3 = new Frm003();
            fnew3.TopLevel = false;
            fnew3.BackColor = Color.Transparent;
            fnew3.Dock = DockStyle.Fill;
            AppCommon.OpenForm.Add("Frm003", fnew3);
            pnl_Left.Controls.Add(fnew3);
            fnew3.Show();

            Frm004 fnew4 = new Frm004();
            fnew4.TopLevel = false;
            fnew4.BackColor = Color.Transparent;
            fnew4.Dock = DockStyle.Fill;
            AppCommon.OpenForm.Add("Frm004", fnew4);
            pnl_Hl.Controls.Add(fnew4);
            fnew4.Show();
            UsbDataSend.DataReceived += new UsbDataSend.IoEvents(DataReceived);

        }
        /// <summary>
        /// Refreshes the output mode first, then each child; the casts rely on the three keys added
        /// in the constructor.
        /// </summary>
        public void RefreshForm()
        {
            AppCommon.RefreshOutMode();
            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
            f2.RefreshForm();
            Frm003 f3 = AppCommon.OpenForm["Frm003"] as Frm003;
            f3.RefreshForm();
            Frm004 f4 = AppCommon.OpenForm["Frm004"] as Frm004;
            f4.RefreshForm();
        }
        /// <summary>
        /// Matches on Name rather than type, returning the first FrmMain found or null.
        /// </summary>
        private FrmMain FindMain()
        {
            foreach (Form fmain in Application.OpenForms)
            {
                if (fmain.Name != "FrmMain")
                    continue;
                return fmain as FrmMain;
            }
            return null;
        }
        /// <summary>
        /// Replies are dropped before the handle exists, since Invoke needs one. Replies are also
        /// dropped when no read is running. An empty queue ends the transfer: the bar is filled,
        /// closed and the main form is refreshed. Otherwise the bar shows Maximum minus remaining
        /// packets, and one more packet is sent, so each reply triggers exactly one send.
        /// </summary>
        void DataReceived(byte[] write, byte[] recdata, ushort comId)
        {
            if (!IsHandleCreated)
                return;
            if (!_isRead)
                return;
            this.Invoke(new MethodInvoker(()=>{
                FrmMain main = FindMain();
                FrmBar bar = main.Controls["FrmBar"] as FrmBar;
                if (bar == null)
                    return;
                if (_datalist.Count == 0)
                {
                    _isRead = false;
                    bar.BarValue = bar.Maximum;
                    bar.Close();
                    main.RefreshForm();
                }
                else
                {
                    bar.BarValue = bar.Maximum - _datalist.Count;
                    UsbDataSend.DataList.Enqueue(_datalist.Dequeue());
                }
                
            }));
        }
        private void Frm001_Resize(object sender, EventArgs e)
        {
        }
        #region ILangForm 成员

        public void SetLanguage()
        {
            if (AppCommon.OutSetDt == null)
            {
                
            }
        }

        #endregion


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams existing = base.CreateParams;
                existing.ExStyle |= 0x2000000;  // Turn on WS_EX_COMPOSITED
                return existing;
            }
        }

    }
}
