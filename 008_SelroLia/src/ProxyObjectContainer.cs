/*
 * Keeps plug-ins' managed proxy objects in one list and gives native code an integer index for
 * each. CreateProxyObject and both CloneProxyObject overloads store an item (object plus owning
 * plug-in) in a freed slot when one is waiting, otherwise they append it; DeleteProxyObject
 * detaches the object, nulls its slot and records the index for reuse. The other public methods
 * find the object through the private indexer, forward one call and turn any exception into a
 * fixed fallback value. Instance lets every app domain reach the single container that lives in
 * the default domain.
 */
using System;
using System.Windows.Forms;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using System.Collections.Generic;

namespace SelroLia
{
	internal class ProxyObjectContainer : System.MarshalByRefObject
	{
		/// <summary>
		/// Per-domain cache of the container that was found or created in the default domain.
		/// </summary>
		static private ProxyObjectContainer _instance;

		static public ProxyObjectContainer Instance
		{
			get
			{
				if (_instance == null)
				{
					AppDomain domain = AppDomain.CurrentDomain;
					// Outside the default domain, that domain is read from this domain's data; if
					// the slot is empty the getter returns null and caches nothing, so the next
					// call tries again.
					if (!domain.IsDefaultAppDomain())
						domain = (AppDomain)domain.GetData("Default AppDomain");
					if (domain == null)
						return null;

                    Type type = typeof(ProxyObjectContainer);

					// The container sits in the default domain's data under the type's full name,
					// so the first caller creates it and later callers reuse it.
					ProxyObjectContainer cont = (ProxyObjectContainer)domain.GetData(type.FullName);

					if (cont == null)
					{
						// Created inside the default domain; because the class derives from
						// MarshalByRefObject, callers in other domains work through a proxy rather
						// than a copy.
						cont = (ProxyObjectContainer)domain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
						domain.SetData(type.FullName, cont);
					}

					_instance = cont;
				}

				return _instance;
			}
		}

		class ProxyObjectItem
		{
			public ProxyObject @object;
			public Plugin application;
		}

		/// <summary>
		/// Positions in this list are the indices handed to native code; a deleted slot stays as
		/// null so other indices do not shift.
		/// </summary>
		private List<ProxyObjectItem> repProxyObjects = new List<ProxyObjectItem>();
		private ProxyObject2D.TransformContext repTransformContext;
		/// <summary>
		/// Freed indices are reused last-in first-out. Example: with slots 0 to 2 filled, deleting
		/// 1 and then 2 leaves 2 on top of 1, so the next two creations get 2 and then 1, and the
		/// third appends at 3.
		/// </summary>
		private Stack<int> repProxyObjectsHoles = new Stack<int>();

		public unsafe int CreateProxyObject(_GUID* appID, CTfw32Doc* pDoc, CTFProxyHolder* pOwner, int type)
		{
            // -1 is returned for an unknown plug-in id, a null document or owner pointer, or a
            // plug-in that returns no object; none of these touch the slot list.
            Plugin application = SelroLia.Container.Manager.GetApplication(appID);
			if (application == null)
				return -1;

			if (pDoc != null && pOwner != null)
			{
				ProxyObject obj = application.CreateObject(SelroLia.Container.Manager.GetDocument(pDoc), (IntPtr)pOwner, type);
				if (obj == null)
					return -1;

				ProxyObjectItem item = new ProxyObjectItem();
				item.@object = obj;
				item.application = application;
				
				int result;
				// A freed slot is filled first; otherwise the new index is the current count,
				// which the Add then makes valid.
				if (repProxyObjectsHoles.Count == 0)
				{
					result = repProxyObjects.Count;
					repProxyObjects.Add(item);
				}
				else
				{
					result = repProxyObjectsHoles.Pop();
					repProxyObjects[result] = item;
				}

				return result;
			}

			return -1;
		}

		public void DeleteProxyObject(int index)
		{
			// Negative or out-of-range indices are ignored; the object is detached before its slot
			// is cleared and the index is pushed for reuse.
			if (index >= 0)
			{
				if (repProxyObjects != null && index < repProxyObjects.Count)
				{
					if (repProxyObjects[index] != null)
					{
						if (repProxyObjects[index].@object != null)
							repProxyObjects[index].@object.Detach();
					}

					repProxyObjects[index] = null;
					repProxyObjectsHoles.Push(index);
				}
			}
		}

		public ProxyObject GetProxyObject(int index)
		{
			return this[index];
		}

		/// <summary>
		/// Here the source and plug-in come from the caller, so a null source throws instead of
		/// returning -1.
		/// </summary>
		public unsafe int CloneProxyObject(ProxyObject source, IntPtr pOwner, Plugin application)
		{
		    ProxyObject obj = source.Clone((IntPtr)pOwner.ToPointer());
		    if (obj == null)
				return -1;
		    ProxyObjectItem item = new ProxyObjectItem();
		    item.@object = obj;
		    item.application = application;
		
			int result;
			if (repProxyObjectsHoles.Count == 0)
			{
				result = repProxyObjects.Count;
				repProxyObjects.Add(item);
			}
			else
			{
				result = repProxyObjectsHoles.Pop();
				repProxyObjects[result] = item;
			}
			return result;
		}

		public unsafe int CloneProxyObject(int index, IntPtr pOwner)
		{
			// -1 is returned for a negative, out-of-range or freed index, a null owner or a null
			// clone; a clone is registered under its source's plug-in.
			if (index < 0)
				return -1;
			if (repProxyObjects != null && index < repProxyObjects.Count)
			{
				ProxyObjectItem item = repProxyObjects[index];
				if (item == null)
					return -1;

				Plugin application = item.application;
				ProxyObject source = item.@object;

				CTFProxyHolder* pHolder = (CTFProxyHolder*)pOwner;
				if (pHolder == null)
					return -1;

				ProxyObject obj = source.Clone((IntPtr)pHolder);
				if (obj == null)
					return -1;

				ProxyObjectItem newItem = new ProxyObjectItem();
				newItem.@object = obj;
				newItem.application = application;

				int result;
				if (repProxyObjectsHoles.Count == 0)
				{
					result = repProxyObjects.Count;
					repProxyObjects.Add(newItem);
				}
				else
				{
					result = repProxyObjectsHoles.Pop();
					repProxyObjects[result] = newItem;
				}
				return result;

			}

			return -1;
		}

		public Plugin GetProxyObjectApplication(int index)
		{
			if (index < 0)
				return null;
			if (repProxyObjects != null && index < repProxyObjects.Count)
			{
				var item = repProxyObjects[index];
				if (item == null)
					return null;
				return item.application;
			}

			return null;
		}

        public delegate bool ProxyObjectAction(ProxyObject proxyObject);

		/// <summary>
		/// Exceptions thrown by the callback are swallowed and reported as false, the same result
		/// as a missing object.
		/// </summary>
		public bool DoProxyObjectAction<T>(int index, Func<ProxyObject, T, bool> callback, T argument)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return callback(obj, argument);
				}
				catch (Exception) { }
			}
			return false;
		}

        public bool DoProxyObjectAction(int index, ProxyObjectAction callback)
        {
            ProxyObject obj = this[index];
            if (obj != null)
            {
                try
                {
                    return callback(obj);
                }
                catch (Exception) { }
            }
            return false;
        }
        
        
		public bool IsProxyObjectReallyChanged(int index)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return obj.IsReallyChanged();
				}
				catch (Exception) { }
			}
			return false;
		}

		public bool AreProxyObjectsEqual(int index1, int index2)
		{
			ProxyObject obj1 = this[index1];
			ProxyObject obj2= this[index2];
			if (obj1 != null && obj2 != null)
			{
				try
				{
					return obj1.Equals(obj2);
				}
				catch (Exception) { }
			}
			return false;
		}

		public int GetProxyObjectType(int index)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return obj.TypeID;
				}
				catch (Exception) { }
			}
			return 0;
		}

		public int GetProxyObjectIconID(int index)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					// The icon is resolved from the object's own IconID together with the plug-in
					// recorded for this index.
					return SelroLia.Container.Manager.GetObjectTypeIcon(Instance.GetProxyObjectApplication(index), obj.IconID);
				}
				catch (Exception) { }
			}
			return -1;
		}

		public bool IsConstructionProxyObject(int index)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return obj.IsConstruction;
				}
				catch (Exception) { }
			}
			return false;		
		}

		public bool IsProxyObjectAlwaysDrawing(int index)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return obj.IsAlwaysDrawing;
				}
				catch (Exception) { }
			}
			return false;		
		}

		public unsafe bool EditProxyObject(int index, CTFView* view)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return obj.Edit(SelroLia.Container.Manager.GetView(view));
				}
				catch (Exception) { }
			}
			return false;		
		}

		public unsafe bool GetProxyObjectContextMenu(int index, CMenu* menu)
		{
			bool result = false;
			ProxyObject obj = this[index];
			if (obj != null)
			{

				// Detach runs after the catch, even when GetContextMenu throws, so the owned flag
				// that Attach sets is cleared and the wrapper keeps no claim on the caller's menu.
				Menu tMenu = new Menu();

				tMenu.Attach ((IntPtr)NativeInterface.CMenu.GetSafeHmenu(menu));

				try
				{
					result = obj.GetContextMenu(tMenu);
				}
				catch (Exception) { }

				tMenu.Detach();
			}
			return result;		
		}

		public unsafe void AdjustProxyObjectPopupToolBarButtonSet(int index, CTFView* view, IPopupToolBarButtonSet* buttonSet)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					// The button set and view wrappers are built inside the try, so a failure
					// while building them is swallowed just like a failure in the plug-in.
					PopupToolBarButtonSet set = new PopupToolBarButtonSet(buttonSet);
					SelroLia.Model.View tView = SelroLia.Container.Manager.GetView(view);
					obj.AdjustPopupToolBarButtonSet(tView, set);
				}
				catch (Exception) { }
			}
		}

		public bool OnDeleteProxyObject(int index)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return obj.OnDelete();
				}
				catch (Exception) { }
			}
			// With no object, or when OnDelete throws, the result is true rather than false.
			return true;
		}

		public void OnProxyObjectUndoAction(int index, int type)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					ProxyObject.UndoActionType _type = ProxyObject.UndoActionType.Undefined;

					// Native codes -2 to 2 map to the enum values; any other code, such as 5, is
					// passed on as Undefined.
					switch (type)
					{
						case -2: _type = ProxyObject.UndoActionType.Erased; break;
						case -1: _type = ProxyObject.UndoActionType.Deleted; break;
						case 0: _type = ProxyObject.UndoActionType.Changed; break;
						case 1: _type = ProxyObject.UndoActionType.Created; break;
						case 2: _type = ProxyObject.UndoActionType.Shown; break;
					}
					obj.OnUndoAction(_type);
				}
				catch (Exception) { }
			}
		}

		public unsafe bool GetProxyObjectPropList(int index, PropertyList* list)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
                    // true means only that GetPropList returned without throwing, not that any
                    // property was added.
                    obj.GetPropList(new SelroLia.Model.PropertyArray(new IntPtr(list)));
					return true;
				}
				catch (Exception) { }
			}
			return false;
		}

		public unsafe double GetProxyObjectRealProp(int index, char* szName)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					// szName is read as a null-terminated UTF-16 string; a missing object or any
					// exception yields 0.
					return obj.GetRealProp(new string(szName));
				}
				catch (Exception) { }
			}
			return 0;
		}

		public unsafe string GetProxyObjectTextProp(int index, char* szName)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return obj.GetTextProp(new string(szName));
				}
				catch (Exception) { }
			}
			return string.Empty;
		}

		private unsafe ProxyObject2D.TransformContext GetTransformContext(TransformData* data)
		{
			// One wrapper is cached and rebuilt only when the native pointer changes, so repeated
			// transforms with the same TransformData share one context object.
			if (repTransformContext == null || repTransformContext.Handle != new IntPtr(data))
				repTransformContext = new ProxyObject2D.TransformContext((IntPtr)data);
			return repTransformContext;
		}

		public unsafe bool TransformProxyObject(int index, TransformData* data)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					// An object that is not a ProxyObject2D throws InvalidCastException here,
					// which is caught and returned as false.
					return ((ProxyObject2D)obj).Transform(GetTransformContext(data));
				}
				catch (Exception) { }
			}
			return false;
		}

		public bool CanBeEverDissolved(int index, bool CrossDocuments)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					return ((ProxyObject2D)obj).CanBeEverDissolved(CrossDocuments);
				}
				catch (Exception) { }
			}
			return false;
		}

		public unsafe void GetProxyObjectParents(int index, CTfw32Doc* doc, CParentsArray* arr)
		{
			ProxyObjectGetParentsContext Params = null;
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					// The using disposes the parents context right after GetParents, including
					// when GetParents throws.
					using (Params = new ProxyObjectGetParentsContext(doc, arr))
					obj.GetParents(Params);
				}
				catch (Exception) { }
			}
		}

		public unsafe bool ReplaceProxyObjectParent(int index, CTfw32Doc* doc, ReplaceParentStruct* rpc)
		{
			ProxyObjectReplaceParentContext Params = null;
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					using (Params = new ProxyObjectReplaceParentContext(doc, rpc))
					{
						return obj.ReplaceParent(Params);
					}
				}
				catch (Exception) { }
			}
			return false;
		}

		public unsafe void DrawProxyObject(int index, DrawProxyObjectContext* ctx)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					// The assembly context runs from the highest document to the nested one.
					Document[] documents = new Document[ctx->documentCount];
					// Each native document pointer is mapped to its managed Document, keeping the
					// native order.
					for (int i = 0; i < documents.Length; i++)
						documents[i] = SelroLia.Container.Manager.GetDocument(ctx->documents[i]);

					// A failed cast of the fragment or drawing view, like any other error raised
					// during drawing, is swallowed by the catch.
					obj.InternalDraw(new ProxyObjectDrawContext(SelroLia.Container.Manager.GetGraphics(ctx->graphics),
						(Fragment)SelroLia.Container.Manager.GetObject(ctx->fragment), (ProxyObjectDrawContext.FragmentType)ctx->fragmentMode,
						(DrawingView)SelroLia.Container.Manager.GetObject(ctx->drawingView), documents), ctx);
				}
				catch (Exception) { }
			}
		}

		public unsafe void ActualizePointersProxyObject(int index, CTfw32Doc* doc, MapPtr2Ptr* map)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					obj.Actualize();
				}
				catch (Exception) { }
			}
		}

		public uint GetProxyObjectNodeId(int index, uint nodeIndex)
		{
			ProxyObject obj = this[index];
			if (obj != null)
			{
				try
				{
					// A nodeIndex above int.MaxValue wraps to a negative int in this cast;
					// uint.MaxValue is the fallback for a missing object or an exception.
					return (uint)obj.GetNodeID((int)nodeIndex);
				}
				catch (Exception) { }
			}
			return uint.MaxValue;
		}

		/// <summary>
		/// The attribute names this indexer ProxyObject in metadata; it returns null for a
		/// negative, out-of-range or freed index, and the forwarding methods treat that as no
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ProxyObject")]
		ProxyObject this[int index]
		{
			get
			{
				if (index < 0)
					return null;
				if (repProxyObjects != null && index < repProxyObjects.Count)
				{
					var item = repProxyObjects[index];
					return item != null ? item.@object : null;
				}

				return null;
			}
		}
	}
}
