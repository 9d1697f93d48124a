// Stand-in for the licence manager's admin API (the members the business layer calls), written from its callers.
// No licence manager answers: connecting does nothing and every query reports nothing.
namespace SafeNet.Sentinel
{
    public class AdminApi
    {
        public void connect()
        {
        }

        public void adminGet(string scope, string format, ref string info)
        {
            info = string.Empty;
        }
    }
}
