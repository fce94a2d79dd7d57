/*
 * Runs a method, identified by a GUID string, on the model element behind a native handle. If the
 * instance handle doesn't resolve to an Element, the method runs on the element type instead. Any
 * failure, including an unparsable GUID, is shown in a message box unless quiet is set.
 */
using System;

using SelroLia.Model;
using SelroLia.Model.Structure;

namespace SelroLia.CAD.Presentation.StructureElements
{
	public class RunMethodHandler
	{
		public void Handle(IntPtr hType, IntPtr hInstance, string methodIDString, bool quiet)
		{
			try
			{
				ElementType typ = Model.ModelObject.FromHandle( hType ) as ElementType;
				Element elem = Model.ModelObject.FromHandle( hInstance ) as Element;
				Guid methodID = Guid.Parse( methodIDString );
				if (elem != null)
					elem.RunMethod( methodID, Array.Empty<object>() );
				else
					typ.RunMethod( methodID, Array.Empty<object>() );
			}
			catch (Exception e)
			{
				if (!quiet)
					System.Windows.MessageBox.Show(
						String.Format( Properties.Resources.SE_ErrorWhileRunningMethod, e.Message ?? "", e.StackTrace ?? "" ),
						Properties.Resources.SE_ErrorTitle,
						System.Windows.MessageBoxButton.OK,
						System.Windows.MessageBoxImage.Hand );
			}
		}

	}
}
