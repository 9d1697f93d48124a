using System.Windows.Forms;

namespace ArcsForGis.BusinessLayer.Security
{
    /// <summary>
    /// Modeless notice shown while the users logged in to a network key are counted.
    /// </summary>
    public class MaximumUser : Form
    {
        public MaximumUser()
        {
            Text = "Alert !!";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 60);
            Controls.Add(new Label { Text = "Checking The Number Of HASP Users...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        }
    }
}
