namespace SelroLia
{
    public sealed partial class Application
    {
        /// <summary>
        /// Asks the licence server to take up a custom licence module; GetCustomLicenseStatus tells
        /// whether it was granted.
        /// </summary>
        /// <param name="license">Number of the licence module.</param>
        public static unsafe void InitializeCustomLicense(uint license)
        {
            NativeMethods.InitializeCustomLicense(NativeMethods.GetProtection(), license);
        }
    }
}
