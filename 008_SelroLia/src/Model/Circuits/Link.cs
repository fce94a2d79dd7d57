namespace SelroLia.Model.Circuits
{
	using Model2D;
	using System;
	using System.Collections.Generic;
	using tfaux;
	using static CircuitNatives;
	
	
	/// <summary>
	/// Описывает линию связи
	/// </summary>
	public partial class Link : Circuits.LinkBase, IModelObjectWithLayer
	{
		/// <summary>
		/// Returns the write-side native handle when forSet is true and the read-side handle
		/// otherwise. Callers that modify the link must pass true, and callers that only query it
		/// pass false.
		/// </summary>
		internal unsafe Circuit.Link* GetNativeLink(bool forSet)
		{
			return (Circuit.Link*)( forSet ? repSet : (CTFObject*)repGet );
		}

		#region public override ModelObjectType GroupType { get; } => ObjectType.CircuitLink
		/// <summary>
		/// Возвращает тип линии связи
		/// </summary>
		public override SelroLia.ObjectType GroupType { get { return SelroLia.ObjectType.CircuitLink; } }
		#endregion

		#region public override Page Page { get; }
		/// <summary>
		/// Возвращает страницу.
		/// </summary>
		public override Page Page
		{
			get
			{
				return base.Page;
			}
		}
		#endregion

		#region public void OnBeginEdit()
		/// <summary>
		/// Должна быть вызвана при начале редактирования синхронных атрибутов {SignalName, SignalNameX, SignalNameY, ChainName, ChainNameX, ChainNameY, MultiLinkWires, MultiLinkSecondaryVisible, IsGroupLinkNumeration, ApplicabilityState}.
		/// Для предварительной установки свойств {IsMultiLinksGroup, IsLinksGroup}.
		/// </summary>
		public virtual unsafe void OnBeginEdit()
		{
			// Must be paired with OnEndEdit. The synchronous attributes listed in the summary
			// should be changed only between these two calls.
			m_event_begin_edit ( GetNativeLink ( true ) );
			// Keeps this wrapper reachable until the native call has returned. Without it the GC
			// could collect the object and release the native pointer while the call is still
			// using it.
			GC.KeepAlive(this);
		}
		#endregion
		#region public void OnEndEdit()
		/// <summary>
		/// Должна быть вызвана в конце редактирования синхронных атрибутов.
		/// </summary>
		public virtual unsafe void OnEndEdit()
		{
			// Closes the edit started by OnBeginEdit on the same write-side handle.
			m_event_end_edit ( GetNativeLink ( true ) );
			GC.KeepAlive(this);
		}
		#endregion

		#region public MultiLink GetMultiLink()
		/// <summary>
		/// Возвращает мультилинию этой линии связи
		/// </summary>
		/// <returns></returns>
		public MultiLink GetMultiLink ()
		{
			unsafe
			{
				// The read-side handle is enough here because the multi-line is only looked up,
				// not changed.
				var multi_link = m_get_multilink ( GetNativeLink ( false ) );
				// A link that has no multi-line yields null rather than throwing.
				if ( multi_link == null )
				{
					GC.KeepAlive( this );
					return null;
				}

				IntPtr ptr = new IntPtr ( multi_link );
				ModelObject model_object = FromHandle ( ptr );
				GC.KeepAlive( this );
				// Returns null if the handle resolves to a model object of some other type, so
				// callers must check for null even when a native multi-line exists.
				return model_object as MultiLink;
			}
		}
		#endregion

		#region public LinksGroup GetLinksGroup()
		/// <summary>
		/// Возвращает группу связок, которой принадлежит эта линия связи
		/// </summary>
		/// <returns></returns>
		public LinksGroup GetLinksGroup()
		{
			unsafe
			{
				// A link outside any links group yields null.
				var group = m_get_links_group ( GetNativeLink ( false ) );
				if ( group == null )
				{
					GC.KeepAlive( this );
					return null;
				}

				IntPtr ptr = new IntPtr ( group );
				ModelObject model_object = FromHandle ( ptr );
				GC.KeepAlive( this );
				// Returns null as well when the resolved object is not a LinksGroup.
				return model_object as LinksGroup;
			}
		}
		#endregion

		#region public override bool Remove (FixingVector point)
		/// <summary>
		/// Удаляет точку слома.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public override bool Remove ( FixingVector point )
		{
			unsafe
			{
				// Passes the point's write-side handle to the native call. The result is whatever
				// the native side reports, so false means no break was removed.
				var __retVal = m_remove_break ( GetNativeLink ( true ) , point . repSet );
				GC.KeepAlive(this);
				return __retVal;
			}
		}
		#endregion

		#region public override void AddDesignation(string expression, string delimiter, DesignationType type)
		/// <summary>
		/// Добавляет в контейнер обозначение линии связи (или его часть), переданное в параметре , с заданным разделителем в строке  и устанавливает  тип объекта обозначения, заданный в параметре .
		/// </summary>
		/// <param name="expression"></param>
		/// <param name="delimiter"></param>
		/// <param name="type"></param>
		override public void AddDesignation ( System.String expression, System.String delimiter, SelroLia.DesignationType type)
		{
			unsafe
			{
				// Forwards an empty annotation to the shared implementation. The 0L and false
				// arguments are fixed values for this overload.
				add_designation ( expression, 0L, false, delimiter, type, "");
			}
		}
		#endregion
		#region public override void AddDesignation(string expression, string delimiter, DesignationType type, string annotation)
		/// <summary>
		/// Добавляет в контейнер обозначение линии связи (или его часть), переданное в параметре , с заданным разделителем в строке  и устанавливает  тип объекта обозначения, заданный в параметре . Параметр является аннотацией из таблицы связей.
		/// </summary>
		/// <param name="expression"></param>
		/// <param name="delimiter"></param>
		/// <param name="type"></param>
		/// <param name="annotation"></param>
		override public void AddDesignation ( System.String expression, System.String delimiter, SelroLia.DesignationType type, System.String annotation)
		{
			unsafe
			{
				add_designation ( expression, 0L, false, delimiter, type, annotation);
			}
		}
		#endregion
		#region public override void ReplaceDesignation(string oldExpression, string newExpression, string delimiter) 
		/// <summary>
		/// Заменяет подстроку в обозначении страницы и линий связи.
		/// </summary>
		/// <param name="oldExpression"></param>
		/// <param name="newExpression"></param>
		/// <param name="delimiter"></param>
		public override void ReplaceDesignation ( System.String oldExpression, System.String newExpression, System.String delimiter)
		{
			unsafe
			{
				// Delegates to the four-argument overload with an empty annotation.
				ReplaceDesignation ( oldExpression, newExpression, delimiter, "");
			}
		}
		#endregion

		#region public void UpdatePage()
		/// <summary>
		/// Обновляет страницу.
		/// </summary>
		public void UpdatePage()
		{
			unsafe
			{
				m_update_page ( GetNativeLink ( true ) );
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region public override Model.Model2D.Parameter TextOffset {get; set;}
		/// <summary>
		/// Смещение текста или надписи относительно линии выноски, значением и номером переменной.
		/// </summary>
		override public Parameter TextOffset
		{
			get
			{
				unsafe
				{
					var __param = repGet;
					// A missing read handle yields null, not a default Parameter.
					if ( __param == null ) return null;
					// The text offset is read from native storage as one block. It is viewed as a
					// real value and as a variable index through two pointer casts over the same
					// address.
					ReservedBlockB* __offset = m_get_text_offset ( (Circuit.Link*)__param );
					// The Parameter is built from the tree, the numeric value and the variable
					// index. A single snapshot therefore carries both forms of the offset.
					Parameter result = new Parameter ( parameter_tree_get ( __param ) , parameter_get_value ( (RealParameter*)__offset ) , parameter_get_variable_index ( (ParameterWithVariable*)__offset ) );
					GC.KeepAlive(this);
					return result;
				}
			}
			set
			{
				unsafe
				{
					var __param = repSet;
					// Writing without a write handle does nothing, and no error is raised.
					if ( __param == null ) return;
					ReservedBlockB* __offset = m_get_text_offset ( (Circuit.Link*)__param );
					// The value is written before the variable index, and both go to the same
					// native block. Setting only one of them would leave the offset half-updated.
					parameter_set_value ( (RealParameter*)__offset , value.Value );
					parameter_set_variable_index ( (ParameterWithVariable*)__offset , value.VarIndex );
					GC.KeepAlive(this);
				}
			}
		}
		#endregion
		#region public bool ApplicabilityState
		public bool ApplicabilityState
		{
			get
			{
				unsafe
				{
					// Reads through the read-side handle.
					var __retVal = getLenChains ( GetNativeLink ( false ) );
					GC.KeepAlive(this);
					return __retVal;
				}
			}

			set
			{
				unsafe
				{
					// The setter uses the write-side handle (true), like the other setters
					// in this file.
					setLenChains ( GetNativeLink ( true ) , value );
					GC.KeepAlive(this);
				}
			}
		}
		#endregion

		#region public override WireConnectionInfo GetWireConnectionInfo(int index, bool edit)
		/// <summary>
		/// Возвращает объект, описывающий информацию о присоединении указанного провода указанной линии связи.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="edit"></param>
		/// <returns></returns>
		public override WireConnectionInfo GetWireConnectionInfo ( System.Int32 index, System.Boolean edit)
		{
			unsafe {
				// edit chooses between the write and read handles. Pass true if the returned info
				// will be modified.
				var __param = edit ? repSet : (CTFObject*)repGet;
				if ( __param == null ) return null;
				// index selects the wire. An index with no wire gives a null native pointer, and
				// that turns into a null return.
				Circuit.WireConnectionInfo* __pWireInfo = wireConnectionInfo_get_wire_info( (Circuit.Link*)__param, index);	
				if ( __pWireInfo != null )	
				{
					// The info object keeps a reference to this link together with the native data
					// pointer.
					WireConnectionInfo __netInfo = new WireConnectionInfo ( this , wireConnectionInfo_get_data ( __pWireInfo ) );
					GC.KeepAlive(this);
					return __netInfo;
				}
				else	
				{	
					GC.KeepAlive(this);
					return null;
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Описывает связку линий связи
	/// </summary>
	public partial class LinksGroup : Circuits.Link, IGroupLink
	{
		/// <summary>
		/// Same handle-selection rule as for Link. The pointer is reinterpreted as a links-group
		/// structure.
		/// </summary>
		internal unsafe Circuit.LinksGroup* GetNativeLinksGroup(bool forSet)
		{
			return (Circuit.LinksGroup*)( forSet ? repSet : (CTFObject*)repGet );
		}

		#region public override ModelObjectType GroupType { get; } => ObjectType.CircuitLinksGroup
		/// <summary>
		/// Возвращает тип связки линий связи. Всегда равен CircuitLinksGroup
		/// </summary>
		public override SelroLia.ObjectType GroupType { get { return SelroLia.ObjectType.CircuitLinksGroup; } }
		#endregion

		#region public Model.Model2D.Parameter NumberOffset {get;set;}
		/// <summary>
		/// Смещение номера сдвоенной линии связи относительно ситмола, значением и номером переменной.
		/// </summary>
		public Parameter NumberOffset
		{
			get
			{
				unsafe
				{
					var __param = repGet;
					if ( __param == null ) return null;
					// Number offset, stored the same way as Link.TextOffset: one native block that
					// is read both as a value and as a variable index.
					ReservedBlockC* __offset = m_get_number_offset ( (Circuit.LinksGroup*)__param );
					Parameter result = new Parameter ( parameter_tree_get ( __param ) , parameter_get_value ( (RealParameter*)__offset ) , parameter_get_variable_index ( (ParameterWithVariable*)__offset ) );
					GC.KeepAlive(this);
					return result;
				}
			}

			set
			{
				unsafe
				{
					var __param = repSet;
					// Writing without a write handle does nothing.
					if ( __param == null ) return;
					ReservedBlockC* __offset = m_get_number_offset ( (Circuit.LinksGroup*)__param );
					// The value is written first and the variable index second, to keep the two
					// parts of the offset consistent.
					parameter_set_value ( (RealParameter*)__offset , value.Value );
					parameter_set_variable_index ( (ParameterWithVariable*)__offset , value.VarIndex );
					GC.KeepAlive(this);
				}
			}
		}
		#endregion

		#region public override WireConnectionInfo AddWireConnectionInfo (Model.Structure.Element wire, ModelObject start, ModelObject end)
		/// <summary>
		/// Для групповой линии всегда возвращает null
		/// </summary>
		/// <param name="wire"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public override WireConnectionInfo AddWireConnectionInfo(SelroLia.Model.Structure.Element wire, ModelObject start, ModelObject end)
		{
			// A group line holds no wire connections of its own, so adding one always fails with
			// null.
			return null;
		}
		#endregion

		#region public override IEnumerable<WireConnectionInfo> GetAllWireConnectionInfos (bool edit)
		/// <summary>
		/// Для групповой линии всегда возвращает пустой список
		/// </summary>
		/// <param name="edit"></param>
		/// <returns></returns>
		public override IEnumerable<WireConnectionInfo> GetAllWireConnectionInfos(bool edit)
		{
			// A fresh empty list is returned on each call. Callers may modify it without affecting
			// anything else.
			return new System.Collections.Generic.List<Circuits.WireConnectionInfo>();
		}
		#endregion
		#region public override WireConnectionInfo GetWireConnectionInfo(int index, bool edit)
		/// <summary>
		/// Для групповой линии всегда возвращает null
		/// </summary>
		/// <param name="index"></param>
		/// <param name="edit"></param>
		/// <returns></returns>
		public override WireConnectionInfo GetWireConnectionInfo(int index, bool edit)
		{
			return null;
		}
		#endregion
		#region public override WireConnectionInfo GetWireConnectionInfo(SelroLia.Model.Structure.Element wire, bool edit)
		/// <summary>
		/// Для групповой линии всегда возвращает null
		/// </summary>
		/// <param name="wire"></param>
		/// <param name="edit"></param>
		/// <returns></returns>
		public override WireConnectionInfo GetWireConnectionInfo(SelroLia.Model.Structure.Element wire, bool edit)
		{
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Класс, который преобразует набор заданных ссылок для корректной работы с КИПиА
	/// </summary>
	public partial class LinksTransformer : System.IDisposable
	{
		/// <summary>
		/// Private helper that releases the native tree through Flush.
		/// </summary>
		private void Do_delete_flush() 		{ Flush(); }

		private Document _doc;
		private System.Collections.Generic.List<Link> _links;
		/// <summary>
		/// Starts as null, so Flush can tell whether a native tree exists.
		/// </summary>
		private unsafe CTFModelTree* _tree = (CTFModelTree*)null;

		/// <summary>
		/// Создает объект типа LinksTransformer
		/// </summary>
		/// <param name="doc">Документ</param>
		/// <param name="links">Линии связи, для которых образуются другие объекты или удаляются указанные линии, или обновляется их отображение</param>
		public unsafe LinksTransformer(Document doc, System.Collections.Generic.List<Link> links)
		{
			_doc = doc;
			_links = links;
			// The tree is reset to null before Init. If Init throws, Flush then sees no tree to
			// free.
			_tree = (CTFModelTree*)null;
			// The native tree is created at construction time, for the given document and links.
			// The changes are applied when the object is disposed.
			_tree = Init();
		}


		/// <summary>
		/// Осуществляет меры по уничтожению созданных объектов
		/// </summary>
		protected virtual void Dispose(bool A_0)
		{
			if ( A_0 )
			{
				// Native resources are released only on an explicit Dispose. This class defines no
				// finalizer path that frees them.
				Flush();
			}
		}

		private void Flush()
		{
			unsafe
			{
				CTFModelTree* __tmp;
				// The null check makes Flush idempotent: a second Dispose finds null and does
				// nothing.
				if ( this . _tree != null )
				{
					__tmp = _tree;
					{
						// The change actions are removed before the tree memory is freed.
						// Reversing the order would touch freed memory.
						RemoveLinksChangeActionRep ( __tmp ); 
						// Frees the native tree. The size argument has to match the size the tree
						// was allocated with.
						Module1.delete ( __tmp , 232ul );
					}
					// Clearing the pointer prevents a double free on repeated calls.
					_tree = (CTFModelTree*)null;
				}
			}
		}

		/// <summary>
		/// Создает связи или удаляет их или обновляет отображение
		/// </summary>
		public void Dispose()
		{
			// Disposing is the step that applies the batched link changes, per the summary, so
			// callers should wrap this object in a using block.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Описывает мультилинию, состоящую из набора назначенных ей линий связи
	/// </summary>
	public partial class MultiLink : Circuits.LinkBase
	{
		internal unsafe Circuit.MultiLink* GetNative(bool forSet)
		{
			return (Circuit.MultiLink*)( forSet ? repSet : (CTFObject*)repGet );
		}

		#region public override ModelObjectType GroupType { get; }
		/// <summary>
		/// Возвращает тип мультилинии. Всегда равен CircuitMultiLink
		/// </summary>
		public override SelroLia.ObjectType GroupType { get { return ObjectType.CircuitMultiLink; } }
		#endregion

		#region public void AddLink(Link link)
		/// <summary>
		/// Назначает линию связи соответствующей мультилинии.
		/// </summary>
		/// <param name="link"></param>
		public void AddLink(SelroLia.Model.Circuits.Link link)
		{
			// A null link is ignored silently.
			if ( link == null ) return ;
			unsafe
			{
				var this_native = GetNative ( true );
				// The link only needs its read-side handle. The multi-line being changed needs its
				// write handle.
				var link_native = link . GetNativeLink ( false );
				// If either native handle is missing, nothing happens and no error is reported.
				if ( this_native != null && link_native != null )
				{
					m_add_multi_link_wire ( this_native , link_native );
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region public void RemoveLink(Link link)
		/// <summary>
		/// Отсоединяет линию связи от соответствующей мультилинии.
		/// </summary>
		/// <param name="link"></param>
		public void RemoveLink(SelroLia.Model.Circuits.Link link)
		{
			if ( link == null ) return ;
			unsafe
			{
				var this_native = GetNative ( true );
				// Read-side handle of the link, write-side handle of this multi-line, as in
				// AddLink.
				var link_native = link . GetNativeLink ( false );
				if ( this_native != null && link_native != null )
				{
					m_remove_multi_link_wire ( this_native , link_native );
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region public override void MarkPath (Graphics unnamed000, Graph.Point point1, Graph.Point point2)
		/// <summary>
		/// Этот метод ничего не делает.
		/// </summary>
		/// <param name="__unnamed000"></param>
		/// <param name="point1"></param>
		/// <param name="point2"></param>
		public override void MarkPath(SelroLia.Drawing.Graphics __unnamed000, Graph.Point point1, Graph.Point point2)
		{
		}
		#endregion
		#region public override void MarkPath(Graphics unnamed000, FixingVector point1, FixingVector point2)
		/// <summary>
		/// Этот метод ничего не делает.
		/// </summary>
		/// <param name="__unnamed000"></param>
		/// <param name="point1"></param>
		/// <param name="point2"></param>
		public override void MarkPath(SelroLia.Drawing.Graphics __unnamed000, SelroLia.Model.Model2D.FixingVector point1, SelroLia.Model.Model2D.FixingVector point2)
		{
		}
		#endregion

		#region public override Drawing.Rectangle GetPathBoundRect(FixingVector point1, FixingVector point2)
		/// <summary>
		/// Этот метод ничего не делает.
		/// </summary>
		/// <param name="point1"></param>
		/// <param name="point2"></param>
		/// <returns></returns>
		public override Drawing.Rectangle GetPathBoundRect(Model.Model2D.FixingVector point1, Model.Model2D.FixingVector point2)
		{
			Drawing.Rectangle __returnValue;
			// Always returns a default-constructed rectangle, because a multi-line does not
			// compute a path bound.
			__returnValue = new SelroLia.Drawing.Rectangle();
			return __returnValue;
		}
		#endregion

		#region public override WireConnectionInfo GetWireConnectionInfo(int index, bool edit)
		/// <summary>
		/// Возвращает объект, описывающий информацию о присоединении указанного провода этой мультилинии к заданному объекту СП.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="edit"></param>
		/// <returns></returns>
		public override WireConnectionInfo GetWireConnectionInfo(System.Int32 index, System.Boolean edit)
		{
			unsafe
			{
				var __param = edit ? repSet : (CTFObject*)repGet;
				// The caller gets null when the chosen handle is missing, when index is out of
				// range, or when the wire has no info.
				if ( __param == null ) return null;
				Circuit.WireConnectionInfo* __wireinfo = wireConnectionInfo_get_wire_info ( (Circuit.MultiLink*)__param , index) ;
				if ( __wireinfo != null )
				{
					WireConnectionInfo result = new WireConnectionInfo ( this , wireConnectionInfo_get_data ( __wireinfo ) );
					GC.KeepAlive(this);
					return result;
				}
				else
				{
					GC.KeepAlive(this);
					return null;
				}
			}
		}
		#endregion

		#region public LinkBreakNumerationTypes BreakNumerationType {get; set;}
		/// <summary>
		/// Номер линии связи на взаимной выноске
		/// </summary>
		public LinkBreakNumerationTypes BreakNumerationType
		{
			get
			{
				unsafe
				{
					var __param = GetNative ( false );
					// When there is no native handle, the getter falls back to Letters. Letters is
					// also the result for any native value that is not mapped.
					if ( __param == null ) return LinkBreakNumerationTypes.Letters;
					Circuit.LinkBreakNumerationTypes value = m_get_number_break_type ( __param );
					GC.KeepAlive(this);
					// Each native enum value maps one-to-one onto the public enum. Adding a value
					// to one enum requires adding it to both switches.
					switch ( value)
					{
						case Circuit.LinkBreakNumerationTypes.Numbers: return LinkBreakNumerationTypes.Numbers;
						case Circuit.LinkBreakNumerationTypes.Letters: return LinkBreakNumerationTypes.Letters;
						case Circuit.LinkBreakNumerationTypes.Address: return LinkBreakNumerationTypes.Address;
						case Circuit.LinkBreakNumerationTypes.LatinLetters: return LinkBreakNumerationTypes.LatinLetters;
						case Circuit.LinkBreakNumerationTypes.Empty: return LinkBreakNumerationTypes.Empty;
						case Circuit.LinkBreakNumerationTypes.AddressHorizontal: return LinkBreakNumerationTypes.AddressHorizontal;
						default: break;
					}
					return LinkBreakNumerationTypes.Letters;
				}
			}
			set
			{
				unsafe
				{
					var __param = GetNative ( true );
					if ( __param == null ) return;
					switch ( value)
					{
						case LinkBreakNumerationTypes.Numbers:
						m_set_number_break_type ( __param , Circuit.LinkBreakNumerationTypes.Numbers );
						break;
						case LinkBreakNumerationTypes.Letters:
						m_set_number_break_type ( __param , Circuit.LinkBreakNumerationTypes.Letters );
						break;
						case LinkBreakNumerationTypes.Address:
						m_set_number_break_type ( __param , Circuit.LinkBreakNumerationTypes.Address );
						break;
						case LinkBreakNumerationTypes.LatinLetters:
						m_set_number_break_type ( __param , Circuit.LinkBreakNumerationTypes.LatinLetters );
						break;
						case LinkBreakNumerationTypes.Empty:
						m_set_number_break_type ( __param , Circuit.LinkBreakNumerationTypes.Empty );
						break;
						case LinkBreakNumerationTypes.AddressHorizontal:
						m_set_number_break_type ( __param , Circuit.LinkBreakNumerationTypes.AddressHorizontal );
						break;
						// An unmapped value is ignored and the native state stays as it was.
						default: break;
					}
					GC.KeepAlive(this);
				}
			}
		}
		#endregion
		#region public LinkBreakPageFormats BreakPageFormat {get; set;}
		/// <summary>
		/// Формат обозначения страницы
		/// </summary>
		public LinkBreakPageFormats BreakPageFormat
		{
			get
			{
				unsafe
				{
					var __param = GetNative ( false );
					// Brackets is the fallback when there is no handle and for unmapped native
					// values.
					if ( __param == null ) return LinkBreakPageFormats.Brackets;
					Circuit.LinkBreakPageFormats value = m_get_number_break_page_format ( __param );
					GC.KeepAlive(this);
					switch ( value)
					{
						case Circuit.LinkBreakPageFormats.Page: return LinkBreakPageFormats.Page;
						case Circuit.LinkBreakPageFormats.Brackets: return LinkBreakPageFormats.Brackets;
						case Circuit.LinkBreakPageFormats.Slash: return LinkBreakPageFormats.Slash;
						case Circuit.LinkBreakPageFormats.No: return LinkBreakPageFormats.No;
						default: break;
					}
					return LinkBreakPageFormats.Brackets;
				}
			}
			set
			{
				unsafe
				{
					var __param = GetNative ( true );
					if ( __param == null ) return;
					switch ( value)
					{
						case LinkBreakPageFormats.Page:
						m_set_number_break_page_format ( __param , Circuit.LinkBreakPageFormats.Page );
						break;
						case LinkBreakPageFormats.Brackets:
						m_set_number_break_page_format ( __param , Circuit.LinkBreakPageFormats.Brackets );
						break;
						case LinkBreakPageFormats.Slash:
						m_set_number_break_page_format ( __param , Circuit.LinkBreakPageFormats.Slash );
						break;
						case LinkBreakPageFormats.No:
						m_set_number_break_page_format ( __param , Circuit.LinkBreakPageFormats.No );
						break;
						// An unknown format leaves the native setting untouched.
						default: break;
					}
					GC.KeepAlive(this);
				}
			}
		}
		#endregion
		#region public bool TurnCaptions {get; set;}
		/// <summary>
		/// Взаимная выноска имеет номера страниц, а не вставок
		/// </summary>
		public bool TurnCaptions
		{
			get
			{
				unsafe
				{
					var __param = GetNative ( false );
					// With no handle the getter reports false.
					if ( __param == null ) return false;
					var __retVal = m_get_interpage_order ( __param );
					GC.KeepAlive(this);
					return __retVal;
				}
			}

			set
			{
				unsafe
				{
					var __param = GetNative ( true );
					if ( __param == null ) return;
					m_set_interpage_order ( __param , value );
					GC.KeepAlive(this);
				}
			}
		}
		#endregion
		#region public bool UseChainName {get; set;}
		/// <summary>
		/// true, если на взаимной выноске отображается имя цепи, и false, если номер провода всей мультилинии
		/// </summary>
		public bool UseChainName
		{
			get
			{
				unsafe
				{
					var __param = GetNative ( false );
					// With no handle the getter reports false, which means the wire number of the
					// whole multi-line is shown.
					if ( __param == null ) return false;
					var __retVal = m_get_multi_link_primary_type ( __param );
					GC.KeepAlive(this);
					return __retVal;
				}
			}

			set
			{
				unsafe
				{
					var __param = GetNative ( true );
					if ( __param == null ) return;
					m_set_multi_link_primary_type ( __param , value );
					GC.KeepAlive(this);
				}
			}
		}
		#endregion
		#region public bool AttachBus(Bus bus)
		/// <summary>
		/// Добавляет шину в мультилинию
		/// </summary>
		/// <param name="bus">шина, добавляемая в мультилинию</param>
		/// <returns>true в случае успешной добавления</returns>
		public bool AttachBus(SelroLia.Model.Circuits.Bus bus)
		{
			unsafe
			{
				// A null bus throws here, because unlike AddLink this method does not check for
				// null first.
				var bus_native = bus.GetNativeLink ( true );
				var thisNative = GetNative ( true );
				// A bus is attached only if both handles exist and the bus does not already belong
				// to a multi-line. A bus therefore belongs to at most one multi-line.
				var retVal = thisNative != null && bus_native != null &&
					m_get_multilink ( bus_native ) == null;
				// If the attachment is refused, nothing changes and the method returns false.
				if ( retVal ) m_add_multi_link_wire ( thisNative , bus_native );
				GC.KeepAlive(this);
				return retVal ;
			}
		}
		#endregion
	}

	/// <summary>
	/// Описывает мультилинию, состоящую из набора сдвоенных проводов с назначенными им линиями связи
	/// </summary>
	public partial class MultiLinksGroup : MultiLink, IGroupLink
	{
		/// <summary>
		/// Hides MultiLink.GetNative with a more specific pointer type. Calls made through a
		/// MultiLink reference still use the base version.
		/// </summary>
		internal new unsafe Circuit.MultiLinksGroup* GetNative(bool forSet)
		{
			return (Circuit.MultiLinksGroup*)( forSet ? repSet : (CTFObject*)repGet );
		}

		#region public override ModelObjectType GroupType { get; } => ObjectType.CircuitMultiLinksGroup
		/// <summary>
		/// Возвращает тип мультилинии, состоящей из набора сдвоенных проводов с назначенными им линиями связи. Всегда равен CircuitMultiLinksGroup
		/// </summary>
		public override SelroLia.ObjectType GroupType { get { return SelroLia.ObjectType.CircuitMultiLinksGroup; } }
		#endregion

		#region public virtual void Expand(FixingVector point, IEnumerable<FixingVector> points)
		/// <summary>
		/// Разбирает мультилинию на две и добавляет в них точки, переданные параметрам
		/// </summary>
		/// <param name="point"></param>
		/// <param name="points"></param>
		public virtual void Expand(Model.Model2D.FixingVector point, System.Collections.Generic.IEnumerable<Model.Model2D.FixingVector> points)
		{
		}
		#endregion
		#region public virtual void Collapse(IEnumerable<FixingVector> points, FixingVector point)
		/// <summary>
		/// Удаляет переданные точки из мультилинии. Если эта мультилиния входит в группу, то разбивает эту группу на две и удаляет объекты разбитой мультилинии, а также удаляет заданные точки из двух полученных мультилиний
		/// </summary>
		/// <param name="points"></param>
		/// <param name="point"></param>
		public virtual void Collapse(System.Collections.Generic.IEnumerable<Model.Model2D.FixingVector> points, Model.Model2D.FixingVector point)
		{
		}
		#endregion
	}

	/// <summary>
	/// Описывает одиночную ссылку КИПиА
	/// </summary>
	public partial class Bus : Circuits.Link
	{
		internal unsafe Circuit.Bus* GetNativeBus(bool bForSet)
		{
			return (Circuit.Bus*)( bForSet ? repSet : (CTFObject*)repGet );
		}

		#region public override ModelObjectType GroupType { get; } => ObjectType.CircuitBus
		/// <summary>
		/// Возвращает тип объекта. Всегда равен CircuitBus
		/// </summary>
		public override SelroLia.ObjectType GroupType { get { return SelroLia.ObjectType.CircuitBus; } }
		#endregion

		#region public override IEnumerable<ModelObject> GetAllLinkedObjects()
		/// <summary>
		/// Для указанной одиночной ссылки всегда возвращает пустую коллекцию, так как концами одиночной ссылки могут быть только объекты изображения или страницы, что не является объектами Структурированной модели изделия
		/// </summary>
		/// <returns></returns>
		public override System.Collections.Generic.IEnumerable<ModelObject> GetAllLinkedObjects()
		{
			// Always a new empty list, as the summary explains.
			return new System.Collections.Generic.List<SelroLia.Model.ModelObject>();
		}
		#endregion
	}

	/// <summary>
	/// Класс, содержащий команды КИПиА.
	/// </summary>
	public class LinkCommands
	{
	}
}
