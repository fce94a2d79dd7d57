/*
 * SVG exporter that reports TFDEF_SVG as its format and holds the page, the text conversion mode
 * and the resolution for the export. It delegates the actual write to the base ExportFile.
 */
using SelroLia.CAD;

namespace SelroLia.Model
{
	public class ExportToSVG : ExportTo
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Export(string fileName) { return ExportFile(fileName); }

	    public enum TextConversionType
	    {
	        Texts,  // текст в качестве текста
            Fills   // текст в виде весторного рисунка 
	    }

        /// <summary>
        /// Null by default; nothing here picks a page when none is set.
        /// </summary>
        private Page m_page = null;

		public Page Page
		{
            get { return m_page; }
            set { m_page = value; }
		}

        TextConversionType m_textConversion = TextConversionType.Texts;
        /// <summary>
        /// установить тип сохранения текста
        /// </summary>
        public TextConversionType TextConversion
        {
            get { return m_textConversion; }
            set { m_textConversion = value; }
        }

        /// <summary>
        /// установить Dot Per Inch. 
        /// </summary>
	    private int m_DPI = 200;
        /// <summary>
        /// Defaults to 200; the setter stores any value as is, including zero or negatives.
        /// </summary>
        public int DPI { get { return m_DPI; } set { m_DPI = value; } }

		public ExportToSVG(Document document)
			: base(document)
		{
        }

        internal override CTfw32DocExportFormat GetExportFormat()
        {
            return CTfw32DocExportFormat.TFDEF_SVG;
        }
	}

}
