using ArcsForGis.BusinessLayer.Licensing.Hasp;

namespace ArcsForGis.BusinessLayer.CustomMessageBox
{
    /// <summary>
    /// Alert that the network key has no user left.
    /// </summary>
    public class Form3 : AlertForm
    {
        public Form3() : base(HaspCustomMesage.HKEYMAXUSEREXCEEDS)
        {
        }
    }
}
