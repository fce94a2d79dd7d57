/*
 * A non-standard projection whose scene is built from individual bodies and topology elements
 * rather than from whole operations.
 */
using System;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	public class ElementProjection : NonStandardProjection
	{
		internal ElementProjection(IntPtr Handle)
			: base(Handle)
		{
		}

		/// <summary>
		/// Registers two fixed element-type and element pairs with the view data, each with the
		/// last flag true.
		/// </summary>
		private unsafe void SetDefaultElementType(CViewData* cvd)
		{
			NativeMethods.KeAddSceneElementsTypeClient(cvd, (TProjectionsElementsType)23L, (TProjectionsElements)2L, true);
			NativeMethods.KeAddSceneElementsTypeClient(cvd, (TProjectionsElementsType)262368L, (TProjectionsElements)262144L, true);
		}

		public unsafe void AddBody(Operation operation)
		{
			CViewData* projectionSet = ProjectionSet;
			if (projectionSet != null && operation != null)
			{
				Operation3DBase* hObj = (Operation3DBase*)(void*)operation.HandleForGet;
				if (hObj != null)
				{
					NativeMethods.KeAddSceneObjectClient(projectionSet, (SelScnObj*)hObj, true);
				}
			}
		}

		/// <summary>
		/// Returns true only when the projection, the topology wrapper, its referenced object and
		/// that object's handle all exist. Unlike AddBody, it adds the element with the last flag
		/// false.
		/// </summary>
		public unsafe bool AddGeometry(ModelTopol g)
		{
			CViewData* projectionSet = ProjectionSet;
			if (projectionSet != null && g != null)
			{
				Object3D reference = g.Reference;
				if (reference != null)
				{
					IdentifyElem* hObj = (IdentifyElem*)(void*)reference.HandleForGet;
					if (hObj != null)
					{
						NativeMethods.KeAddSceneObjectClient(projectionSet, (SelScnObj*)hObj, false);
						return true;
					}
					return false;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Delegates to RemoveAllOperations, so it clears the scene by the same fixed type mask.
		/// </summary>
		public void RemoveAllObjects()
		{
			RemoveAllOperations();
		}
	}
}
