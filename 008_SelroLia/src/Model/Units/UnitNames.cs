/*
 * Reads names from native unit types and units, and finds native unit types and units by GUID in
 * the manager's _units collection. Each member calls GC.KeepAlive(this) after its native call.
 */
using System;

namespace SelroLia.Model.Units
{
	public partial class UnitType
	{
		/// <summary>
		/// Наименование типа единицы измерения.
		/// </summary>
		public unsafe string Name
		{
			get
			{
				string result = NativeMethods.GetUnitTypeName( GetNativeObj() );
				GC.KeepAlive( this );
				return result;
			}
		}
	}

	public partial class Unit
	{
		/// <summary>
		/// Полное наименование единицы измерения.
		/// </summary>
		public unsafe string FullName
		{
			get
			{
				string result = NativeMethods.GetUnitFullName( GetNativeObj() );
				GC.KeepAlive( this );
				return result;
			}
		}
	}

	public partial class UnitsManager
	{
		internal unsafe tftypes.UnitType* GetNativeUnitType( Guid unitTypeID )
		{
			tftypes.UnitType* unitType = UnitsCollection.unitTypeFind( _units, unitTypeID );
			GC.KeepAlive( this );
			return unitType;
		}

		internal unsafe tftypes.Unit* GetNativeUnit( Guid unitID )
		{
			tftypes.Unit* unit = UnitsCollection.unitFind( _units, unitID );
			GC.KeepAlive( this );
			return unit;
		}
	}
}
