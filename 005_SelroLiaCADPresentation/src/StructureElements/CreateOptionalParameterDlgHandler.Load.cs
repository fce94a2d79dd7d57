using System;
using System.IO;
using System.Xml;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public partial class CreateOptionalParameterDlgHandler
	{
		/// <summary>
		/// Reads an object written by SaveToString; null when the text holds none (empty text
		/// included).
		/// </summary>
		private static T LoadFromString<T>(string str) where T : TFTypesEditor.Types.BaseObject
		{
			try
			{
				using (XmlReader r = XmlReader.Create(new StringReader(str)))
				{
					return TFTypesEditor.Types.BaseObject.DeserializeXml<T>(r);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
