// STAND-IN for the maker's online authentication (asks the licence server, which can't be had).
// It always refuses: no licence that needs authentication passes.
using TelreNor.Misc.Globals;

namespace TelreNor.Misc.Authentication.Classes
{
    public class Authenticate
    {
        public Authenticate(bool showMessages)
        {
        }

        public bool doAuthenticate(Programme program, int hashValue, string dataPathWithSlash, object x)
        {
            return false;
        }
    }
}
