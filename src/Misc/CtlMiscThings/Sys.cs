/*
 * Reports whether the current Windows user holds the built-in Administrators role; any exception
 * during the check yields false instead of propagating.
 */
using System.Security.Principal;

namespace TelreNor.Misc.CtlMiscThings
{
    public static class Sys
    {
        public static bool IsUserAdministrator()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
