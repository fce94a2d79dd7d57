using System.Windows.Forms;
using SelroLia.Model.Units;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Class guides calling COM methods of 2D picture, which in chain of document
	/// commands has been made a picture by a procedure.
	/// </summary>
	public class Picture : Object2D, IModelObjectWithLayer
	{
		/// <summary>
		/// Handle wraps a native CRectPicture; the false flag passed to the base is not explained
		/// here, so keep it as is when adding constructors.
		/// </summary>
		internal Picture( System.IntPtr Handle ) : base( Handle, false ) { }
		#region Перечисления.
		/// <summary>
		/// Определяет тип привязки.
		/// </summary>
		public enum FixingMode 
		{ 
			/// <summary>
			/// Точка и масштаб
			/// </summary>
			PointAndScale, 
			/// <summary>
			/// Две точки
			/// </summary>
			TwoPoints, 
		};
		#endregion

		/// <summary>
		/// Type of the group of objects this object belongs to
		/// </summary>
		public override ObjectType GroupType
		{
			get { return ObjectType.Picture; }
		}
		// Property Page.
		/// <summary>
		/// Defines a page with an object in the document
		/// </summary>
		public override Page Page { get { return base.Page; } }
		#region //=== Coordinates ===	
		/// <summary>
		/// First anchor point node of image
		/// </summary>
		public unsafe Node Node1
		{
			get
			{
				// A negative NumPnt1Md marks the first anchor as unset, so the getter returns null
				// rather than resolving a handle.
				if( repGet->NumPnt1Md >= 0 )
				{
					return ModelObject.FromHandle( (System.IntPtr) repGet->PnPnt1Md.Get_( Document.idoc ) ) as Node;
				}
				else
				{
					return null;
				}
			}

			set
			{
				if( value == null )
				{
					// -1 is the unset marker the getter tests for; any negative value would read
					// back as null.
					repSet->NumPnt1Md = -1;
				}
				else
				{
					// The node must pass CheckObject before its nChange number is stored as the
					// link.
					CheckObject( value );
					repSet->NumPnt1Md = value.repGet->nChange;
				}
			}
		}
		/// <summary>
		/// Second anchor point node of image
		/// </summary>
		public unsafe Node Node2
		{
			get
			{
				// Same rule as Node1: a negative NumPnt2Md means no second anchor node.
				if( repGet->NumPnt2Md >= 0 )
				{
					return ModelObject.FromHandle( (System.IntPtr) repGet->PnPnt2Md.Get_( Document.idoc ) ) as Node;
				}
				else
				{
					return null;
				}
			}

			set
			{
				if( value == null )
				{
					repSet->NumPnt2Md = -1;
				}
				else
				{
					// The second anchor is stored by the node's nChange number, so the node must
					// pass CheckObject first.
					CheckObject( value );
					repSet->NumPnt2Md = value.repGet->nChange;
				}
			}
		}
		/// <summary>
		/// Image angle
		/// </summary>
		public unsafe Parameter Angle
		{
			get
			{
				// Angle is rebuilt on every read from the current value, lVarI and rPars, so
				// holding the Parameter does not track later edits.
				return new Parameter( repGet->rPars, repGet->Get_Angle( Document.idoc ), repGet->lVarI );
			}

			set
			{
				CheckObject( value );

				// Value and VarIndex are passed together, so an angle bound to a variable keeps
				// that binding.
				repSet->Set_Angle( Document.idoc, value.Value, value.VarIndex );
				// Setting an angle always clears the second anchor, because a rotation and a
				// two-point fix would conflict; set Node2 after Angle, not before, or it is lost.
				repSet->NumPnt2Md = -1;
			}
		}
		#endregion //=== Coordinates === 
		/// <summary>
		/// Reads go through HandleForGet and writes through HandleForSet; keep that split when
		/// adding accessors.
		/// </summary>
		internal unsafe CRectPicture* repGet { get { return (CRectPicture*) HandleForGet; } }
		internal unsafe CRectPicture* repSet { get { return (CRectPicture*) HandleForSet; } }
	}// End of class Picture
}// End of namespace SelroLia.Model.Model2D
