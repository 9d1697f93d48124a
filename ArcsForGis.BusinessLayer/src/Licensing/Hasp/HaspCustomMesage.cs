/*
 * Holds fixed user-facing text for hardware-key problems and shows it in modal Windows Forms
 * message boxes: a warning box with the not-found text and an error box for an invalid USB key.
 */
using System.Windows.Forms;

namespace ArcsForGis.BusinessLayer.Licensing.Hasp
{
    public static class HaspCustomMesage
    {
        public static string HKEYNOTFOUND { get { return "New Hardware Key Not Found. Please Attach And Retry"; } }
        public static string HKEYMAXUSEREXCEEDS { get { return "Maximum Number Of HASP Users Exceeded"; } }

        public static void HKeyNotFoundMsgBox()
        {
            MessageBox.Show(HKEYNOTFOUND, "Alert !!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public static void HKeyMaxUserExceedMsgBox()
        {
        }

        public static void InvalidUSB()
        {
            MessageBox.Show("Invalid USB Key", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
