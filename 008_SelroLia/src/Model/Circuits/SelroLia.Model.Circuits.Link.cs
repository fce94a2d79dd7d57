using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SelroLia.Model.Circuits.Graph;
using SelroLia.Drawing;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Model.Structure;
using Point = SelroLia.Model.Circuits.Graph.Point;
using Graphics = SelroLia.Drawing.Graphics;

namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// Provides base implementation for all interconnecting objects in circuit (<see cref="CircuitLink"/>, <see cref="ScalableLink"/>, <see cref="ComplexInterconnectingSymbol"/>).
	/// </summary>
    public abstract class LinkBase : Model2D.Object2D
    {
		/// <summary>
		/// Returns connected wires.
		/// </summary>
		/// <returns>An enumerable containing objects of type Element (wires).</returns>
		public abstract IEnumerable<ModelObject> GetAllLinkedObjects();

        /// <summary>
        /// Returns snap points.
        /// </summary>
        /// <returns>An enumerable containing objects of type <see cref="LinkTerminalPoint"/>.</returns>
        public abstract IEnumerable<LinkTerminalPoint> GetAllSnapPoints();

		/// <summary>
		/// Deletes instance by specified fixing vector.
		/// </summary>
		/// <param name="point">The fixing vector.</param>
		/// <returns>true if the instance is deleted; otherwise, false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Remove(FixingVector point);

		/// <summary>
        /// Checks whether this instance has specified designation in specified snap point.
        /// </summary>
        /// <param name="point">Snap point.</param>
        /// <param name="type">Designation type.</param>
        /// <returns>true if this instance has specified designation in specified snap point; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool HasDesignation(LinkTerminalPoint point, DesignationType type);

		/// <summary>
		/// Checks whether this instance has specified designation in specified fixing vector.
		/// </summary>
		/// <param name="point">Fixing vector.</param>
		/// <param name="type">Designation type.</param>
		/// <returns>true if this instance has specified designation in specified fixing vector; otherwise, false</returns>
		/// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool HasDesignation(FixingVector point, DesignationType type);

		/// <summary>
		/// Checks whether this instance has specified designation.
		/// </summary>
		/// <param name="type">Designation type.</param>
		/// <returns>true if this instance has specified designation; otherwise, false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool HasDesignation(DesignationType type);

		/// <summary>
		/// Checks whether this instance has specified designation.
		/// </summary>
		/// <param name="type">Designation type.</param>
		/// <returns>true if this instance has specified designation; otherwise, false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool HasDesignations(DesignationType type);

		/// <summary>
		/// Adds a designation for this instance with specified name, snap point, offset, delimiter and designation type.
		/// </summary>
		/// <param name="expression">Designation name.</param>
		/// <param name="point">Snap point.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="delimiter">Delimiter.</param>
		/// <param name="type">Designation type.</param>
		/// <exception cref="ArgumentNullException"><paramref name="expression"/> or <paramref name="point"/> is <see langword="null"/>.</exception>
		public abstract void AddDesignation(string expression, LinkTerminalPoint point, double offset, string delimiter,
		    DesignationType type);

	    /// <summary>
	    /// Adds a designation for this instance with specified name, snap point, offset, delimiter and designation type.
	    /// </summary>
	    /// <param name="expression">Designation name.</param>
	    /// <param name="point">Snap point.</param>
	    /// <param name="offset">Offset.</param>
	    /// <param name="delimiter">Delimiter.</param>
	    /// <param name="type">Designation type.</param>
	    /// <exception cref="ArgumentNullException"><paramref name="expression"/> or <paramref name="point"/> is <see langword="null"/>.</exception>
	    public abstract void AddDesignation(string expression, FixingVector point, double offset, string delimiter, DesignationType type);

	    /// <summary>
	    /// Adds a designation for this instance with specified name, delimiter, designation type and annotation.
	    /// </summary>
	    /// <param name="expression">Designation name.</param>
	    /// <param name="delimiter">Delimiter.</param>
	    /// <param name="type">Designation type.</param>
	    /// <param name="annotation">Annotation.</param>
	    /// <exception cref="ArgumentNullException"><paramref name="expression"/> is <see langword="null"/>.</exception>
	    public abstract void AddDesignation(string expression, string delimiter, DesignationType type, string annotation);

		/// <summary>
		/// Adds a designation for this instance with specified name, delimiter and designation type.
		/// </summary>
		/// <param name="expression">Designation name.</param>
		/// <param name="delimiter">Delimiter.</param>
		/// <param name="type">Designation type.</param>
		/// <exception cref="ArgumentNullException"><paramref name="expression"/> is <see langword="null"/>.</exception>
		public abstract void AddDesignation(string expression, string delimiter, DesignationType type);

		/// <summary>
		/// Sets/updates the designation for this instance with specified name, multiline text and delimiter.
		/// </summary>
		/// <param name="expression">Designation name.</param>
		/// <param name="text">The multiline text.</param>
		/// <param name="delimiter">Delimiter.</param>
		/// <exception cref="ArgumentNullException"><paramref name="expression"/> or <paramref name="text"/> is <see langword="null"/>.</exception>
		public abstract void SetDesignation(string expression, MultilineText text, string delimiter);

		/// <summary>
		/// Sets/updates the designation for this instance with specified name, snap point, offset, delimiter and designation type.
		/// </summary>
		/// <param name="expression">Designation name.</param>
		/// <param name="point">Snap point.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="delimiter">Delimiter.</param>
		/// <param name="type">Designation type.</param>
		/// <exception cref="ArgumentNullException"><paramref name="expression"/> or <paramref name="point"/> is <see langword="null"/>.</exception>
		public abstract void SetDesignation(string expression, LinkTerminalPoint point, double offset, string delimiter,
		    DesignationType type);

	    /// <summary>
	    /// Sets/updates the designation for this instance with specified name, fixing vector, offset, delimiter and designation type.
	    /// </summary>
	    /// <param name="expression">Designation name.</param>
	    /// <param name="point">Fixing vector.</param>
	    /// <param name="offset">Offset.</param>
	    /// <param name="delimiter">Delimiter.</param>
	    /// <param name="type">Designation type.</param>
	    /// <exception cref="ArgumentNullException"><paramref name="expression"/> or <paramref name="point"/> is <see langword="null"/>.</exception>
	    public abstract void SetDesignation(string expression, FixingVector point, double offset, string delimiter, DesignationType type);

	    /// <summary>
	    /// Sets/updates the designation for this instance with specified name, delimiter and designation type.
	    /// </summary>
	    /// <param name="expression">Designation name.</param>
	    /// <param name="delimiter">Delimiter.</param>
	    /// <param name="type">Designation type.</param>
	    /// <exception cref="ArgumentNullException"><paramref name="expression"/> is <see langword="null"/>.</exception>
	    public abstract void SetDesignation(string expression, string delimiter, DesignationType type);

	    /// <summary>
	    /// Removes the designation with specified type from this instance and specified snap point.
	    /// </summary>
	    /// <param name="point">Snap point.</param>
	    /// <param name="type">Designation type.</param>
	    /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
	    public abstract void RemoveDesignation(LinkTerminalPoint point, DesignationType type);

	    /// <summary>
	    /// Removes the designation with specified type from this instance and fixing vector.
	    /// </summary>
	    /// <param name="point">Fixing vector.</param>
	    /// <param name="type">Designation type.</param>
	    /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
	    public abstract void RemoveDesignation(FixingVector point, DesignationType type);

		/// <summary>
		/// Removes the designation with specified type from this instance.
		/// </summary>
		/// <param name="type">Designation type.</param>
		public abstract void RemoveDesignation(DesignationType type);

		/// <summary>
		/// Removes the designation with specified type from this instance.
		/// </summary>
		/// <param name="type">Designation type.</param>
		public abstract void RemoveDesignations(DesignationType type);

		/// <summary>
		/// Removes chain designations from this instance.
		/// </summary>
		public abstract void RemoveChainDesignations();

		/// <summary>
		/// Shows or hide designations with specified type on this instance.
		/// </summary>
		/// <param name="type">Designation type.</param>
		/// <param name="show">Whether to show designations.</param>
		public abstract void ShowDesignations(DesignationType type, [MarshalAs(UnmanagedType.U1)] bool show);

		/// <summary>
		/// Changes snap point of specified designation.
		/// </summary>
		/// <param name="originPoint">Origin snap point.</param>
		/// <param name="destinationPoint">Destination snap point.</param>
		/// <param name="type">Designation type.</param>
		/// <param name="replacedRefs">Designation multitexts, were rebased.</param>
		/// <exception cref="ArgumentNullException"><paramref name="originPoint"/> or <paramref name="destinationPoint"/> is <see langword="null"/>.</exception>
		public abstract void RebaseDesignation(LinkTerminalPoint originPoint, LinkTerminalPoint destinationPoint, DesignationType type, HashSet<MultilineText> replacedRefs);

	    /// <summary>
	    /// Changes snap point of specified designation.
	    /// </summary>
	    /// <param name="originPoint">Origin fixing vector.</param>
	    /// <param name="destinationPoint">Destination fixing vector.</param>
	    /// <param name="type">Designation type.</param>
	    /// <param name="replacedRefs">Designation multitexts, were rebased.</param>
	    /// <exception cref="ArgumentNullException"><paramref name="originPoint"/> or <paramref name="destinationPoint"/> is <see langword="null"/>.</exception>
	    public abstract void RebaseDesignation(FixingVector originPoint, FixingVector destinationPoint, DesignationType type, HashSet<MultilineText> replacedRefs);

		/// <summary>
		/// Changes an expression of specified designation.
		/// </summary>
		/// <param name="oldExpression">Expression to replace.</param>
		/// <param name="newExpression">Replacing to expression.</param>
		/// <param name="delimiter">Designation delimiter.</param>
		/// <param name="annotation">Designation annotation.</param>
		/// <exception cref="ArgumentNullException"><paramref name="oldExpression"/> or <paramref name="newExpression"/> is <see langword="null"/>.</exception>
		public abstract void ReplaceDesignation(string oldExpression, string newExpression, string delimiter, string annotation);

		/// <summary>
		/// Changes an expression of specified designation.
		/// </summary>
		/// <param name="oldExpression">Expression to replace.</param>
		/// <param name="newExpression">Replacing to expression.</param>
		/// <param name="delimiter">Designation delimiter.</param>
		/// <exception cref="ArgumentNullException"><paramref name="oldExpression"/> or <paramref name="newExpression"/> is <see langword="null"/>.</exception>
		public abstract void ReplaceDesignation(string oldExpression, string newExpression, string delimiter);

		/// <summary>
		/// Returns designation expressions with specified type.
		/// </summary>
		/// <param name="type">Designation type.</param>
		/// <returns>An enumerable containing designation expressions with specified type.</returns>
		public abstract IEnumerable<string> GetDesignations(DesignationType type);

		/// <summary>
		/// Sets a horizontal text alignment.
		/// </summary>
		/// <param name="alignment">Horizontal text alignment.</param>
		public abstract void SetTextHorizontalAlignment(TextHorizontalAlignment alignment);

		/// <summary>
		/// Sets a vertical text alignment.
		/// </summary>
		/// <param name="alignment">Vertical text alignment.</param>
		public abstract void SetTextVerticalAlignment(TextVerticalAlignment alignment);

		/// <summary>
		/// Gets or sets a text offset.
		/// </summary>
		/// <value>
		/// A <see cref="Parameter">Parameter</see> instance.
		/// </value>
		public abstract Parameter TextOffset { get; set; }

		/// <summary>
		/// Returns font options of designations.
		/// </summary>
		/// <returns>A <see cref="FontOptions">FontOptions</see> instance with designation font options.</returns>
		public abstract FontOptions GetFontOptions();

		/// <summary>
		/// Sets font options for designations.
		/// </summary>
		/// <param name="options">Font options.</param>
		public abstract void SetFontOptions(FontOptions options);

		/// <summary>
        /// Returns designation multitext objects with specified snap point and designation type.
        /// </summary>
        /// <param name="edit">Whether to edit.</param>
        /// <param name="point">Snap point.</param>
        /// <param name="type">Designation type.</param>
        /// <returns>An enumerable containing tuples, which contain designation multitext objects, expressions and snap points (or <see langword="null"/>) with specified type.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
        /// <exception cref="ObjectCorruptedException">The multitext was deleted.</exception>
        public abstract IEnumerable<Tuple<MultilineText, string>> GetTexts([MarshalAs(UnmanagedType.U1)] bool edit, FixingVector point, DesignationType type);

	    /// <summary>
	    /// Returns designation multitext objects with specified snap point.
	    /// </summary>
	    /// <param name="edit">Whether to edit.</param>
	    /// <param name="type">Designation type.</param>
	    /// <returns>An enumerable containing tuples, which contain designation multitext objects, expressions and snap points (or <see langword="null"/>) with specified type.</returns>
	    /// <exception cref="ObjectCorruptedException">The multitext was deleted.</exception>
	    public abstract IEnumerable<Tuple<MultilineText, string>> GetTexts([MarshalAs(UnmanagedType.U1)] bool edit, DesignationType type);

		/// <summary>
		/// Returns instances of <see cref="LinkBase"/>, which are applied connections to this instance.
		/// </summary>
		/// <returns>An enumerable containing connected instances of <see cref="LinkBase"/>.</returns>
		public abstract IEnumerable<LinkBase> GetGroups();

		/// <summary>
        /// Marks connectivity path between specified snap points.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="point1">First snap point.</param>
        /// <param name="point2">Second snap point.</param>
        public abstract void MarkPath(Graphics graphics, Point point1, Point point2);

        /// <summary>
        /// Marks connectivity path between specified fixing vectors.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="point1">First fixing vector.</param>
        /// <param name="point2">Second fixing vector.</param>
        public abstract void MarkPath(Graphics graphics, FixingVector point1, FixingVector point2);

		/// <summary>
		/// Returns the path bounding box.
		/// </summary>
		/// <param name="point1">First fixing vector.</param>
		/// <param name="point2">Second fixing vector.</param>
		/// <returns>The path bounding box.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="point1"/> or <paramref name="point2"/> is <see langword="null"/>.</exception>
		public abstract SelroLia.Drawing.Rectangle GetPathBoundRect(FixingVector point1, FixingVector point2);

		/// <summary>
		/// Converts snap point into fixing vector.
		/// </summary>
		/// <param name="fixingPoint">Fixing vector.</param>
		/// <returns>A <see cref="Point"/> instance created based on <paramref name="fixingPoint"/>.</returns>
		public abstract Point GetLinkPoint(FixingVector fixingPoint);

        /// <summary>
        /// Adds new wire connection information. Wire must be ScalableWire or PullWire type.
        /// </summary>
        /// <param name="wire">Wire.</param>
        /// <param name="start">Start instance. It can be instance of <see cref="CircuitLink"/>, <see cref="ScalableLink"/>, <see cref="ElementarySymbol"/>, <see cref="ReferenceSymbol"/>, <see cref="GraphicalReferenceSymbol"/>, <see cref="BoardSymbol"/>, <see cref="BoardSection"/>, <see cref="BPO"/> or <see cref="Chip"/>.</param>
        /// <param name="end">End instance. It can be instance of <see cref="CircuitLink"/>, <see cref="ScalableLink"/>, <see cref="ElementarySymbol"/>, <see cref="ReferenceSymbol"/>, <see cref="GraphicalReferenceSymbol"/>, <see cref="BoardSymbol"/>, <see cref="BoardSection"/>, <see cref="BPO"/> or <see cref="Chip"/>.</param>
        /// <returns>A <see cref="WireConnectionInfo"/> instance.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="wire"/> is <see langword="null"/> or <paramref name="start"/> is <see langword="null"/> or <paramref name="end"/> is <see langword="null"/>.</exception>
        public abstract WireConnectionInfo AddWireConnectionInfo(Element wire, ModelObject start, ModelObject end);

        /// <summary>
        /// Returns wire connection informations.
        /// </summary>
        /// <param name="edit">Whether to edit.</param>
        /// <returns>An enumerable containing wire connection informations.</returns>
        /// <exception cref="InvalidOperationException">Information instance was deleted.</exception>
        public abstract IEnumerable<WireConnectionInfo> GetAllWireConnectionInfos([MarshalAs(UnmanagedType.U1)] bool edit);

        /// <summary>
        /// Returns wire connection information with specified index.
        /// </summary>
        /// <param name="index">Information index.</param>
        /// <param name="edit">Whether to edit.</param>
        /// <returns>A <see cref="WireConnectionInfo"/> instance.</returns>
        public abstract WireConnectionInfo GetWireConnectionInfo(int index, [MarshalAs(UnmanagedType.U1)] bool edit);

        /// <summary>
        /// Returns wire connection information with specified wire.
        /// </summary>
        /// <param name="wire">Wire.</param>
        /// <param name="edit">Whether to edit.</param>
        /// <returns>A <see cref="WireConnectionInfo"/> instance.</returns>
        public abstract WireConnectionInfo GetWireConnectionInfo(Element wire, [MarshalAs(UnmanagedType.U1)] bool edit);

        /// <summary>
        /// Passes the native handle to Object2D unchanged; fAddToContainer only decides whether the
        /// base registers this wrapper in its container.
        /// </summary>
        internal LinkBase(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer)
            : base(Handle, fAddToContainer)
        {
        }

		/// <summary>
		/// Wrapping an existing handle never registers the wrapper in a container; use the
		/// two-argument form when registration is required.
		/// </summary>
		internal LinkBase(IntPtr Handle) : base(Handle, false)
		{
		}

		/// <summary>
		/// Draws circuit element to page. This element use standard rendering by connectivity links.
		/// </summary>
		public virtual bool CanDraw
		{
			// The getter's bool crosses to native callers as a single byte (U1), not the four-byte
			// default for bool.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The base always reports true, so every link gets the standard connectivity
				// rendering unless a subclass overrides this.
				return true;
			}
			// In the base the setter discards the value, so setting false here does not stop
			// drawing; only an override can store it. The parameter is marshalled as one byte,
			// like the getter's result.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

        /// <summary>
        /// Возвращает контроллер, обслуживающий соединения с данным объектом.
        /// </summary>
        /// <returns>
        /// Экземпляр объекта <see cref="SelroLia.Model.Circuits.SplicesController">SplicesController</see>,
        /// обслуживающий соединения с данным объектом.
        /// </returns>
        public virtual SplicesController Splices
        {
            // Each read builds a new SplicesController over this object; two reads give two
            // distinct instances, so do not compare them by reference or keep state in one
            // expecting the next read to see it.
            get
            {
                // The controller only holds a reference to this link; it stays meaningful only
                // while the link's native handle is valid.
                return new SplicesController(this);
            }
        }
    }
}
