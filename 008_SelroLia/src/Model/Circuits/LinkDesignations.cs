/*
 * Holds the designation, text, wire and snap-point logic that Link and MultiLink share, working on
 * records the native link returns. Designations come as a list from m_get_designations. Read gets
 * it through HandleForGet for queries, and Write gets it through HandleForSet for edits, which
 * change that list in place. Each record is placed by a handle and a port, and DesignationType is
 * compared as an int. Font, alignment and text-offset calls, wire infos and terminals each go to
 * their own native function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroLia.Model.Model2D;
using SelroLia.Model.Structure;
using static CircuitNatives;

namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// The members <see cref="Link"/> and <see cref="MultiLink"/> share: designations, text settings, wire connections
	/// and snap points, all kept by the native link.
	/// </summary>
	internal static unsafe class LinkDesignations
	{
		/// <summary>
		/// Where a designation sits: the object and port of a snap point, a fixing vector (port -1), or the link
		/// itself (zero).
		/// </summary>
		static IntPtr At(LinkTerminalPoint point) { return point.GetObject().HandleForGet; }

		/// <summary>
		/// Callers pair this handle with port -1, which is what tells a fixing-vector place apart
		/// from a terminal.
		/// </summary>
		static IntPtr At(FixingVector point) { return point.HandleForGet; }

		/// <summary>
		/// Every query that changes nothing reads through this.
		/// </summary>
		static List<LinkDesignation> Read(LinkBase link) { return m_get_designations((void*)link.HandleForGet); }

		/// <summary>
		/// Every edit goes through this; Texts also uses it when edit is true.
		/// </summary>
		static List<LinkDesignation> Write(LinkBase link) { return m_get_designations((void*)link.HandleForSet); }

		static IEnumerable<LinkDesignation> Find(List<LinkDesignation> list, IntPtr point, int port, DesignationType type)
		{
			// A lazy filter that runs each time it is enumerated. A record matches only when
			// handle, port and type all agree.
			return list.Where(d => d.Point == point && d.Port == port && d.Type == (int)type);
		}

		internal static bool Has(LinkBase link, IntPtr point, int port, DesignationType type)
		{
			// Any stops at the first match.
			return Find(Read(link), point, port, type).Any();
		}

		internal static bool Has(LinkBase link, LinkTerminalPoint point, DesignationType type) { return Has(link, At(point), point.GetPort(), type); }

		internal static bool Has(LinkBase link, FixingVector point, DesignationType type) { return Has(link, At(point), -1, type); }

		internal static bool HasAny(LinkBase link, DesignationType type) { return Read(link).Any(d => d.Type == (int)type); }

		/// <summary>
		/// Adds a designation; with replace the designations of that type at that place are dropped first.
		/// </summary>
		internal static void Add(LinkBase link, string expression, IntPtr point, int port, double offset, string delimiter, DesignationType type, string annotation, bool replace)
		{
			// With replace, the records at that place and of that type are cleared before the
			// append, so one remains. For example, two chain names at port 2 of a terminal become
			// one.
			List<LinkDesignation> list = Write(link);
			if (replace)
				list.RemoveAll(d => d.Point == point && d.Port == port && d.Type == (int)type);
			list.Add(new LinkDesignation { Expression = expression, Point = point, Port = port, Offset = offset, Delimiter = delimiter, Type = (int)type, Annotation = annotation });
		}

		internal static void Add(LinkBase link, string expression, LinkTerminalPoint point, double offset, string delimiter, DesignationType type, bool replace)
		{
			Add(link, expression, At(point), point.GetPort(), offset, delimiter, type, "", replace);
		}

		internal static void Add(LinkBase link, string expression, FixingVector point, double offset, string delimiter, DesignationType type, bool replace)
		{
			Add(link, expression, At(point), -1, offset, delimiter, type, "", replace);
		}

		/// <summary>
		/// Binds the multiline text to the designation with that expression, adding a signal designation of the link
		/// when there is none.
		/// </summary>
		internal static void Set(LinkBase link, string expression, MultilineText text, string delimiter)
		{
			List<LinkDesignation> list = Write(link);
			// Only the first record with this expression gets the text, whatever its type or
			// place.
			LinkDesignation designation = list.FirstOrDefault(d => d.Expression == expression);
			if (designation == null)
				list.Add(designation = new LinkDesignation { Expression = expression, Point = IntPtr.Zero, Annotation = "" });
			designation.Delimiter = delimiter;
			designation.Text = text.HandleForGet;
		}

		internal static void Remove(LinkBase link, IntPtr point, int port, DesignationType type)
		{
			Write(link).RemoveAll(d => d.Point == point && d.Port == port && d.Type == (int)type);
		}

		internal static void Remove(LinkBase link, LinkTerminalPoint point, DesignationType type) { Remove(link, At(point), point.GetPort(), type); }

		internal static void Remove(LinkBase link, FixingVector point, DesignationType type) { Remove(link, At(point), -1, type); }

		internal static void RemoveAll(LinkBase link, DesignationType type) { Write(link).RemoveAll(d => d.Type == (int)type); }

		internal static void Show(LinkBase link, DesignationType type, bool show)
		{
			foreach (LinkDesignation designation in Write(link).Where(d => d.Type == (int)type))
				designation.Shown = show;
		}

		/// <summary>
		/// Moves the designations of that type to another place and collects their multiline texts.
		/// </summary>
		internal static void Rebase(LinkBase link, IntPtr origin, int originPort, IntPtr destination, int destinationPort, DesignationType type, HashSet<MultilineText> replacedRefs)
		{
			// ToList fixes the set of matches before their Point and Port are changed.
			foreach (LinkDesignation designation in Find(Write(link), origin, originPort, type).ToList())
			{
				designation.Point = destination;
				designation.Port = destinationPort;
				// Records without a bound text are moved but add nothing to the set; a null
				// replacedRefs skips collecting.
				if (designation.Text != IntPtr.Zero && replacedRefs != null)
					replacedRefs.Add((MultilineText)ModelObject.FromHandle(designation.Text));
			}
		}

		internal static void Rebase(LinkBase link, LinkTerminalPoint origin, LinkTerminalPoint destination, DesignationType type, HashSet<MultilineText> replacedRefs)
		{
			Rebase(link, At(origin), origin.GetPort(), At(destination), destination.GetPort(), type, replacedRefs);
		}

		internal static void Rebase(LinkBase link, FixingVector origin, FixingVector destination, DesignationType type, HashSet<MultilineText> replacedRefs)
		{
			Rebase(link, At(origin), -1, At(destination), -1, type, replacedRefs);
		}

		internal static void Replace(LinkBase link, string oldExpression, string newExpression, string delimiter, string annotation)
		{
			// Matches on expression only, across all types and places.
			foreach (LinkDesignation designation in Write(link).Where(d => d.Expression == oldExpression))
			{
				designation.Expression = newExpression;
				designation.Delimiter = delimiter;
				designation.Annotation = annotation;
			}
		}

		internal static IEnumerable<string> Get(LinkBase link, DesignationType type)
		{
			// ToList takes a snapshot, so the result does not follow later edits.
			return Read(link).Where(d => d.Type == (int)type).Select(d => d.Expression).ToList();
		}

		internal static IEnumerable<Tuple<MultilineText, string>> Texts(LinkBase link, bool edit, Func<LinkDesignation, bool> filter)
		{
			// edit picks the list: Write when true, Read when false. Records with no text are
			// dropped before the filter runs.
			return (edit ? Write(link) : Read(link)).Where(d => d.Text != IntPtr.Zero && filter(d))
				.Select(d => Tuple.Create((MultilineText)ModelObject.FromHandle(d.Text), d.Expression)).ToList();
		}

		internal static IEnumerable<Tuple<MultilineText, string>> Texts(LinkBase link, bool edit, FixingVector point, DesignationType type)
		{
			IntPtr at = At(point);
			// Port -1 limits this to fixing-vector places.
			return Texts(link, edit, d => d.Point == at && d.Port == -1 && d.Type == (int)type);
		}

		internal static void SetAlignment(LinkBase link, string key, int alignment) { m_set_text_alignment((void*)link.HandleForSet, key, alignment); }

		internal static FontOptions GetFontOptions(LinkBase link) { return m_get_font_options((void*)link.HandleForGet); }

		internal static void SetFontOptions(LinkBase link, FontOptions options) { m_set_font_options((void*)link.HandleForSet, options); }

		internal static Parameter GetTextOffset(LinkBase link)
		{
			void* native = (void*)link.HandleForGet;
			// The same native block is read as a real parameter for the value and as a parameter
			// with a variable for the index.
			ReservedBlockB* offset = m_get_text_offset(native);
			// The parameter tree comes from the link object, not from the offset block.
			return new Parameter(parameter_tree_get(native), parameter_get_value((tfaux.RealParameter*)offset), parameter_get_variable_index((ParameterWithVariable*)offset));
		}

		internal static void SetTextOffset(LinkBase link, Parameter value)
		{
			ReservedBlockB* offset = m_get_text_offset((void*)link.HandleForSet);
			// Only the value and the variable index are written back.
			parameter_set_value((tfaux.RealParameter*)offset, value.Value);
			parameter_set_variable_index((ParameterWithVariable*)offset, value.VarIndex);
		}

		/// <summary>
		/// Bounding box of the path between two fixing vectors, spanned by their start nodes.
		/// </summary>
		internal static SelroLia.Drawing.Rectangle PathBoundRect(FixingVector point1, FixingVector point2)
		{
			double x1 = point1.StartNode.X.Value, y1 = point1.StartNode.Y.Value;
			double x2 = point2.StartNode.X.Value, y2 = point2.StartNode.Y.Value;
			// Top takes the larger y and Bottom the smaller. For example, start nodes (10, 2) and
			// (4, 7) give Left 4, Right 10, Top 7 and Bottom 2.
			return new SelroLia.Drawing.Rectangle { Left = Math.Min(x1, x2), Right = Math.Max(x1, x2), Top = Math.Max(y1, y2), Bottom = Math.Min(y1, y2) };
		}

		internal static WireConnectionInfo AddWire(LinkBase link, Element wire, ModelObject start, ModelObject end)
		{
			// The wire and its two end objects are passed by their get handles; the link is passed
			// by its set handle.
			Circuit.WireConnectionInfo* info = wireConnectionInfo_add((void*)link.HandleForSet,
				(CTFObject*)(void*)wire.HandleForGet, (CTFObject*)(void*)start.HandleForGet, (CTFObject*)(void*)end.HandleForGet);
			return new WireConnectionInfo(link, wireConnectionInfo_get_data(info));
		}

		internal static IEnumerable<WireConnectionInfo> AllWires(LinkBase link, bool edit)
		{
			var result = new List<WireConnectionInfo>();
			// result.Count serves as the next index. With three infos, indexes 0, 1 and 2 return
			// them and index 3 returns null, which ends the loop.
			for (WireConnectionInfo info; (info = link.GetWireConnectionInfo(result.Count, edit)) != null; )
				result.Add(info);
			return result;
		}

		internal static WireConnectionInfo FindWire(LinkBase link, Element wire, bool edit)
		{
			// Returns null when no info has this wire.
			return link.GetAllWireConnectionInfos(edit).FirstOrDefault(info => info.Wire == wire);
		}

		internal static IEnumerable<ModelObject> LinkedObjects(LinkBase link)
		{
			// Uses the read-only infos; Distinct drops a wire that appears in several infos, and
			// each wire is returned as a ModelObject.
			return link.GetAllWireConnectionInfos(false).Select(info => (ModelObject)info.Wire).Distinct().ToList();
		}

		internal static IEnumerable<LinkTerminalPoint> SnapPoints(LinkBase link)
		{
			// Each terminal pair gives an object handle (Key), which is turned into its model
			// object, and a port (Value).
			return m_get_terminals((void*)link.HandleForGet)
				.Select(t => new LinkTerminalPoint(ModelObject.FromHandle(t.Key), t.Value)).ToList();
		}
	}
}
