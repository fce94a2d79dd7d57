/*
 * Wraps a native BackgroundTasks options block as a managed settings group. The static constructor
 * registers the class attributes with AttributePropertyManager once per type. The instance
 * constructor runs Init over the native pointer. Assign copies native values from another instance
 * and then resyncs the managed state, and AssignBaseOptions is the type-checked route into Assign.
 */
namespace SelroLia.Configuration
{
	using System;
    using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
    using System.Windows.Forms.Design;
	
	using SelroLia.Configuration.Attributes;
	using SelroLia.CAD.Strings;
	using SelroLia.Configuration;

	
	public partial class BackgroundTasks :
		global::SelroLia.Configuration.SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.BackgroundTasks* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.BackgroundTasks>(writable);
		}


		internal static SortedSet<string> s_createMap;
        static BackgroundTasks()
        {
            List<Attribute> attributes;
            var ownerType = typeof(SelroLia.Configuration.BackgroundTasks);

            s_createMap = new SortedSet<string>();

            attributes = new List<Attribute>();
			
			List<Attribute> classAttributes = new List<Attribute>();
			
			AttributePropertyManager.AddClassAttributes(ownerType, classAttributes.ToArray());
		}

		public BackgroundTasks(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			var success = false;
			// If Init throws, the caller never receives the instance and cannot dispose it, so
			// Dispose(true) runs here before the exception propagates.
			try
			{
				Init();
				success = true;
			}
			finally
			{
				if (!success)
					Dispose(true);
			}
		}

        public unsafe void Assign(SelroLia.Configuration.BackgroundTasks source)
        {
            var sourceptr = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourceptr);
            ApplyToObjectParams();
            // Context is read before RefillCollections and written back after it, so the value it
            // held before the refill survives the refill.
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source is { })
            {
                var displayType = GetType();
                var sourceType = source.GetType();
                // The runtime types must match exactly, so a null source, a subclass or any other
                // settings group is ignored.
                if (sourceType == displayType)
                    Assign((SelroLia.Configuration.BackgroundTasks)source);
            }
        }

	}
}
