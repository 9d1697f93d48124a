namespace ArcsForGis.BusinessLayer.CustomMessageBox
{
    /// <summary>
    /// Alert that the hardware key found requires an update.
    /// </summary>
    public class Form5 : AlertForm
    {
        public Form5() : base("Hardware Key Requires An Update")
        {
        }
    }
}
