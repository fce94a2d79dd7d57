using System.Runtime.InteropServices;

namespace SelroLia
{
    public sealed partial class Application
    {
        /// <summary>
        /// The licence server's answer for a custom licence module.
        /// </summary>
        /// <param name="license">Number of the licence module.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool GetCustomLicenseStatus(uint license)
        {
            return NativeMethods.GetCustomLicenseStatus(NativeMethods.GetProtection(), license);
        }
    }
}
