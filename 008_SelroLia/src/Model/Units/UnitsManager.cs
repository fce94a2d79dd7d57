/*
 * UnitType and Unit are lightweight handles: each holds only its UnitsManager and an integer
 * index, and asks the manager for the native object again each time a member needs it. When the
 * manager returns null for that index, GetNativeObj throws ObjectDisposedException, so a handle
 * that outlives its data fails on use instead of reading a stale pointer. Coefficients, offsets
 * and related units are read from the native side on demand and turned back into handles by index
 * (GetUnitIndex) or by pointer (FindUnitType). Two handles are equal when they share the index and
 * the same manager instance.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Units
{
	public partial class UnitType
	{
		/// <summary>
		/// Nothing is resolved here; the index is checked against the manager only when a member
		/// first needs the native object.
		/// </summary>
		internal UnitType( UnitsManager manager, int index )
		{
			_manager = manager;
			_index = index;
		}

        /// <summary>
        /// Возвращает базовую единицу измерения.
        /// </summary>
        /// <returns>Базовая единица измерения в пределах типа измерения.</returns>
        public unsafe Unit BaseUnit
        {
            get
            {
                // GetNativeObj throws if the manager no longer holds this type, before any native
                // call is made.
                tftypes.Unit* nativeUnit = NativeMethods.GetBaseUnit(GetNativeObj());
                // A type without a base unit yields null instead of an exception.
                if (nativeUnit != null)
                {
                    // The new handle shares this type's manager, so it compares equal to any other
                    // Unit built for the same index by the same manager.
                    Unit result = new Unit(_manager, NativeMethods.GetUnitIndex(nativeUnit));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive( this );
                return null;
            }
        }

        internal unsafe tftypes.UnitType* GetNativeObj()
        {
            // The pointer is looked up on every call and never cached, which is how a handle
            // notices that its manager has dropped the entry.
            tftypes.UnitType* pUnitType = _manager.GetNativeUnitType( _index );

            if(pUnitType == null)
                throw new ObjectDisposedException( "UnitType object is no longer valid." );

            GC.KeepAlive( this );

            return pUnitType;
        }

        internal int GetIndex()
		{
			return _index;
		}

        public override string ToString()
        {
            return Name;
        }

        //==================================================================
        // Равенство
        //==================================================================
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals( object other )
        {
            // Equality needs both the same index and the very same manager object; index 3 from
            // manager A and index 3 from manager B are not equal.
            UnitType otherObj = other as UnitType;
            if( otherObj != null )
                return _index.Equals( otherObj._index ) && Object.ReferenceEquals( _manager, otherObj._manager );
            else
                return false;
        }

        //==================================================================
        // Hash
        //==================================================================
        public override int GetHashCode()
        {
            // Equal handles always share an index, so the hash stays consistent with Equals;
            // handles from different managers may collide, which only costs lookup speed.
            return _index;
        }

        //==================================================================
        // Строгое равенство
        //==================================================================
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==( UnitType leftUnitType, UnitType rightUnitType )
        {
            // This also covers two nulls, which compare equal.
            if( Object.ReferenceEquals( leftUnitType, rightUnitType ) )
                return true;

            // Exactly one null operand makes the handles unequal.
            if( !Object.ReferenceEquals( leftUnitType, null ) && !Object.ReferenceEquals( null, rightUnitType ) )
                return leftUnitType._index == rightUnitType._index && Object.ReferenceEquals( leftUnitType._manager, rightUnitType._manager );
            else
                return false;
        }

        //==================================================================
        // Строгое неравенство
        //==================================================================
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=( UnitType leftUnitType, UnitType rightUnitType ) { return !(leftUnitType == rightUnitType); }

        UnitsManager _manager;
        int _index;
    }

    /// <summary>
    /// Класс предоставляет параметры единиц измерения.
    /// </summary>
    public partial class Unit
    {
        /// <summary>
        /// Index exposes the same value that GetIndex returns internally.
        /// </summary>
        public int Index { get { return _index; } }

        /// <summary>
        /// Коэффициент перевода из текущей единицы измерения в базовую единицу измерения.
        /// </summary>
        public unsafe double CoefficientToBase 
        {
            get
            {
                double result = NativeMethods.GetUnitCoefficientToBase( GetNativeObj() );
                GC.KeepAlive( this );
                return result;
            }
        }

        /// <summary>
        /// Смещение точки отсчета в текущей единице измерения от абсолютного нуля.
        /// </summary>
        public unsafe double OffsetToBase 
        {
            get
            {
                double result = NativeMethods.GetUnitOffsetToBase( GetNativeObj() );
                GC.KeepAlive( this );
                return result;
            }
        }

        /// <summary>
        /// Преобразует значение из текущей единицы измерения в целевую единицу измерения.
        /// </summary>
        /// <param name="trgUnit">Целевая единица измерения.</param>
        /// <param name="value">Значение, которое преобразуется.</param>
        /// <returns>Возвращает значение, преобразованное в целевую единицу измерения.</returns>
        public unsafe double ConvertTo( Unit trgUnit, double value )
        {
            // The cast to object makes this a plain reference test that skips the overloaded ==
            // operator.
            if((object)trgUnit != null)
            {
                // The source unit is resolved before the target, so if both are invalid the
                // exception comes from this unit.
                tftypes.Unit* pUnit = GetNativeObj();
                double result = NativeMethods.ConvertUnitValue( pUnit, trgUnit.GetNativeObj(), value );
                GC.KeepAlive( this );
                return result;
            }
            // With a null target the input is returned unchanged and this unit's native object is
            // never resolved; for example, ConvertTo(null, 2.5) returns 2.5 even for a handle
            // whose manager has dropped it.
            GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// Возвращает тип единицы измерения.
        /// </summary>
        public unsafe UnitType UnitType
        {
            get
            {
                UnitsManager manager = _manager;
                tftypes.UnitType* pUt = NativeMethods.GetUnitTypeOfUnit(GetNativeObj());
                // FindUnitType maps the native type pointer back to a UnitType handle of the same
                // manager.
                UnitType result = manager.FindUnitType(pUt);
                GC.KeepAlive(this);
                return result;
            }
        }

        internal unsafe tftypes.Unit* GetNativeObj()
        {
            // Same lookup rule as UnitType.GetNativeObj: a null from the manager marks the handle
            // as no longer valid.
            tftypes.Unit* pUnit = _manager.GetNativeUnit( _index );

            if(pUnit == null)
                throw new ObjectDisposedException( "Unit object is no longer valid." );

            GC.KeepAlive( this );

            return pUnit;
        }

        internal int GetIndex()
        {
            return _index;
        }

        internal Unit( UnitsManager manager, int index )
        {
            _manager = manager;
            _index = index;
        }

        public override string ToString()
        {
            return FullName;
        }

        //==================================================================
        // Равенство
        //==================================================================
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals( object other )
        {
            Unit otherId = other as Unit;
            // Same rule as UnitType.Equals: same index and same manager instance.
            if( (object)otherId != null )
                return _index.Equals( otherId._index ) && Object.ReferenceEquals( _manager, otherId._manager );
            else
                return false;
        }

        //==================================================================
        // Hash
        //==================================================================
        public override int GetHashCode()
        {
            // The hash is the index alone, matching UnitType.
            return _index;
        }

        //==================================================================
        // Строгое равенство
        //==================================================================
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==( Unit leftId, Unit rightId )
        {
            // Two nulls compare equal; exactly one null compares unequal.
            if( Object.ReferenceEquals( leftId, rightId ) )
                return true;

            if( !Object.ReferenceEquals( leftId, null ) && !Object.ReferenceEquals( null, rightId ) )
                return leftId._index == rightId._index && Object.ReferenceEquals( leftId._manager, rightId._manager );
            else
                return false;
        }

        //==================================================================
        // Строгое неравенство
        //==================================================================
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=( Unit leftId, Unit rightId ) { return !(leftId == rightId); }

        UnitsManager _manager;
        int _index;
    }
}
