/*
 * Carries the object-type filter for a copy-properties command and lets handlers set the
 * ApplyToDefaults flag.
 */
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia
{
	public class CopyPropertiesCommandEventArgs : DocumentEventArgs
	{
		ObjectType repType;
		bool repDefaults;

		internal CopyPropertiesCommandEventArgs(Document document, ObjectType objectType) : base(document)
		{
			repType = objectType;

			// ApplyToDefaults starts false and stays so until a handler sets it.
			repDefaults = false;
		}

		public bool ApplyToDefaults
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return repDefaults;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repDefaults = value;
			}
		}

		public ObjectType ObjectTypeFilter
		{
			get
			{
				return repType;
			}
		}
	}
}
