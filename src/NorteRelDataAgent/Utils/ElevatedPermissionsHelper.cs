/*
 * Tells whether the current Windows identity is in the built-in Administrators role; Program stops
 * when it is not.
 */
using System.Security.Principal;

namespace ClientSendDataAgent
{
    public class ElevatedPermissionsHelper
    {
        internal static bool IsAdmin
        {
            get
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).
                  IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
