using System.Data;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    /// <summary>
    /// Admin editor for the text rows of one form (frm = the form's name). Reachable only when
    /// CSysMess.IsAdmin.
    /// </summary>
    public class FrmLanguageSet : Form
    {
        public FrmLanguageSet(Form f)
        {
            Text = f.Name;
            Size = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            DataView dv = new DataView(CSysMess.TextDt);
            dv.RowFilter = "frm='" + f.Name + "'";
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.DataSource = dv;
            Controls.Add(grid);
        }
    }

    /// <summary>
    /// Admin editor for the message box rows or the control rows (frm = frmName).
    /// </summary>
    public class FrmLanguageSetb : Form
    {
        public FrmLanguageSetb(string frmName)
        {
            Size = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            DataView dv = new DataView(CSysMess.TextDt);
            dv.RowFilter = "frm='" + frmName + "'";
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.DataSource = dv;
            Controls.Add(grid);
        }
    }
}
