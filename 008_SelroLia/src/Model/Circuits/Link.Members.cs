/*
 * Gives links, multilines and their groups their constructors. Link and MultiLink pass their
 * designation, text, snap point and wire-connection members on to the shared static helpers in
 * LinkDesignations, so both classes behave the same there. A designation's place is passed in one
 * of three forms: a terminal point (its object handle and port), a fixing vector (its handle with
 * port -1) or the link itself (IntPtr.Zero with port 0). The Add overloads only append. The Set
 * overloads call the same helper with replace on, so designations of that type at that place are
 * removed first. Path marking does nothing here, and LinksTransformer only creates the native
 * links tree for its document.
 */
namespace SelroLia.Model.Circuits
{
	using Model2D;
	using SelroLia.Model.Structure;
	using System;
	using System.Collections.Generic;
	using Point = SelroLia.Model.Circuits.Graph.Point;
	using Graphics = SelroLia.Drawing.Graphics;

	public partial class Link
	{
		/// <summary>
		/// Both the handle and fAddToContainer go to the base constructor unchanged; nothing else
		/// is set up here.
		/// </summary>
		internal Link(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		internal Link(IntPtr Handle) : base(Handle)
		{
		}

		/// <summary>
		/// Добавляет обозначение линии связи в точку привязки (point = 0 — к самой линии); при replace заменяет
		/// обозначения того же типа в этой точке.
		/// </summary>
		private void add_designation(string expression, long point, bool replace, string delimiter, DesignationType type, string annotation)
		{
			// The long place becomes an IntPtr and the port is always 0, so with point 0 this
			// addresses the same link-level slot (IntPtr.Zero, port 0) that HasDesignation(type)
			// and RemoveDesignation(type) use. The offset is fixed at 0.0.
			LinkDesignations.Add(this, expression, new IntPtr(point), 0, 0.0, delimiter, type, annotation, replace);
		}

		/// <summary>
		/// Linked objects are the distinct wires of the read-only wire-connection infos.
		/// </summary>
		public override IEnumerable<ModelObject> GetAllLinkedObjects() { return LinkDesignations.LinkedObjects(this); }
		public override IEnumerable<LinkTerminalPoint> GetAllSnapPoints() { return LinkDesignations.SnapPoints(this); }
		/// <summary>
		/// A terminal point is matched by its object handle and its port; the FixingVector overload
		/// below matches the vector's handle with port -1.
		/// </summary>
		public override bool HasDesignation(LinkTerminalPoint point, DesignationType type) { return LinkDesignations.Has(this, point, type); }
		public override bool HasDesignation(FixingVector point, DesignationType type) { return LinkDesignations.Has(this, point, type); }
		/// <summary>
		/// Looks only at the link-level slot; HasDesignations below looks at every place.
		/// </summary>
		public override bool HasDesignation(DesignationType type) { return LinkDesignations.Has(this, IntPtr.Zero, 0, type); }
		public override bool HasDesignations(DesignationType type) { return LinkDesignations.HasAny(this, type); }
		/// <summary>
		/// Appends without removing anything, so repeated calls with the same expression at the
		/// same place leave duplicates.
		/// </summary>
		public override void AddDesignation(string expression, LinkTerminalPoint point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, false); }
		public override void AddDesignation(string expression, FixingVector point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, false); }
		/// <summary>
		/// The designation is found by expression alone, whatever its type or place, and only the
		/// first match gets the text.
		/// </summary>
		public override void SetDesignation(string expression, MultilineText text, string delimiter) { LinkDesignations.Set(this, expression, text, delimiter); }
		/// <summary>
		/// Same helper as AddDesignation but with replace on. For example, two signal names at a
		/// terminal followed by SetDesignation there with a third leaves only the third.
		/// </summary>
		public override void SetDesignation(string expression, LinkTerminalPoint point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, true); }
		public override void SetDesignation(string expression, FixingVector point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, true); }
		/// <summary>
		/// Goes through add_designation with place 0 and an empty annotation, so it replaces this
		/// type's designations in the link-level slot.
		/// </summary>
		public override void SetDesignation(string expression, string delimiter, DesignationType type) { add_designation(expression, 0L, true, delimiter, type, ""); }
		public override void RemoveDesignation(LinkTerminalPoint point, DesignationType type) { LinkDesignations.Remove(this, point, type); }
		public override void RemoveDesignation(FixingVector point, DesignationType type) { LinkDesignations.Remove(this, point, type); }
		/// <summary>
		/// Clears only the link-level slot; RemoveDesignations below removes the type from every
		/// place.
		/// </summary>
		public override void RemoveDesignation(DesignationType type) { LinkDesignations.Remove(this, IntPtr.Zero, 0, type); }
		public override void RemoveDesignations(DesignationType type) { LinkDesignations.RemoveAll(this, type); }
		/// <summary>
		/// Same as RemoveDesignations(DesignationType.Chain).
		/// </summary>
		public override void RemoveChainDesignations() { LinkDesignations.RemoveAll(this, DesignationType.Chain); }
		/// <summary>
		/// Sets the Shown flag on every designation of this type; nothing is removed.
		/// </summary>
		public override void ShowDesignations(DesignationType type, bool show) { LinkDesignations.Show(this, type, show); }
		/// <summary>
		/// Moves this type's designations from origin to destination and adds their bound multiline
		/// texts to replacedRefs when that set is not null.
		/// </summary>
		public override void RebaseDesignation(LinkTerminalPoint originPoint, LinkTerminalPoint destinationPoint, DesignationType type, HashSet<MultilineText> replacedRefs) { LinkDesignations.Rebase(this, originPoint, destinationPoint, type, replacedRefs); }
		public override void RebaseDesignation(FixingVector originPoint, FixingVector destinationPoint, DesignationType type, HashSet<MultilineText> replacedRefs) { LinkDesignations.Rebase(this, originPoint, destinationPoint, type, replacedRefs); }
		/// <summary>
		/// Rewrites every designation whose expression is oldExpression, whatever its type or
		/// place, and also overwrites its delimiter and annotation.
		/// </summary>
		public override void ReplaceDesignation(string oldExpression, string newExpression, string delimiter, string annotation) { LinkDesignations.Replace(this, oldExpression, newExpression, delimiter, annotation); }
		/// <summary>
		/// The expressions come back as a list taken at call time, in stored order.
		/// </summary>
		public override IEnumerable<string> GetDesignations(DesignationType type) { return LinkDesignations.Get(this, type); }
		/// <summary>
		/// The alignment goes to the native link as an int under this key; the vertical setter
		/// below uses its own key.
		/// </summary>
		public override void SetTextHorizontalAlignment(TextHorizontalAlignment alignment) { LinkDesignations.SetAlignment(this, "TextHorizontalAlignment", (int)alignment); }
		public override void SetTextVerticalAlignment(TextVerticalAlignment alignment) { LinkDesignations.SetAlignment(this, "TextVerticalAlignment", (int)alignment); }
		public override FontOptions GetFontOptions() { return LinkDesignations.GetFontOptions(this); }
		public override void SetFontOptions(FontOptions options) { LinkDesignations.SetFontOptions(this, options); }
		/// <summary>
		/// Only designations bound to a multiline text are returned; this overload also requires
		/// the fixing vector's handle with port -1.
		/// </summary>
		public override IEnumerable<Tuple<MultilineText, string>> GetTexts(bool edit, FixingVector point, DesignationType type) { return LinkDesignations.Texts(this, edit, point, type); }
		/// <summary>
		/// Filters by type only, across every place.
		/// </summary>
		public override IEnumerable<Tuple<MultilineText, string>> GetTexts(bool edit, DesignationType type) { return LinkDesignations.Texts(this, edit, d => d.Type == (int)type); }

		/// <summary>
		/// Возвращает связку и мультилинию, которым назначена эта линия связи.
		/// </summary>
		public override IEnumerable<LinkBase> GetGroups()
		{
			// The group comes first, then the multiline; each is added only when not null, so the
			// list holds zero, one or two entries.
			var groups = new List<LinkBase>();
			LinksGroup group = GetLinksGroup();
			if (group != null) groups.Add(group);
			MultiLink multiLink = GetMultiLink();
			if (multiLink != null) groups.Add(multiLink);
			return groups;
		}

		/// <summary>
		/// Подсветка пути строится при отрисовке; здесь путь не отмечается.
		/// </summary>
		public override void MarkPath(Graphics graphics, Point point1, Point point2) { }
		/// <summary>
		/// Like the overload above, nothing is drawn or marked.
		/// </summary>
		public override void MarkPath(Graphics graphics, FixingVector point1, FixingVector point2) { }
		/// <summary>
		/// The box is spanned by the two start nodes only; points between them on the path do not
		/// widen it.
		/// </summary>
		public override SelroLia.Drawing.Rectangle GetPathBoundRect(FixingVector point1, FixingVector point2) { return LinkDesignations.PathBoundRect(point1, point2); }
		/// <summary>
		/// Each call wraps the fixing vector in a new graph point.
		/// </summary>
		public override Point GetLinkPoint(FixingVector fixingPoint) { return new Point(fixingPoint); }
		/// <summary>
		/// The native record is added through the link's set handle.
		/// </summary>
		public override WireConnectionInfo AddWireConnectionInfo(Element wire, ModelObject start, ModelObject end) { return LinkDesignations.AddWire(this, wire, start, end); }
		/// <summary>
		/// With edit true the infos are looked up for editing; otherwise they are read only.
		/// </summary>
		public override IEnumerable<WireConnectionInfo> GetAllWireConnectionInfos(bool edit) { return LinkDesignations.AllWires(this, edit); }
		/// <summary>
		/// Null when none of the link's connection infos has this wire.
		/// </summary>
		public override WireConnectionInfo GetWireConnectionInfo(Element wire, bool edit) { return LinkDesignations.FindWire(this, wire, edit); }
	}

	public partial class LinksGroup
	{
		/// <summary>
		/// The group constructors only hand the native handle to their base.
		/// </summary>
		internal LinksGroup(IntPtr Handle) : base(Handle)
		{
		}
	}

	public partial class Bus
	{
		internal Bus(IntPtr Handle) : base(Handle)
		{
		}
	}

	public partial class MultiLink
	{
		/// <summary>
		/// Same pair of constructors as Link.
		/// </summary>
		internal MultiLink(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}

		internal MultiLink(IntPtr Handle) : base(Handle)
		{
		}

		public override IEnumerable<ModelObject> GetAllLinkedObjects() { return LinkDesignations.LinkedObjects(this); }
		public override IEnumerable<LinkTerminalPoint> GetAllSnapPoints() { return LinkDesignations.SnapPoints(this); }
		/// <summary>
		/// Removes the break at the fixing vector in the native multiline obtained with
		/// GetNative(true) and returns what the native call reports. GC.KeepAlive keeps this
		/// wrapper reachable until the call has returned.
		/// </summary>
		public override unsafe bool Remove(FixingVector point) { bool removed = CircuitNatives.m_remove_break(GetNative(true), point.repSet); GC.KeepAlive(this); return removed; }
		public override bool HasDesignation(LinkTerminalPoint point, DesignationType type) { return LinkDesignations.Has(this, point, type); }
		public override bool HasDesignation(FixingVector point, DesignationType type) { return LinkDesignations.Has(this, point, type); }
		/// <summary>
		/// Link-level slot (IntPtr.Zero, port 0), as in Link.
		/// </summary>
		public override bool HasDesignation(DesignationType type) { return LinkDesignations.Has(this, IntPtr.Zero, 0, type); }
		public override bool HasDesignations(DesignationType type) { return LinkDesignations.HasAny(this, type); }
		public override void AddDesignation(string expression, LinkTerminalPoint point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, false); }
		public override void AddDesignation(string expression, FixingVector point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, false); }
		/// <summary>
		/// Unlike Link, MultiLink also has link-level Add overloads. They append at IntPtr.Zero
		/// with port 0 and offset 0.0; this one keeps the given annotation.
		/// </summary>
		public override void AddDesignation(string expression, string delimiter, DesignationType type, string annotation) { LinkDesignations.Add(this, expression, IntPtr.Zero, 0, 0.0, delimiter, type, annotation, false); }
		/// <summary>
		/// Same as above, but with an empty annotation.
		/// </summary>
		public override void AddDesignation(string expression, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, IntPtr.Zero, 0, 0.0, delimiter, type, "", false); }
		public override void SetDesignation(string expression, MultilineText text, string delimiter) { LinkDesignations.Set(this, expression, text, delimiter); }
		public override void SetDesignation(string expression, LinkTerminalPoint point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, true); }
		public override void SetDesignation(string expression, FixingVector point, double offset, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, point, offset, delimiter, type, true); }
		/// <summary>
		/// Link routes this call through add_designation; here the helper is called directly with
		/// the same values: IntPtr.Zero, port 0, offset 0.0, an empty annotation and replace on.
		/// </summary>
		public override void SetDesignation(string expression, string delimiter, DesignationType type) { LinkDesignations.Add(this, expression, IntPtr.Zero, 0, 0.0, delimiter, type, "", true); }
		public override void RemoveDesignation(LinkTerminalPoint point, DesignationType type) { LinkDesignations.Remove(this, point, type); }
		public override void RemoveDesignation(FixingVector point, DesignationType type) { LinkDesignations.Remove(this, point, type); }
		public override void RemoveDesignation(DesignationType type) { LinkDesignations.Remove(this, IntPtr.Zero, 0, type); }
		public override void RemoveDesignations(DesignationType type) { LinkDesignations.RemoveAll(this, type); }
		public override void RemoveChainDesignations() { LinkDesignations.RemoveAll(this, DesignationType.Chain); }
		public override void ShowDesignations(DesignationType type, bool show) { LinkDesignations.Show(this, type, show); }
		public override void RebaseDesignation(LinkTerminalPoint originPoint, LinkTerminalPoint destinationPoint, DesignationType type, HashSet<MultilineText> replacedRefs) { LinkDesignations.Rebase(this, originPoint, destinationPoint, type, replacedRefs); }
		public override void RebaseDesignation(FixingVector originPoint, FixingVector destinationPoint, DesignationType type, HashSet<MultilineText> replacedRefs) { LinkDesignations.Rebase(this, originPoint, destinationPoint, type, replacedRefs); }
		public override void ReplaceDesignation(string oldExpression, string newExpression, string delimiter, string annotation) { LinkDesignations.Replace(this, oldExpression, newExpression, delimiter, annotation); }
		/// <summary>
		/// Passes an empty annotation, which overwrites any annotation the matched designations
		/// had.
		/// </summary>
		public override void ReplaceDesignation(string oldExpression, string newExpression, string delimiter) { LinkDesignations.Replace(this, oldExpression, newExpression, delimiter, ""); }
		public override IEnumerable<string> GetDesignations(DesignationType type) { return LinkDesignations.Get(this, type); }
		public override void SetTextHorizontalAlignment(TextHorizontalAlignment alignment) { LinkDesignations.SetAlignment(this, "TextHorizontalAlignment", (int)alignment); }
		public override void SetTextVerticalAlignment(TextVerticalAlignment alignment) { LinkDesignations.SetAlignment(this, "TextVerticalAlignment", (int)alignment); }
		/// <summary>
		/// Reads and writes the native text offset: the getter returns its value and variable index
		/// with the link's parameter tree, and the setter writes only the value and the variable
		/// index.
		/// </summary>
		public override Parameter TextOffset { get { return LinkDesignations.GetTextOffset(this); } set { LinkDesignations.SetTextOffset(this, value); } }
		public override FontOptions GetFontOptions() { return LinkDesignations.GetFontOptions(this); }
		public override void SetFontOptions(FontOptions options) { LinkDesignations.SetFontOptions(this, options); }
		public override IEnumerable<Tuple<MultilineText, string>> GetTexts(bool edit, FixingVector point, DesignationType type) { return LinkDesignations.Texts(this, edit, point, type); }
		public override IEnumerable<Tuple<MultilineText, string>> GetTexts(bool edit, DesignationType type) { return LinkDesignations.Texts(this, edit, d => d.Type == (int)type); }

		/// <summary>
		/// Мультилиния не назначается связкам.
		/// </summary>
		public override IEnumerable<LinkBase> GetGroups() { return new List<LinkBase>(); }
		/// <summary>
		/// Each call wraps the fixing vector in a new graph point.
		/// </summary>
		public override Point GetLinkPoint(FixingVector fixingPoint) { return new Point(fixingPoint); }
		public override WireConnectionInfo AddWireConnectionInfo(Element wire, ModelObject start, ModelObject end) { return LinkDesignations.AddWire(this, wire, start, end); }
		public override IEnumerable<WireConnectionInfo> GetAllWireConnectionInfos(bool edit) { return LinkDesignations.AllWires(this, edit); }
		public override WireConnectionInfo GetWireConnectionInfo(Element wire, bool edit) { return LinkDesignations.FindWire(this, wire, edit); }
	}

	public partial class MultiLinksGroup
	{
		internal MultiLinksGroup(IntPtr Handle) : base(Handle)
		{
		}
	}

	public partial class LinksTransformer
	{
		/// <summary>
		/// Builds the host's change tree for the document's links.
		/// </summary>
		private unsafe CTFModelTree* Init()
		{
			// _doc must be set before this runs, because its native document is read here.
			return CircuitNatives.m_new_links_tree(_doc.GetDocument());
		}
	}
}
