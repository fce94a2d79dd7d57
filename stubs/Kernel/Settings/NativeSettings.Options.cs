// Stand-in for the host CAD program's native kernel (absent here): the options the host keeps outside the settings
// groups (per document, per page) and the lists of choices it offers to the options dialogs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace SelroLia
{
	internal static unsafe partial class NativeSettings
	{
		static readonly Dictionary<string, Dictionary<string, object>> s_choices = new Dictionary<string, Dictionary<string, object>>();

		static T DocValue<T>(CTfw32Doc* document, string name)
		{
			object value;
			return Host.Doc(document).Values.TryGetValue(name, out value) && value is T ? (T)value : default(T);
		}

		internal static Configuration.SolverType GetMateRegenerationSolverType(CTfw32Doc* document) { return DocValue<Configuration.SolverType>(document, "MateRegenerationSolverType"); }

		internal static void SetMateRegenerationSolverType(CTfw32Doc* document, Configuration.SolverType type) { Host.Doc(document).Values["MateRegenerationSolverType"] = type; }

		internal static Configuration.CollisionDetectionMethod GetCollisionDetectionMethod(CTfw32Doc* document) { return DocValue<Configuration.CollisionDetectionMethod>(document, "CollisionDetectionMethod"); }

		internal static void SetCollisionDetectionMethod(CTfw32Doc* document, Configuration.CollisionDetectionMethod method) { Host.Doc(document).Values["CollisionDetectionMethod"] = method; }

		/// <summary>Zones are drawn on the pages of a document.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool CanUseZonesOnPage(void* page) { return Host.Obj(page) != null && Host.Obj(page).Type == ObjectType.Page; }

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool IsDOCsOrRussian()
		{
			return NativeMethods.IsDOCsAllowed(NativeMethods.GetDOCsLicense()) || CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru";
		}

		/// <summary>The RGK geometric kernel module is not part of the stand-in.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool IsRGKModuleSupported() { return false; }

		/// <summary>
		/// The choices the host offers for a combo box of the options dialogs: the fixing vectors of the document by name,
		/// otherwise the list kept under that name (none until the host is given one).
		/// </summary>
		internal static Dictionary<string, object> GetChoices(string list, CTfw32Doc* document)
		{
			Dictionary<string, object> result = new Dictionary<string, object>();
			if (list == "FixingVectors")
			{
				foreach (IntPtr vector in Host.Objects(document, ObjectType.FixingVector))
					result[Host.Obj((void*)vector).Name] = Host.Obj((void*)vector).Name;
				return result;
			}
			Dictionary<string, object> kept;
			if (s_choices.TryGetValue(list, out kept))
				foreach (KeyValuePair<string, object> pair in kept)
					result.Add(pair.Key, pair.Value);
			return result;
		}

		/// <summary>Drawing a symbol preview is the kernel's work: the stand-in gives no bitmap.</summary>
		internal static long CreateSpecSymbolPreview(Symbol* symbol, Font* font) { return 0; }

		/// <summary>Drawing a compound string is the kernel's work: the stand-in gives no bitmap.</summary>
		internal static long CreateCompoundStringImage(CTfw32Doc* document, string str, bool explode, Font* font) { return 0; }

		/// <summary>Line thicknesses derived from the main one are the kernel's work: the stand-in keeps the values given.</summary>
		internal static void UpdateLinesThickness(Lines* lines) { }
	}
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The licence server's answer for a custom licence: refused.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetCustomLicenseStatus(void* protection, uint license) { return false; }
}
