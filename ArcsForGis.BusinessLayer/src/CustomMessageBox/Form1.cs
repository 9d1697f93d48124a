using ArcsForGis.BusinessLayer.Licensing.Hasp;

namespace ArcsForGis.BusinessLayer.CustomMessageBox
{
    /// <summary>
    /// Alert that no hardware key was found.
    /// </summary>
    public class Form1 : AlertForm
    {
        public Form1() : base(HaspCustomMesage.HKEYNOTFOUND)
        {
        }
    }
}
