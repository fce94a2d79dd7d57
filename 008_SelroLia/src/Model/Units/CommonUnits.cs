/*
 * Wraps a native units collection in managed Unit and UnitType objects, each holding this manager
 * and the item's index in that collection. UnitsManager keeps a raw pointer to the collection and
 * turns lookups by native pointer, Guid, integer index or configuration enum into those wrappers,
 * returning null when nothing matches. Enum lookups map each case to a fixed unit index and
 * resolve it through Application.Units. CommonUnits, created lazily by the manager, exposes named
 * length units, and each one is looked up again by a fixed Guid on every property access.
 */
using System;

namespace SelroLia.Model.Units
{
    /// <summary>
    /// Набор связанных единиц измерения, объединенных в систему
    /// </summary>
    public class CommonUnits
    {
        /// <summary>
        /// Manager that every property delegates to; this class keeps no unit data of its own.
        /// </summary>
        private UnitsManager _manager;

        /// <summary>
        /// Internal, so callers get the single instance that UnitsManager.CommonUnits creates for
        /// its own manager.
        /// </summary>
        internal CommonUnits(UnitsManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Единица измерения длины метр
        /// </summary>
        public Unit Meter
        {
            get
            {
                // Nothing is cached: each get parses the id and searches the manager again, and it
                // yields null if no unit with that id exists.
                Guid UnitGuidValue = Guid.Parse("e2b8c80f-f700-4aa8-9421-c05eaea32074");
                Unit GetValue = _manager.FindUnit(UnitGuidValue);
                // Keeps this object reachable until the lookup has returned.
                GC.KeepAlive(this);
                return GetValue;
            }
        }
        /// <summary>
        /// Единица измерения длины дециметр
        /// </summary>
        public Unit Decimeter
        {
            get
            {
                // Same lookup pattern as Meter, using this unit's own id.
                Guid UnitGuidValue = Guid.Parse("0e42255b-1258-4863-9809-55cb45186a2b");
                Unit GetValue = _manager.FindUnit(UnitGuidValue);
                GC.KeepAlive(this);
                return GetValue;
            }
        }
        /// <summary>
        /// Единица измерения длины сантиметр
        /// </summary>
        public Unit Centimeter
        {
            get
            {
                Guid UnitGuidValue = Guid.Parse("0c259136-02c7-4d82-86fe-af12d582e98e");
                Unit GetValue = _manager.FindUnit(UnitGuidValue);
                GC.KeepAlive(this);
                return GetValue;
            }
        }
        /// <summary>
        /// Единица измерения длины миллиметр
        /// </summary>
        public Unit Milimeter
        {
            get
            {
                // The property name is kept as spelled; this getter resolves its own id like the
                // others.
                Guid UnitGuidValue = Guid.Parse("663e3a38-665c-4ed9-8291-1c4a78255666");
                Unit GetValue = _manager.FindUnit(UnitGuidValue);
                GC.KeepAlive(this);
                return GetValue;
            }
        }
        /// <summary>
        /// Единица измерения длины километр
        /// </summary>
        public Unit Kilometer
        {
            get
            {
                Guid UnitGuidValue = Guid.Parse("afaa4ef4-1571-484e-a689-6d0fb0624db8");
                Unit GetValue = _manager.FindUnit(UnitGuidValue);
                GC.KeepAlive(this);
                return GetValue;
            }
        }
        /// <summary>
        /// Единица измерения длины дюйм
        /// </summary>
        public Unit Inch
        {
            get
            {
                Guid UnitGuidValue = Guid.Parse("bc8ed538-0851-4922-ad91-6045156121f2");
                Unit GetValue = _manager.FindUnit(UnitGuidValue);
                GC.KeepAlive(this);
                return GetValue;
            }
        }
        /// <summary>
        /// Единица измерения длины фут
        /// </summary>
        public Unit Foot
        {
            get
            {
                // Last of the named units, also resolved by id on each access.
                Guid UnitGuidValue = Guid.Parse("22c7b4b4-e489-4be2-9cae-94159d9d274b");
                Unit GetValue = _manager.FindUnit(UnitGuidValue);
                GC.KeepAlive(this);
                return GetValue;
            }
        }
    }

    /// <summary>
    /// Менеджер единиц
    /// </summary>
    public partial class UnitsManager
    {
        /// <summary>
        /// Raw pointer supplied at construction. Every lookup reads the native collection through
        /// it, and wrappers store only an index, so that index only has meaning against this
        /// collection.
        /// </summary>
        private unsafe tftypes.Units* _units;

        /// <summary>
        /// Найти тип единицы измерения по указателю
        /// </summary>
        /// <param name="unit"> Указатель </param>
        /// <returns> Тип единицы измерения </returns>
        internal unsafe UnitType FindUnitType(tftypes.UnitType* unit)
        {
            // indexOf returns -1 when the pointer is not an item of this collection. In that case
            // the method returns null instead of a wrapper.
            int index = UnitsCollection.indexOf(_units, unit);

            if (index != -1)
            {
                GC.KeepAlive(this);
                return new UnitType(this, index);
            }
            return null;
        }

        /// <summary>
        /// Найти 
        /// тип единицы измерения
        /// по его идентификатору
        /// </summary>
        /// <returns> Тип единицы измерения </returns>
        public unsafe UnitType FindUnitType(Guid unitTypeID)
        {
            // The Guid is first resolved to a native pointer, which is null when no unit type has
            // that id.
            tftypes.UnitType* unitType;
            unitType = GetNativeUnitType(unitTypeID);
            if (unitType != null)
            {
                // The index comes from the native item itself, not from a search through _units.
                UnitType returnValue = new UnitType(this, UnitsCollection.unitTypeGetIndex(unitType));
                GC.KeepAlive(this);
                return returnValue;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Найти тип единицы измерения
        /// по его индексу
        /// </summary>
        public unsafe UnitType FindUnitType(int index)
        {
            // An index with no item gives a null pointer and therefore a null result. Otherwise
            // the caller's index is stored in the wrapper unchanged.
            tftypes.UnitType* unitType = UnitsCollection.unitTypeItem(_units, index);
            GC.KeepAlive(this);
            if (unitType != null)
            {
                return new UnitType(this, index);
            }
            return null;
        }

        /// <summary>
        /// Pointer counterpart of FindUnitType for units: an item missing from this collection
        /// (index -1) gives null.
        /// </summary>
        internal unsafe Unit FindUnit(tftypes.Unit* unit)
        {
            int index = UnitsCollection.indexOf(_units, unit);

            if (index != -1)
            {
                GC.KeepAlive(this);
                return new Unit(this, index);
            }
            return null;
        }

        /// <summary>
        /// Найти единицу измерения (ForceUnit) по значению
        /// </summary>
        public Unit FindUnit(SelroLia.Configuration.ForceUnitType unit)
        {
            // Each case maps to a fixed unit index and resolves it through Application.Units
            // rather than this instance's _units. Any value without a case falls through to the
            // null at the end.
            switch (unit)
            {
                case SelroLia.Configuration.ForceUnitType.Newton:
                    {
                        // Newton resolves unit index 40, and KGS resolves 41 just below.
                        var GetValue = Application.Units.FindUnit(40);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.ForceUnitType.KGS:
                    {
                        var GetValue = Application.Units.FindUnit(41);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
            }

            return null;
        }

        /// <summary>
        /// Найти единицу измерения (MassUnit) по значению
        /// </summary>
        public Unit FindUnit(SelroLia.Configuration.MassUnitType unit)
        {
            // For example, Grams resolves index 21, Kilograms 20 and Pounds 23. An uncovered value
            // returns null.
            switch (unit)
            {
                case SelroLia.Configuration.MassUnitType.Grams:
                    {
                        var GetValue = Application.Units.FindUnit(21);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.MassUnitType.Kilograms:
                    {
                        var GetValue = Application.Units.FindUnit(20);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.MassUnitType.Pounds:
                    {
                        var GetValue = Application.Units.FindUnit(23);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
            }
            return null;
        }

        /// <summary>
        /// Найти единицу измерения (LinearUnit) по значению
        /// </summary>
        public Unit FindUnit(SelroLia.Configuration.LinearUnitType unit)
        {
            // The five fixed cases use the same indices as the Units overload below: Meters 1,
            // Millimeters 2, Centimeters 3, Feet 6 and Inches 7.
            switch (unit)
            {
                case SelroLia.Configuration.LinearUnitType.Millimeters:
                    {
                        var GetValue = Application.Units.FindUnit(2);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.LinearUnitType.Inches:
                    {
                        var GetValue = Application.Units.FindUnit(7);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.LinearUnitType.Centimeters:
                    {
                        var GetValue = Application.Units.FindUnit(3);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.LinearUnitType.Meters:
                    {
                        var GetValue = Application.Units.FindUnit(1);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.LinearUnitType.Feet:
                    {
                        var GetValue = Application.Units.FindUnit(6);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                // UserType has no fixed index, so it yields null on purpose; callers must handle a
                // null unit here.
                case SelroLia.Configuration.LinearUnitType.UserType:
                    {
                        return null;
                    }
            }
            return null;
        }

        /// <summary>
        /// Найти единицу измерения
        /// </summary>
        public Unit FindUnit(SelroLia.Configuration.Units unit)
        {
            // Mirrors the LinearUnitType mapping but has no UserType case, so that value and any
            // other unlisted value return null.
            switch (unit)
            {
                case SelroLia.Configuration.Units.Millimeters:
                    {
                        var GetValue = Application.Units.FindUnit(2);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.Units.Inches:
                    {
                        var GetValue = Application.Units.FindUnit(7);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.Units.Centimeters:
                    {
                        var GetValue = Application.Units.FindUnit(3);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.Units.Meters:
                    {
                        var GetValue = Application.Units.FindUnit(1);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
                case SelroLia.Configuration.Units.Feet:
                    {
                        var GetValue = Application.Units.FindUnit(6);
                        GC.KeepAlive(this);
                        return GetValue;
                    }
            }
            return null;
        }

        /// <summary>
        /// Найти единицу измерения по ее идентификатору
        /// </summary>
        public unsafe Unit FindUnit(Guid unitID)
        {
            // Resolves the id to a native pointer, which is null when no unit has that id.
            tftypes.Unit* unitRestored;
            unitRestored = GetNativeUnit(unitID);
            if (unitRestored != null)
            {
                // As with unit types, the wrapper's index is read from the native item rather than
                // searched for in _units.
                Unit returnValue = new Unit(this, UnitsCollection.unitGetIndex(unitRestored));
                GC.KeepAlive(this);
                return returnValue;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Найти единицу измерения
        /// по ее индексу
        /// </summary>
        public unsafe Unit FindUnit(int index)
        {
            // Unlike the Guid overload, the caller's index is used as-is once unitItem confirms an
            // item exists there. For example, FindUnit(3) wraps index 3, or returns null if that
            // slot is empty.
            tftypes.Unit* unitRestored = UnitsCollection.unitItem(_units, index);
            GC.KeepAlive(this);
            if (unitRestored != null)
            {
                return new Unit(this, index);
            }
            return null;
        }

        /// <summary>
        /// Единицы измерения
        /// </summary>
        public CommonUnits CommonUnits
        {
            get
            {
                // Created on first access and reused after that; the instance shares this manager.
                if (_commonUnits == null)
                {
                    _commonUnits = new CommonUnits(this);
                }
                return _commonUnits;
            }
        }

        private CommonUnits _commonUnits;

        /// <summary>
        /// Only stores the pointer without checking it. Every later lookup reads through this
        /// value.
        /// </summary>
        internal unsafe UnitsManager(tftypes.Units* units)
        {
            _units = units;
        }

        /// <summary>
        /// Hands the raw collection pointer to other internal code that must call the native
        /// collection directly.
        /// </summary>
        internal unsafe tftypes.Units* GetNativeManager()
        {
            return _units;
        }

        /// <summary>
        /// Returns the raw, possibly null, item pointer for an index, with no wrapper object.
        /// </summary>
        internal unsafe tftypes.UnitType* GetNativeUnitType(int index)
        {
            tftypes.UnitType* unitType = UnitsCollection.unitTypeItem(_units, index);
            GC.KeepAlive(this);
            return unitType;
        }

        /// <summary>
        /// Unit counterpart of GetNativeUnitType. A null result means the index has no unit.
        /// </summary>
        internal unsafe tftypes.Unit* GetNativeUnit(int index)
        {
            tftypes.Unit* unit = UnitsCollection.unitItem(_units, index);
            GC.KeepAlive(this);
            return unit;
        }
    }
}
