using System;
using SelroLia.Configuration;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// View model of the dialog for a native display-options block that the host hands over by
    /// pointer; the block is edited in place, and Apply has nothing more to write.
    /// </summary>
    public class AbstractPropertiesVM : BasePropertiesVM
    {
        private Settings m_options;

        public AbstractPropertiesVM(IntPtr hBaseOptions)
        {
            m_options = new Settings(hBaseOptions, false);
            BuildTree(nameof(Settings), m_options);
        }

        public override void Apply()
        {
        }

        public override void Dispose()
        {
            m_options.Dispose();
        }
    }
}
