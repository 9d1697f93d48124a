using ArcsForGis.BusinessLayer.Licensing.Hasp;

namespace ArcsForGis.BusinessLayer.CustomMessageBox
{
    /// <summary>
    /// Alert that more users are logged in to the network key than it allows; both counts come in
    /// words, each ending in a space.
    /// </summary>
    public class Form4 : AlertForm
    {
        public Form4(string loggedInUsers, string excessUsers)
            : base(string.Format("{0}: {1}users logged in, {2}too many.", HaspCustomMesage.HKEYMAXUSEREXCEEDS, loggedInUsers, excessUsers))
        {
        }
    }
}
