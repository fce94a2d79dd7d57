/*
 * Base for settings parameters that wrap a native parameter pointer. The pointer is handed out
 * only after the owning SettingsGroup still yields native settings. Every access goes through
 * GetOptionsWithException, which throws ObjectDisposedException when the group returns null.
 * GC.KeepAlive then holds this wrapper until the native work is done.
 */
using System;
using SelroLia.Model;

namespace SelroLia.Configuration
{
	public class BaseParameter
	{
		private SettingsGroup m_options;
		private unsafe NativeSettings.BaseParameter *m_parameter;

		internal unsafe BaseParameter(SettingsGroup options, IntPtr pParameter)
		{
			m_options = options;
			m_parameter = (NativeSettings.BaseParameter*)pParameter.ToPointer();
		}

		/// <summary>
		/// forSet is passed on to the group, so callers ask for the settings either for reading or
		/// for writing.
		/// </summary>
		internal unsafe NativeSettings.SettingsGroup *GetOptionsWithException(bool forSet)
		{
			NativeSettings.SettingsGroup* ptr = m_options.GetNativeSettings(forSet);
			if(ptr == null)
				throw new ObjectDisposedException("Object is disposed");

			GC.KeepAlive(this);

			return ptr;
		}

		internal unsafe NativeSettings.BaseParameter *GetParameter(bool forSet)
		{
			// This call is made only for its disposal check. The group pointer it returns is
			// discarded, and the stored parameter pointer comes back unchanged.
			GetOptionsWithException(forSet);
			return m_parameter;
		}

		internal unsafe Document Document
		{
			get
			{
				GetOptionsWithException(false);
				Document result = m_options.Context.Document;
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe ModelObject ModelObject
		{
			get
			{
				GetOptionsWithException(false);
				ModelObject result = m_options.Context.Object;
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe bool Equals(object obj)
		{
			if(Object.ReferenceEquals(this, obj))
				return true;

			BaseParameter param = obj as BaseParameter;
			if(Object.ReferenceEquals(param, null))
			{
				GC.KeepAlive(this);
				return false;
			}

			// Equality compares the native settings groups of both parameters, not their parameter
			// pointers. Either call throws if its group is already disposed.
			NativeSettings.SettingsGroup* ptr1 = GetOptionsWithException(false);
			NativeSettings.SettingsGroup* ptr2 = param.GetOptionsWithException(false);

			bool result = NativeSettings.EqualsOptions((NativeSettings.SettingsGroup_wrap*)ptr1, (NativeSettings.SettingsGroup_wrap*)ptr2);
			GC.KeepAlive(this);

			return result;
		}
	}
}
