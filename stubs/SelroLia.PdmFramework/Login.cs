// Stand-in for the maker's PDM framework (not served here), written from its callers in 004_PdmApi.
using System;

namespace SelroLia.PdmFramework.Login
{
    /// <summary>
    /// The PDM login point; the CAD side listens to its static events by name.
    /// </summary>
    public static class LoginGateway
    {
        /// <summary>
        /// Raised after a login.
        /// </summary>
        public static event EventHandler LoggedIn;

        /// <summary>
        /// Raised after the user has logged out.
        /// </summary>
        public static event EventHandler LoggedOut;

        public static void Login()
        {
            LoggedIn?.Invoke(null, EventArgs.Empty);
        }

        public static void Logout()
        {
            LoggedOut?.Invoke(null, EventArgs.Empty);
        }
    }
}
