using System;
using System.Windows.Forms;

namespace ArcsForGis.BusinessLayer.CustomMessageBox
{
    /// <summary>
    /// Shows its alert in a message box as soon as it loads and then closes, so both Show() and
    /// Application.Run return only once the user has acknowledged it.
    /// </summary>
    public abstract class AlertForm : Form
    {
        private readonly string _alert;

        protected AlertForm(string alert)
        {
            _alert = alert;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            MessageBox.Show(_alert, "Alert !!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Close();
        }
    }
}
