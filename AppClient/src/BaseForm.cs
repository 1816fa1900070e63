using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Base of the program's forms. The pages are hosted in panels with a transparent BackColor,
    /// which a plain Form refuses.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
