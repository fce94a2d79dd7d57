/*
 * Exporter whose Export simply delegates to the base ExportFile. Its only extra state is the
 * OpenExportRootFile flag, which is false by default.
 */
using SelroLia.CAD;

namespace SelroLia.Model
{
	public sealed class ExportPdmWorkSession : ExportTo
	{
        bool m_open = false;
        /// <summary>
        /// Открыть ли выгруженный документ в окне программы
        /// </summary>
        public bool OpenExportRootFile { get { return m_open; } set { m_open = value; } }
        /// <summary>
        /// MarshalAs U1 marshals the result as a one-byte boolean.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }
		public ExportPdmWorkSession(Document document)
			: base(document)
		{
        }
    }
}
