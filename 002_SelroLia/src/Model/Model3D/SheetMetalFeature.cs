/*
 * Wraps a native sheet metal feature built from a profile and exposes that profile as the Contour
 * property.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	public class SheetMetalFeature : Operation
	{
		public unsafe Profile Contour
		{
			get
			{
				IntPtr handle = (IntPtr)(void*)SheetFeatureGet->GetProfile();
				// The as cast returns null when the handle wraps something other than a Profile.
				return ModelObject.FromHandle(handle) as Profile;
			}
			set
			{
				void* hProf = (void*)value.HandleForGet;
				SheetFeature* sheetFeatureSet = SheetFeatureSet;
				sheetFeatureSet->SetProfile((Profile2Dto3D*)hProf);
				// The enum value is reset to 0 right after the new profile is stored, on every
				// assignment of Contour.
				SheetFeatureSet->SetEnumValue(0);
			}
		}

		public override ObjectType GroupType => ObjectType.SheetMetalFeature;

		private unsafe SheetFeature* SheetFeatureGet
		{
			get
			{
				SheetFeature* ptr = (SheetFeature*)(void*)HandleForGet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		private unsafe SheetFeature* SheetFeatureSet
		{
			get
			{
				SheetFeature* ptr = (SheetFeature*)(void*)HandleForSet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		internal SheetMetalFeature(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}
	}
}
