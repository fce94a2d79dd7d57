/*
 * Provides small value holders for integer, color, string and boolean arguments that, like
 * Parameter, are either a constant or bound to a Variable. A wrapper for a variable's tolerance
 * switch is included as well. Each Variable setter copies the variable's current value once,
 * converted to the holder's type, and each Value setter drops the binding. ColorParameter keeps
 * its color as the integer Value and translates to and from System.Drawing.Color through the
 * native color table. VariableTolerance keeps no state besides the variable and acts directly on
 * its native formula.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using tftypes;
using tfmdl;

namespace SelroLia.Model
{
    public class IntParameter
    {
        Variable _variable;
        Int32 _value;

        public IntParameter(Int32 value)
        {
            _value = value;
            _variable = null;
        }
        /// <summary>
        /// Going through the Variable setter makes the constructor copy the variable's value
        /// immediately.
        /// </summary>
        public IntParameter(Variable Var) => Variable = Var;
        public Variable Variable
        {
            get { return _variable; }
            set
            {
                _variable = value;
                // RealValue is truncated toward zero, so 3.7 becomes 3; a null variable yields 0.
                _value = (value != null) ? (Int32)value.RealValue : 0;
                GC.KeepAlive(this);
            }
        }
        public Int32 Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _variable = null;
            }
        }
    }

    public class ColorParameter : IntParameter
    {
        public ColorParameter(Int32 value) : base(value) { }
        public ColorParameter(Variable Var) : base(Var) { }
        public unsafe Color Color
        {
            get
            {
                unsafe
                {
                    // Value is passed with the color table to ColorTableEntry. The returned value
                    // holds red in the low byte, green in the next byte and blue in the third; for
                    // example, 0x00336699 gives R 0x99, G 0x66 and B 0x33. The resulting Color
                    // always has alpha 255.
                    UInt32 color = (UInt32)Value;
                    UInt32 rgb = Module1.ColorTableEntry(Module1.GetColorTable(), color);
                    Color result = Color.FromArgb((Int32)(Byte)rgb, (Int32)(Byte)(((UInt16)rgb) >>
                      8), (Int32)(Byte)(rgb >> 16));
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                unsafe
                {
                    // Packs the color in the same byte layout and stores whatever psa returns for
                    // it. Alpha is ignored, and because the assignment goes through Value, any
                    // variable binding is dropped.
                    Int32 redGreen;
                    COLORTABLE* colorTable = Module1.GetColorTable();
                    Int32 red = value.R;
                    redGreen = (value.G << 8) | red;
                    UInt32 rgb = (UInt32)((value.B << 16) | redGreen);
                    Value = (Int32)Module1.psa(colorTable, rgb);
                    GC.KeepAlive(this);
                }
            }
        }
    }
    public class StringParameter
    {
        Variable _variable;
        String _value;

        /// <summary>
        /// Returns -1 when unbound, otherwise the index pkm reports for the variable's formula.
        /// </summary>
        internal unsafe Int32 VarIndex
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (_variable == null ? null : (FORMULA*)_variable.HandleForGet.ToPointer());
                    Int32 result = (formula == null) ? (-1) : Module1.pkm(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public StringParameter(String value)
        {
            _value = value;
            _variable = null;
        }
        public StringParameter(Variable Var) => Variable = Var;
        public Variable Variable
        {
            get { return _variable; }
            set
            {
                _variable = value;
                // Clearing the variable gives String.Empty rather than null.
                _value = (value != null) ? value.TextValue : String.Empty;
                GC.KeepAlive(this);
            }
        }
        public String Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _variable = null;
            }
        }
    }

    public class BoolParameter
    {
        Variable _variable;
        Boolean _value;

        public BoolParameter([MarshalAs(UnmanagedType.U1)] Boolean value)
        {
            _value = value;
            _variable = null;
        }
        public BoolParameter(Variable Var) => Variable = Var;
        public Variable Variable
        {
            get { return _variable; }
            set
            {
                _variable = value;
                if (value != null)
                {
                    // Only a strictly positive RealValue counts as true; zero and negative values
                    // give false.
                    _value = (((value.RealValue > 0.0) ? 1 : 0) != 0);
                    return;
                }
                // Clearing the variable also resets the value to false.
                _value = false;
            }
        }
        public Boolean Value
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _value; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _value = value;
                _variable = null;
            }
        }
    }
    public class VariableTolerance
    {
        private Variable _var;
        internal VariableTolerance(Variable variable) => _var = variable;
        /// <summary>
        /// Reads the flag through the variable's read pointer on every access; nothing is cached.
        /// </summary>
        public unsafe Boolean IsOn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    bool result = Module1.prz(_var.repGet);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        /// <summary>
        /// Checks the flag through the write pointer and only then calls prx with false and passes
        /// its result to prw. If the flag is already off, no further native call is made.
        /// </summary>
        public unsafe void TurnOff()
        {
            unsafe
            {
                if (Module1.prz(_var.repSet))
                {
                    Module1.prw(Module1.prx(this.
                      _var.repSet, false));
                }
                GC.KeepAlive(this);
            }
        }
    }
}
