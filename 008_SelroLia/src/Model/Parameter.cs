/*
 * Wraps a numeric argument that is either a constant or bound to a model Variable, optionally
 * tagged with a Unit. Binding a variable copies its RealValue into _value, converting it from the
 * variable's unit to this parameter's unit through NativeMethods.ConvertUnitValue when both units
 * exist. Assigning Value drops the binding. GetAuxParameter passes the cached value, the variable
 * index (or -1) and the native unit pointer to a native RealParameter. Conversion only runs once
 * both a variable and a unit are present, so the order in which Variable and Unit are assigned
 * affects the stored number.
 */
using System;
using tfaux;
using tftypes;
using tfmdl;

namespace SelroLia.Model
{
    using SelroLia.Model.Units;

    public partial class Parameter
    {
        private Variable _variable;
        /// <summary>
        /// Cached number: either the constant, or the variable's value as last copied and
        /// converted; getters never re-read the variable.
        /// </summary>
        private Double _value;
        private Unit _unit;

        /// <summary>
        /// Returns the native index of the bound variable's formula from pkm, or -1 when no
        /// variable is bound.
        /// </summary>
        internal unsafe Int32 VarIndex
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (_variable == null) ? null : ((FORMULA*)_variable.HandleForGet.ToPointer());
                    Int32 result = (formula == null) ? (-1) : Module1.pkm(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        /// <summary>
        /// The Int16 and Int32 overloads only widen their arguments and funnel into the
        /// Double/Int32 constructor.
        /// </summary>
        internal unsafe Parameter(TFDocument* doc, Int32 value, Int16 varIndex) : this(doc
          , (Double)value, (Int32)varIndex)
        {
        }
        internal unsafe Parameter(TFDocument* doc, Double value, Int16 varIndex) : this(doc
          , value, (Int32)varIndex)
        {
        }
        internal unsafe Parameter(TFDocument* doc, Int32 value, Int32 varIndex) : this
          (doc, (Double)value, varIndex)
        {
        }
        /// <summary>
        /// For varIndex &gt;= 0, mgh looks the formula up in doc; if it is found, the variable is
        /// bound through the Variable setter and the value argument is ignored. No conversion
        /// happens there, because _unit is still null. A negative index, or a null lookup, keeps
        /// the given number unbound; for example, (doc, 5, -1) gives Value 5 and Variable null.
        /// </summary>
        internal unsafe Parameter(TFDocument* doc, Double value, Int32 varIndex)
        {
            _value = 0.0;
            if (varIndex >= 0)
            {
                {
                    FORMULA* formula = Module1.mgh(doc, varIndex);
                    if (formula != null)
                    {
                        IntPtr rep = new IntPtr((void*)formula);
                        Variable = (Variable)ModelObject.FromHandle(rep);
                        return;
                    }
                }
                _value = value;
                _variable = null;
                return;
            }
            _value = value;
            _variable = null;
        }
        /// <summary>
        /// The unit is applied after the number; with no variable bound, the Unit setter leaves the
        /// value as typed.
        /// </summary>
        public Parameter(Int32 value, Unit unit) : this((Double)value)
        {
            Unit = unit;
        }
        public Parameter(Int32 value)
        {
            _value = 0.0;
            _value = (Double)value;
            _variable = null;
        }
        public Parameter(Double value, Unit unit) : this(value)
        {
            Unit = unit;
        }
        public Parameter(Double value)
        {
            _value = 0.0;
            _value = value;
            _variable = null;
        }
        /// <summary>
        /// Variable is assigned while _unit is still null, so nothing is converted at that point.
        /// The Unit setter then converts the variable's RealValue from its own unit into the given
        /// unit, provided the variable has a unit.
        /// </summary>
        public Parameter(Variable var, Unit unit)
        {
            _value = 0.0;
            Variable = var;
            Unit = unit;
        }
        public Parameter(Variable var)
        {
            _value = 0.0;
            Variable = var;
        }
        /// <summary>
        /// Returns a new unbound, unitless parameter with a fixed constant; every call creates a
        /// separate instance.
        /// </summary>
        public static Parameter Default()
        {
            return new Parameter(99999.0);
        }
        public unsafe Variable Variable
        {
            get { return _variable; }
            // The value is cached when the variable is set; later changes to the variable are not
            // seen until it, or a unit, is assigned again.
            set
            {
                _variable = value;
                // Assigning null clears the binding but keeps the previously cached _value.
                if (value != null)
                {
                    _value = value.RealValue;
                    // Conversion needs both the variable's unit and this parameter's unit; if
                    // either is missing, the raw RealValue is kept.
                    if (_variable.Unit != null)
                    {
                        Unit unit = _unit;
                        if (unit != null)
                        {
                            unsafe
                            {
                                tftypes.Unit* nativeObj = value.Unit.GetNativeObj();
                                tftypes.Unit* nativeObj2 = unit.GetNativeObj();
                                double value2 = _value;
                                _value = 
                                  NativeMethods.ConvertUnitValue(nativeObj, nativeObj2, value2);
                            }
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }
        public Double Value
        {
            get { return _value; }
            set
            {
                // Setting a number unbinds any variable, turning the parameter back into a
                // constant.
                _value = value;
                _variable = null;
            }
        }
        /// <summary>
        /// Truncates toward zero; for example, 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public Int32 IntValue => (Int32)_value;
        public unsafe Unit Unit
        {
            get { return _unit; }
            // Converts the bound variable's value again only when it has a unit, so for a plain
            // constant the value is left as typed.
            set
            {
                _unit = value;
                Unit unit;
                // When the new unit is null or no variable is bound, _value stays exactly as it
                // was.
                if (_variable != null && _variable.Unit != null && (unit = _unit) != null)
                {
                    unsafe
                    {
                        tftypes.Unit* nativeObj = _variable.Unit.GetNativeObj();
                        tftypes.Unit* nativeObj2 = unit.GetNativeObj();
                        double value2 = _variable.RealValue;
                        _value = NativeMethods.ConvertUnitValue(nativeObj, nativeObj2, value2);
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// These let a Variable, int or double be passed wherever a Parameter is expected; none of
        /// them sets a unit.
        /// </summary>
        public static implicit operator Parameter(Variable var) => new Parameter(var);
        public static implicit operator Parameter(Int32 value) => new Parameter(value);
        public static implicit operator Parameter(Double value) => new Parameter(value);
        /// <summary>
        /// Fills the caller's native RealParameter with the cached value, VarIndex (-1 if unbound)
        /// and the unit pointer (null if there is no unit), then returns the same pointer it was
        /// given. The two trailing arguments to muu are always false.
        /// </summary>
        internal unsafe tfaux.RealParameter* GetAuxParameter(tfaux.RealParameter* parameter)
        {
            unsafe
            {
                tftypes.Unit* localUnit = (_unit == null) ? null : _unit.GetNativeObj();
                Int32 localVarIndex = VarIndex;
                Module1.muu(parameter, _value, localVarIndex, localUnit, false, false);
                return parameter;
            }
        }
    }
}
