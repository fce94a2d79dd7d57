using System;
using System.IO;

namespace SelroLia.Model.Model2D
{
	public unsafe partial class Fragment
	{
		/// <summary>
		/// Inserts a fragment of the file the link names into the document that holds the link.
		/// </summary>
		/// <exception cref="FileNotFoundException">The linked file cannot be opened.</exception>
		public Fragment( FileLink link ) : base( IntPtr.Zero, false )
		{
			repHandle = (IntPtr)CreateInstance( link );
			Container.Manager.AddObject( this );
		}

		internal unsafe new FRAGMENT* repSet
		{
			get
			{
				return (FRAGMENT*)this.HandleForSet.ToPointer();
			}
		}

		/// <summary>
		/// The link to the fragment's file.
		/// </summary>
		public FileLink FileLink
		{
			get
			{
				return Container.Manager.GetFileLink( (IntPtr)repGet->GetFileLink() );
			}
		}

		/// <summary>
		/// Opens a document corresponding to fragment.
		/// </summary>
		public Document OpenPart( OpenPartOptions options )
		{
			CTfw32Doc* doc = NativeMethods.OpenFileLinkDocument( repGet->GetFileLink(), false, !options.DontShowDocument );
			if( doc == null )
				throw new FileNotFoundException();
			Document result = Container.Manager.GetDocument( doc );
			GC.KeepAlive( this );
			return result;
		}
	}
}
