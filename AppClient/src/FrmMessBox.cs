/*
 * Builds a dialog in code: an optional system icon, a word-wrapped text label and a right-aligned
 * row of buttons, each carrying the DialogResult the dialog returns. Title, text and button
 * captions all go through LookUp against CSysMess.TextDt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    /// <summary>
    /// Message box in the program's language. The text and the title are text ids looked up in
    /// CSysMess.TextDt; a string that matches no row is shown as it is.
    /// </summary>
    public class FrmMessBox : Form
    {
        public FrmMessBox(string textNo, string titleNo, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FrmMessBox";
            Text = LookUp(titleNo);

            // With an icon the text starts at x 60 to clear the picture; without one it starts at
            // 15.
            int left = 15;
            Icon ic = GetIcon(icon);
            if (ic != null)
            {
                PictureBox pic = new PictureBox();
                pic.Image = ic.ToBitmap();
                pic.SizeMode = PictureBoxSizeMode.AutoSize;
                pic.Location = new Point(15, 15);
                Controls.Add(pic);
                left = 60;
            }

            Label lbl = new Label();
            lbl.Text = LookUp(textNo);
            // Measured at most 420 wide with word wrap; the label is then made at least 200 wide
            // and at most 400 high.
            Size ts = TextRenderer.MeasureText(lbl.Text, Font, new Size(420, 0), TextFormatFlags.WordBreak);
            lbl.Location = new Point(left, 20);
            lbl.Size = new Size(Math.Max(ts.Width + 10, 200), Math.Min(ts.Height + 10, 400));
            Controls.Add(lbl);

            string[] names;
            DialogResult[] results;
            // Only YesNo and YesNoCancel are told apart; every other value gets a single OK
            // button.
            if (buttons == MessageBoxButtons.YesNo)
            {
                names = new string[] { "C0059", "C0060" };
                results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
            }
            else if (buttons == MessageBoxButtons.YesNoCancel)
            {
                names = new string[] { "C0059", "C0060", "C0061" };
                results = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            }
            else
            {
                names = new string[] { "C0058" };
                results = new DialogResult[] { DialogResult.OK };
            }

            // Wide enough for both the label and the buttons: with no icon and a 200-wide label,
            // Right is 215 and width 235, but YesNoCancel needs 300.
            int width = Math.Max(lbl.Right + 20, 90 * names.Length + 30);
            int top = Math.Max(lbl.Bottom, 55) + 10;
            for (int i = 0; i < names.Length; i++)
            {
                Button btn = new Button();
                btn.Name = "btn_" + results[i].ToString();
                // A caption id with no row falls back to the result's name, such as Yes, rather
                // than showing the id.
                btn.Text = LookUp(names[i]) == names[i] ? results[i].ToString() : LookUp(names[i]);
                btn.DialogResult = results[i];
                btn.Size = new Size(80, 26);
                // Right-aligned at 90 px steps: with width 300 and three buttons they start at 25,
                // 115 and 205.
                btn.Location = new Point(width - 90 * (names.Length - i) - 5, top);
                Controls.Add(btn);
                // Enter picks the first button and Esc the last; with only OK both are the same
                // button.
                if (i == 0) AcceptButton = btn;
                if (i == names.Length - 1) CancelButton = btn;
            }
            ClientSize = new Size(width, top + 40);
        }

        private static string LookUp(string id)
        {
            if (CSysMess.TextDt == null) return id;
            // Quotes are doubled for the DataTable filter syntax; the first matching row's ctext
            // is used.
            DataRow[] drs = CSysMess.TextDt.Select("cname='" + id.Replace("'", "''") + "'");
            if (drs.Length == 0) return id;
            return drs[0]["ctext"].ToString();
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            // Enum aliases such as Hand or Stop share these values and get the same icons; None
            // gets no picture.
            switch (icon)
            {
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Error: return SystemIcons.Error;
                default: return null;
            }
        }
    }
}
