/*
 * Exposes a file-link parameter as a FileLink. It chooses between two native accessor pairs
 * depending on whether the parameter's context has a ModelObject.
 */
using System;
using SelroLia.Model;

namespace SelroLia.Configuration
{
	public class FileLinkParameter : BaseParameter
	{
		internal FileLinkParameter(SettingsGroup options, IntPtr pParameter)
			: base(options, pParameter)
		{}

		private FileLink _tempFileLink = null;

		internal unsafe NativeSettings.FileLinkParameter *GetFileLinkParameter()
		{
			return (NativeSettings.FileLinkParameter*)GetParameter(false);
		}

		public unsafe FileLink Link
		{
			get
			{
				// With a ModelObject, that object's accessor is tried first. If it yields null, or
				// there is no ModelObject, the second accessor is tried. Null comes back only when
				// both are empty.
				NativeSettings.FileLinkParameter* ptr = (NativeSettings.FileLinkParameter*)GetParameter(false);

				if(ModelObject != null && NativeSettings.GetFileLinkParamValue(ptr, ModelObject.repGet) != null)
				{
					IntPtr refPtr = new IntPtr(NativeSettings.GetFileLinkParamValue(ptr, ModelObject.repGet));
					FileLink res = new FileLink(refPtr, false);
					GC.KeepAlive(this);
					return res;
				}

				if(NativeSettings.GetFileLinkParamValue2(ptr) != null)
				{
					IntPtr refPtr = new IntPtr(NativeSettings.GetFileLinkParamValue2(ptr));
					FileLink res = new FileLink(refPtr, false);
					GC.KeepAlive(this);
					return res;
				}

				GC.KeepAlive(this);
				return null;
			}
			set
			{
				if(value == null)
					throw new NullReferenceException("Null links not supported");

				NativeSettings.FileLinkParameter* ptr = (NativeSettings.FileLinkParameter*)GetParameter(false);

				// Writes mirror the reads: the ModelObject setter when one exists, otherwise the
				// second setter.
				if(ModelObject != null)
					NativeSettings.SetFileLinkParamValue(ptr, ModelObject.repSet, value.Ref);
				else
					NativeSettings.SetFileLinkParamValue2(ptr, value.Ref);

				GC.KeepAlive(this);
			}
		}
	}
}
