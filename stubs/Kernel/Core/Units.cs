// Stand-in for the host CAD program's native kernel: the units of measure. A unit and a unit type are blocks the
// units manager hands out; their data (name, coefficient and offset to the base unit) sits in the side table.
// The table holds the units whose positions and identifiers the API names (length, mass, force); other positions are
// empty, as the API's lookups by index allow.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace tftypes
{
	internal struct Unit { }

	internal struct UnitType { }

	internal struct Units { }
}

/// <summary>What the stand-in keeps for a unit type.</summary>
internal sealed class HostUnitType
{
	public int Index;
	public Guid Id;
	public string Name;
	public int BaseUnit;
}

/// <summary>What the stand-in keeps for a unit: value in base unit = value * Coefficient + Offset.</summary>
internal sealed class HostUnit
{
	public int Index;
	public Guid Id;
	public string FullName;
	public int Type;
	public double Coefficient;
	public double Offset;
}

/// <summary>What the stand-in keeps for the units collection: unit types and units by position.</summary>
internal sealed unsafe class HostUnits
{
	public readonly Dictionary<int, IntPtr> Types = new Dictionary<int, IntPtr>();
	public readonly Dictionary<int, IntPtr> Units = new Dictionary<int, IntPtr>();
}

internal static unsafe partial class UnitsCollection
{
	static tftypes.Units* s_units;

	/// <summary>The host's one units collection, made on first use.</summary>
	internal static tftypes.Units* Collection
	{
		get
		{
			if (s_units == null)
			{
				var units = new HostUnits();
				AddType(units, 0, "5a0b6a52-4c47-4a55-9a3c-2b1f0e6d3a01", "Length", 1);
				AddType(units, 1, "5a0b6a52-4c47-4a55-9a3c-2b1f0e6d3a02", "Mass", 20);
				AddType(units, 2, "5a0b6a52-4c47-4a55-9a3c-2b1f0e6d3a03", "Force", 40);
				AddUnit(units, 1, "e2b8c80f-f700-4aa8-9421-c05eaea32074", "meter", 0, 1.0);
				AddUnit(units, 2, "663e3a38-665c-4ed9-8291-1c4a78255666", "millimeter", 0, 0.001);
				AddUnit(units, 3, "0c259136-02c7-4d82-86fe-af12d582e98e", "centimeter", 0, 0.01);
				AddUnit(units, 4, "0e42255b-1258-4863-9809-55cb45186a2b", "decimeter", 0, 0.1);
				AddUnit(units, 5, "afaa4ef4-1571-484e-a689-6d0fb0624db8", "kilometer", 0, 1000.0);
				AddUnit(units, 6, "22c7b4b4-e489-4be2-9cae-94159d9d274b", "foot", 0, 0.3048);
				AddUnit(units, 7, "bc8ed538-0851-4922-ad91-6045156121f2", "inch", 0, 0.0254);
				AddUnit(units, 20, "3f1d3a70-2a44-4b8e-8f53-6a0d9b2c1e20", "kilogram", 1, 1.0);
				AddUnit(units, 21, "3f1d3a70-2a44-4b8e-8f53-6a0d9b2c1e21", "gram", 1, 0.001);
				AddUnit(units, 23, "3f1d3a70-2a44-4b8e-8f53-6a0d9b2c1e23", "pound", 1, 0.45359237);
				AddUnit(units, 40, "3f1d3a70-2a44-4b8e-8f53-6a0d9b2c1e40", "newton", 2, 1.0);
				AddUnit(units, 41, "3f1d3a70-2a44-4b8e-8f53-6a0d9b2c1e41", "kilogram-force", 2, 9.80665);
				s_units = (tftypes.Units*)Host.Alloc(8, units);
			}
			return s_units;
		}
	}

	static void AddType(HostUnits units, int index, string id, string name, int baseUnit)
	{
		units.Types[index] = Host.Alloc(8, new HostUnitType { Index = index, Id = new Guid(id), Name = name, BaseUnit = baseUnit });
	}

	static void AddUnit(HostUnits units, int index, string id, string fullName, int type, double coefficient)
	{
		units.Units[index] = Host.Alloc(8, new HostUnit { Index = index, Id = new Guid(id), FullName = fullName, Type = type, Coefficient = coefficient });
	}

	internal static HostUnit Unit(tftypes.Unit* unit) { return Host.Data<HostUnit>(unit); }

	internal static HostUnitType Type(tftypes.UnitType* type) { return Host.Data<HostUnitType>(type); }

	internal static tftypes.Unit* unitItem(tftypes.Units* units, int index)
	{
		IntPtr p;
		return Host.Data<HostUnits>(units).Units.TryGetValue(index, out p) ? (tftypes.Unit*)p : null;
	}

	internal static tftypes.UnitType* unitTypeItem(tftypes.Units* units, int index)
	{
		IntPtr p;
		return Host.Data<HostUnits>(units).Types.TryGetValue(index, out p) ? (tftypes.UnitType*)p : null;
	}

	internal static int unitGetIndex(tftypes.Unit* unit) { return Unit(unit).Index; }

	internal static int unitTypeGetIndex(tftypes.UnitType* type) { return Type(type).Index; }

	/// <summary>The position of a unit in the collection, or -1.</summary>
	internal static int indexOf(tftypes.Units* units, tftypes.Unit* unit)
	{
		HostUnit data = Unit(unit);
		return data != null && unitItem(units, data.Index) == unit ? data.Index : -1;
	}

	/// <summary>The position of a unit type in the collection, or -1.</summary>
	internal static int indexOf(tftypes.Units* units, tftypes.UnitType* type)
	{
		HostUnitType data = Type(type);
		return data != null && unitTypeItem(units, data.Index) == type ? data.Index : -1;
	}

	internal static tftypes.Unit* unitFind(tftypes.Units* units, Guid id)
	{
		foreach (IntPtr p in Host.Data<HostUnits>(units).Units.Values)
			if (Unit((tftypes.Unit*)p).Id == id) return (tftypes.Unit*)p;
		return null;
	}

	internal static tftypes.UnitType* unitTypeFind(tftypes.Units* units, Guid id)
	{
		foreach (IntPtr p in Host.Data<HostUnits>(units).Types.Values)
			if (Type((tftypes.UnitType*)p).Id == id) return (tftypes.UnitType*)p;
		return null;
	}
}

internal static unsafe partial class NativeMethods
{
	internal static tftypes.Units* GetUnitsManager() { return UnitsCollection.Collection; }

	internal static tftypes.Unit* GetBaseUnit(tftypes.UnitType* type)
	{
		return UnitsCollection.unitItem(UnitsCollection.Collection, UnitsCollection.Type(type).BaseUnit);
	}

	internal static int GetUnitIndex(tftypes.Unit* unit) { return UnitsCollection.unitGetIndex(unit); }

	internal static double GetUnitCoefficientToBase(tftypes.Unit* unit) { return UnitsCollection.Unit(unit).Coefficient; }

	internal static double GetUnitOffsetToBase(tftypes.Unit* unit) { return UnitsCollection.Unit(unit).Offset; }

	internal static tftypes.UnitType* GetUnitTypeOfUnit(tftypes.Unit* unit)
	{
		return UnitsCollection.unitTypeItem(UnitsCollection.Collection, UnitsCollection.Unit(unit).Type);
	}

	/// <summary>Converts through the base unit of the type.</summary>
	internal static double ConvertUnitValue(tftypes.Unit* source, tftypes.Unit* target, double value)
	{
		HostUnit src = UnitsCollection.Unit(source), trg = UnitsCollection.Unit(target);
		return (value * src.Coefficient + src.Offset - trg.Offset) / trg.Coefficient;
	}

	internal static string GetUnitFullName(tftypes.Unit* unit) { return UnitsCollection.Unit(unit).FullName; }

	internal static string GetUnitTypeName(tftypes.UnitType* type) { return UnitsCollection.Type(type).Name; }
}
