using System;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Represents the point's local coordinate system.
	/// </summary>
	public class PointsLCS : LCS
	{
		internal PointsLCS(IntPtr Handle, bool fAutoDelete) : base(Handle, fAutoDelete) { }

		/// <summary>
		/// Initializes the new instance of the <see cref="PointsLCS"/> class.
		/// </summary>
		/// <param name="document"> The parent document. </param>
		public PointsLCS(Document document) : base(document)
		{ 
			// The base constructor creates the native object; the type is then switched to the
			// points kind so later setters address the point, direction and surface slots.
			unsafe
			{
                LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForGet;
				if (pLCS == null)
					throw new NullReferenceException();

				// The last argument is passed as true here and in the slot setters below; its
				// meaning is defined by the native call.
				Module1.LCSystem2Dto3DSetType(pLCS, LCSystem2Dto3D.e_LCSType.type_lsc_points, true);
			}
		}

		/// <summary>
		/// Sets the point used to set the origin.
		/// </summary>
		public ModelPoint3D PointToOrigin
		{
			set
			{
				unsafe
				{
					// Setters use HandleForSet and getters HandleForGet; a null handle throws
					// before any native call is made.
					LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
					if (pLCS == null)
						throw new NullReferenceException();

					// The cast to object forces a reference comparison, so any operator overload
					// on ModelPoint3D is bypassed and only a real null clears the slot.
					if ((object)value != null)
					{
						SelectableObject* pObject = (SelectableObject*)value.Reference.HandleForGet;
						// The managed method value is reinterpreted as the native enum by numeric
						// value, so both enums must keep the same numbering.
						EGeometricMethod method = (EGeometricMethod)(int)value.Method;
						Module1.LCSystem2Dto3DSetPoint(pLCS, LCSystem2Dto3D.e_PointSlot.ps_origin, method, pObject, true);
					}
					else
						Module1.LCSystem2Dto3DClearPoint(pLCS, LCSystem2Dto3D.e_PointSlot.ps_origin);
				}
			}
		}
		
		/// <summary>
		/// Sets the point used to define the direction of the X axis.
		/// </summary>
		public ModelPoint3D PointToAxisX
		{
			set
			{
				unsafe
				{
					LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
					if (pLCS == null)
						throw new NullReferenceException();

					// Same pattern as the origin: a non-null point fills the X-axis slot and null
					// clears it.
					if ((object)value != null)
					{
						SelectableObject* pObject = (SelectableObject*)value.Reference.HandleForGet;
						EGeometricMethod method = (EGeometricMethod)(int)value.Method;
						Module1.LCSystem2Dto3DSetPoint(pLCS, LCSystem2Dto3D.e_PointSlot.ps_axisX, method, pObject, true);
					}
					else
						Module1.LCSystem2Dto3DClearPoint(pLCS, LCSystem2Dto3D.e_PointSlot.ps_axisX);
				}
			}
		}

		/// <summary>
		/// Sets the direction used to define the direction of the X axis.
		/// </summary>
		public ModelDirection DirectionToAxisX
		{
			set
			{
				unsafe
				{
					LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
					if (pLCS == null)
						throw new NullReferenceException();

					// Directions use their own X setter and clear call rather than a point slot,
					// and take no trailing flag.
					if ((object)value != null)
					{
						SelectableObject* pObject = (SelectableObject*)value.Reference.HandleForGet;
						EGeometricMethod method = (EGeometricMethod)(int)value.Method;
						Module1.LCSystem2Dto3DSetDirectionX(pLCS, method, pObject);
					}
					else
						Module1.LCSystem2Dto3DClearDirectionX(pLCS);
				}
			}
		}

		/// <summary>
		/// Sets the point used to define the direction of the Y axis.
		/// </summary>
		public ModelPoint3D PointToAxisY
		{
			set
			{
				unsafe
				{
					LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
					if (pLCS == null)
						throw new NullReferenceException();

					if ((object)value != null)
					{
						SelectableObject* pObject = (SelectableObject*)value.Reference.HandleForGet;
						EGeometricMethod method = (EGeometricMethod)(int)value.Method;
						Module1.LCSystem2Dto3DSetPoint(pLCS, LCSystem2Dto3D.e_PointSlot.ps_axisY, method, pObject, true);
					}
					else
						Module1.LCSystem2Dto3DClearPoint(pLCS, LCSystem2Dto3D.e_PointSlot.ps_axisY);
				}
			}
		}

		/// <summary>
		/// Sets the direction used to define the direction of the Y axis.
		/// </summary>
		public ModelDirection DirectionToAxisY
		{
			set
			{
				unsafe
				{
					LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
					if (pLCS == null)
						throw new NullReferenceException();

					if ((object)value != null)
					{
						SelectableObject* pObject = (SelectableObject*)value.Reference.HandleForGet;
						EGeometricMethod method = (EGeometricMethod)(int)value.Method;
						// Mirrors the X direction setter for the Y axis.
						Module1.LCSystem2Dto3DSetDirectionY(pLCS, method, pObject);
					}
					else
						Module1.LCSystem2Dto3DClearDirectionY(pLCS);
				}
			}
		}

		/// <summary>
		/// Sets the surface used to rotate to.
		/// </summary>
		public ModelSurface RotateToSurface
		{
			set
			{
				unsafe
				{
					LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
					if (pLCS == null)
						throw new NullReferenceException();

					// Unlike the point setters this test uses the type's own equality, so an
					// overloaded operator on ModelSurface would decide whether the slot is
					// cleared.
					if (value != null)
					{
						SelectableObject* pObject = (SelectableObject*)value.Reference.HandleForGet;
						EGeometricMethod method = (EGeometricMethod)(int)value.Method;
						// Surfaces also pass their geometric type, converted by numeric value like
						// the method.
						EGeometricType type = (EGeometricType)(int)value.Type;
						Module1.LCSystem2Dto3DSetSurface(pLCS, LCSystem2Dto3D.e_SurfaceSlot.ss_rotate, type, method, pObject, true);
					}
					else
						Module1.LCSystem2Dto3DClearSurface(pLCS, LCSystem2Dto3D.e_SurfaceSlot.ss_rotate);
				}
			}
		}

		/// <summary>
		/// Sets the surface used to move to.
		/// </summary>
		public ModelSurface MoveToSurface
		{
			set
			{
				unsafe
				{
					LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
					if (pLCS == null)
						throw new NullReferenceException();

					if (value != null)
					{
						SelectableObject* pObject = (SelectableObject*)value.Reference.HandleForGet;
						EGeometricMethod method = (EGeometricMethod)(int)value.Method;
						EGeometricType type = (EGeometricType)(int)value.Type;
						// The move slot is separate from the rotate slot, so both surfaces can be
						// set independently.
						Module1.LCSystem2Dto3DSetSurface(pLCS, LCSystem2Dto3D.e_SurfaceSlot.ss_move, type, method, pObject, true);
					}
					else
						Module1.LCSystem2Dto3DClearSurface(pLCS, LCSystem2Dto3D.e_SurfaceSlot.ss_move);
				}
			}
		}

		/// <summary>
		/// Gets or sets the local coordinate system used in the fragment.
		/// </summary>
		public bool UseForFragment
		{
			get
			{
				unsafe
				{
					// Bit 0x01 of the properties word; External uses 0x02, so the two flags are
					// independent.
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetPropertiesGet((LCSystem2Dto3D*)HandleForGet), 0x01);
				}
			}
			set
			{
				unsafe
				{
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetPropertiesSet((LCSystem2Dto3D*)HandleForSet), 0x01, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the local coordinate system used outside the fragment or in the part.
		/// </summary>
		public bool External
		{
			get
			{
				unsafe
				{
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetPropertiesGet((LCSystem2Dto3D*)HandleForGet), 0x02);
				}
			}
			set
			{
				unsafe
				{
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetPropertiesSet((LCSystem2Dto3D*)HandleForSet), 0x02, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to use the color of the source element when building the trimetric view (True).
		/// </summary>
		public bool OneColor
		{
			get
			{
				unsafe
				{
					// The stored bit 0x20 has the opposite sense: the bit set means OneColor is
					// false.
					return !Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetPropertiesGet((LCSystem2Dto3D*)HandleForGet), 0x20);
				}
			}
			set
			{
				unsafe
				{
					// Value is inverted before storing to keep the inverted bit in step with the
					// getter.
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetPropertiesSet((LCSystem2Dto3D*)HandleForSet), 0x20, !value);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether allowed moving along the X axis.
		/// </summary>
		public bool MoveX
		{
			get
			{
				unsafe
				{
					// Movement and rotation permissions share one mask, read through the same flag
					// helper with a bit taken from the move-mask enum.
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForGet), (int)LCSystem2Dto3D.e_moveMask.mm_X);
				}
			}
			set
			{
				unsafe
				{
					// Setting one bit leaves the other move and rotate bits unchanged.
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForSet), (int)LCSystem2Dto3D.e_moveMask.mm_X, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether allowed moving along the Y axis.
		/// </summary>
		public bool MoveY
		{
			get
			{
				unsafe
				{
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForGet), (int)LCSystem2Dto3D.e_moveMask.mm_Y);
				}
			}
			set
			{
				unsafe
				{
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForSet), (int)LCSystem2Dto3D.e_moveMask.mm_Y, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether allowed moving along the Z axis.
		/// </summary>
		public bool MoveZ
		{
			get
			{
				unsafe
				{
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForGet), (int)LCSystem2Dto3D.e_moveMask.mm_Z);
				}
			}			
			set
			{
				unsafe
				{
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForSet), (int)LCSystem2Dto3D.e_moveMask.mm_Z, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether allowed rotation around the X axis.
		/// </summary>
		public bool RotateX
		{
			get
			{
				unsafe
				{
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForGet), (int)LCSystem2Dto3D.e_moveMask.mm_XAxisRotate);
				}
			}
			set
			{
				unsafe
				{
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForSet), (int)LCSystem2Dto3D.e_moveMask.mm_XAxisRotate, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether allowed rotation around the Y axis.
		/// </summary>
		public bool RotateY
		{
			get
			{
				unsafe
				{
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForGet), (int)LCSystem2Dto3D.e_moveMask.mm_YAxisRotate);
				}
			}
			set
			{
				unsafe
				{
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForSet), (int)LCSystem2Dto3D.e_moveMask.mm_YAxisRotate, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether allowed rotation around the Z axis.
		/// </summary>
		public bool RotateZ
		{
			get
			{
				unsafe
				{
					return Module1.XPropertiesGetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForGet), (int)LCSystem2Dto3D.e_moveMask.mm_ZAxisRotate);
				}
			}
			set
			{
				unsafe
				{
					Module1.XPropertiesSetFlag(Module1.LCSystem2Dto3DGetMoveMask((LCSystem2Dto3D*)HandleForSet), (int)LCSystem2Dto3D.e_moveMask.mm_ZAxisRotate, value);
				}
			}
		}

		/// <summary>
		/// Swaps the X axis.
		/// </summary>
		public void SwitchAroundX()
		{
			unsafe
			{
                // No null check is made here, unlike the setters; the handle goes straight to the
                // native call.
                LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
				Module1.LCSystem2Dto3DSwitchAroundX(pLCS, true);
			}
		}
		/// <summary>
		/// Swaps the Y axis.
		/// </summary>
		public void SwitchAroundY()
		{
			unsafe
			{
                LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
				Module1.LCSystem2Dto3DSwitchAroundY(pLCS, true);
			}
		}
		/// <summary>
		/// Swaps the Z axis.
		/// </summary>
		public void SwitchAroundZ()
		{
			unsafe
			{
                LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
				Module1.LCSystem2Dto3DSwitchAroundZ(pLCS, true);
			}
		}
		/// <summary>
		/// Swaps the XYZ axes.
		/// </summary>
		public void SwitchXYZ()
		{
			unsafe
			{
                LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
				Module1.LCSystem2Dto3DSwitchXYZ(pLCS, true);
			}		
		}
		/// <summary>
		/// Clears the axis switches.
		/// </summary>
		public void ClearSwitch()
		{
			unsafe
			{
                LCSystem2Dto3D* pLCS = (LCSystem2Dto3D*)HandleForSet;
				// Resets every axis switch applied by the SwitchAround and SwitchXYZ calls.
				Module1.LCSystem2Dto3DClearSwitch(pLCS);
			}			
		}

	}
}
