/*
 * Exposes a native model formula as a ModelObject, where every property reads or writes the
 * FORMULA behind the object's handle through Module1 calls. Reads go through HandleForGet and
 * writes through HandleForSet. Each access ends with GC.KeepAlive, which keeps the wrapper
 * reachable until the native call that used its raw pointer has finished. Nothing is cached, so
 * every getter queries the native side again. Native enums become public ones either by direct
 * cast or by an explicit mapping that falls back to the public default for unrecognised values.
 */
using System;
using System.Runtime.InteropServices;
using tftypes;
using tfmdl;

namespace SelroLia.Model
{
    using SelroLia.Model.Units;

    public class Variable : ModelObject
    {
        internal Variable(IntPtr Handle) : base(Handle, false)
        {
        }

        /// <summary>
        /// Calls pkm on this formula directly, with no -1 fallback, unlike the holder classes that
        /// may be unbound.
        /// </summary>
        internal unsafe Int32 VarIndex
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Int32 result = Module1.pkm(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        #region DocumentPropertyType
        /// <summary>
        /// The values run consecutively from Title (0x00010000) to Mass, then skip to Revision. The
        /// DocumentProperty getter uses Title and Revision as its inclusive range bounds.
        /// </summary>
        public enum DocumentPropertyType
        {
            Undefined = 0,
            Title = 65536,                                                                                      //     0x00010000
            Designation = 65537,                                                                                //     0x00010001
            Company = 65538,                                                                                    //     0x00010002
            Author = 65539,                                                                                     //     0x00010003
            Material1 = 65540,                                                                                  //     0x00010004
            Material2 = 65541,                                                                                  //     0x00010005
            Material3 = 65542,                                                                                  //     0x00010006
            Type = 65543,                                                                                       //     0x00010007
            Mass = 65544,                                                                                       //     0x00010008
            Revision = 65546,                                                                                   //     0x0001000A
        }
        #endregion
        public unsafe DocumentPropertyType DocumentProperty
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    {
                        // ptx is called up to three times; a raw value outside the Title to
                        // Revision range becomes Undefined.
                        UInt32 result = ((Module1.ptx(formula) >= (UInt32)DocumentPropertyType.Title) && (Module1.ptx(formula)
          <= (UInt32)DocumentPropertyType.Revision)) ? (Module1.ptx(formula)) : ((UInt32)DocumentPropertyType.Undefined);
                        GC.KeepAlive(this);
                        return (DocumentPropertyType)result;
                    }
                }
            }
            set
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    // The value is written without a range check, so Undefined or any cast integer
                    // reaches ptw as it is.
                    Module1.ptw(formula, (UInt32)value);
                    GC.KeepAlive(this);
                }
            }
        }
        public override ObjectType GroupType => ObjectType.Variable;
        public unsafe VariableListType ListType
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // The native list type is cast straight to VariableListType, so the two enums
                    // have to keep matching numeric values.
                    FORMULA.LIST_TYPE result = Module1.nmi(formula);
                    GC.KeepAlive(this);
                    return (VariableListType)result;
                }
            }
        }
        public unsafe override String Name
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // ReadAtlString copies the native name into a new managed string on each call.
                    string result = Module1.ReadAtlString(Module1.nmb(formula));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe Double RealValue
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // Read fresh from the formula on each access; Parameter, IntParameter and
                    // BoolParameter copy it only at the moment they are bound.
                    double result = Module1.nma(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    // Writes through the write handle; holders already bound to this variable keep
                    // their old copy until they are rebound.
                    Module1.ptt(formula, value);
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe String TextValue
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // StringParameter copies this text when it is bound to the variable.
                    String result = Module1.ReadAtlString(Module1.nlz(formula));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe Boolean IsReal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Boolean result = Module1.pts(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe Boolean IsText
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Boolean result = Module1.ptq(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        /// <summary>
        /// Reading uses nmc, while writing goes through ptp, the same call IsFunction uses to clear
        /// this flag.
        /// </summary>
        public unsafe Boolean External
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Boolean result = Module1.nmc(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    // Switching on is written only when pto reports true, the same check
                    // IsConstant reads; otherwise the request is silently dropped. Switching off
                    // is always written.
                    if (value)
                    {
                        FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                        if (Module1.pto(formula))
                        {
                            FORMULA* formula2 = (FORMULA*)HandleForSet.ToPointer();
                            Module1.ptp(formula2, value);
                        }
                    }
                    else
                    {
                        FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                        Module1.ptp(formula, value);
                    }
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe Boolean IsConstant
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Boolean result = Module1.pto(formula) ? true : false;
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe Boolean IsUsed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Boolean result = Module1.ptn(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe String Expression
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    String result = Module1.ReadAtlString(Module1.mlb(formula));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe String Comment
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    String result = Module1.ReadAtlString(Module1.ptl(formula));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe SelroLia.Model.Units.Unit Unit
        {
            get
            {
                unsafe
                {
                    Unit value;
                    unsafe
                    {
                        FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                        // Resolves the native unit pointer returned by ptj into a managed Unit
                        // through Application.Units.FindUnit.
                        value = SelroLia.Application.Units.FindUnit(Module1.ptj(formula));
                    }
                    GC.KeepAlive(this);
                    return value;
                }
            }
            set
            {
                unsafe
                {
                    // A null unit reaches pti as a null native pointer.
                    tftypes.Unit* nativeObj = value != null ? value.GetNativeObj() : null;
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    Module1.pti(formula, nativeObj);
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe Boolean AutoUnit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Boolean result = Module1.pth(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    Module1.ptg(formula, value);
                    GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Creates a new tolerance wrapper on every access; since it holds only this variable,
        /// separate instances act on the same native state.
        /// </summary>
        public VariableTolerance Tolerance => new VariableTolerance(this);
        public unsafe bool Hidden
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    bool result = (Module1.pta(formula)) ? true : false;
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    Module1.psz(formula, value);
                    GC.KeepAlive(this);
                }
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean DeleteAllValueListStrings()
        {
            unsafe
            {
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // Returns false without changing anything unless the list type is ADDING or
                    // zero. Only in those two cases is psp called on the write handle and true
                    // returned.
                    if (Module1.nmi(formula) != FORMULA.LIST_TYPE.ADDING && ((Int32)Module1.nmi(formula)) != 0)
                    {
                        GC.KeepAlive(this);
                        return false;
                    }
                }
                FORMULA* formula2 = (FORMULA*)HandleForSet.ToPointer();
                Module1.psp(formula2);
                GC.KeepAlive(this);
                return true;
            }
        }
        public unsafe String AssemblyVariableName
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // Returns text only when ptf reports AssemblyLinkType.ModelVariable; any other
                    // link type gives String.Empty.
                    if (Module1.ptf(formula) == AssemblyLinkType.ModelVariable)
                    {
                        FORMULA* formula2 = (FORMULA*)HandleForGet.ToPointer();
                        String result = new String(Module1.pte(formula2));
                        GC.KeepAlive(this);
                        return result;
                    }
                }
                GC.KeepAlive(this);
                return String.Empty;
            }
        }
        public unsafe Boolean IsFunction
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    Boolean result = Module1.ptd(formula);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    // After the function flag is written, External is always cleared through
                    // ptp(false), whichever value was set.
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    Module1.ptc(formula, value);
                    FORMULA* formula2 = (FORMULA*)HandleForSet.ToPointer();
                    Module1.ptp(formula2, false);
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe String GroupName
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // The buffer from pso is read through lrq and copied into a new managed
                    // string.
                    String result = new String(Module1.lrq((NativeCharBuffer*)Module1.pso(formula)));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        #region External document
        public unsafe String PdmParameterDescription
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    String result = Module1.ReadAtlString(Module1.psm(formula));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe PdmConnectionDirection PdmConnectionDirection
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    FORMULA.EDOCsConnectionDirection edocsConnectionDirection = Module1.psk(formula);
                    // CONNECTION_FROM_PDM maps to FromPdm and CONNECTION_FROM_CAD maps to FromCad;
                    // any other native value yields the default PdmConnectionDirection.
                    return (edocsConnectionDirection != FORMULA.EDOCsConnectionDirection.CONNECTION_FROM_PDM) ? ((edocsConnectionDirection == FORMULA.EDOCsConnectionDirection.CONNECTION_FROM_CAD) ? PdmConnectionDirection.FromCad : default(PdmConnectionDirection)) : PdmConnectionDirection.FromPdm;
                }
            }
            set
            {
                unsafe
                {
                    // The reverse mapping starts from the native default, so a value other than
                    // FromPdm or FromCad is written as that default.
                    FORMULA.EDOCsConnectionDirection value2 = default(FORMULA.EDOCsConnectionDirection);
                    if (value != PdmConnectionDirection.FromPdm)
                    {
                        if (value == PdmConnectionDirection.FromCad)
                        {
                            value2 = FORMULA.EDOCsConnectionDirection.CONNECTION_FROM_CAD;
                        }
                    }
                    else
                    {
                        value2 = FORMULA.EDOCsConnectionDirection.CONNECTION_FROM_PDM;
                    }
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    Module1.psj(formula, value2);
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe PdmParameterType PdmParameterType
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    FORMULA.DOCsParameterType docsParameterType = Module1.psi(formula);
                    // Four native parameter types map to their namesakes; anything else becomes
                    // the default PdmParameterType.
                    return (docsParameterType != FORMULA.DOCsParameterType.DOCP_NOMENCLATURE) ? ((docsParameterType != FORMULA.DOCsParameterType.DOCP_DOCUMENT) ? ((docsParameterType != FORMULA.DOCsParameterType.DOCP_FILE) ? ((docsParameterType == FORMULA.DOCsParameterType.DOCP_CONFIGURATIONSETTINGS) ? PdmParameterType.ConfigurationSettings : default(PdmParameterType)) : PdmParameterType.File) : PdmParameterType.Document) : PdmParameterType.Nomenclature;
                }
            }
            set
            {
                unsafe
                {
                    // Values not listed in the switch leave value2 at the native default, and that
                    // default is what psh receives.
                    FORMULA.DOCsParameterType value2 = default(FORMULA.DOCsParameterType);
                    switch (value)
                    {
                        case PdmParameterType.Nomenclature:
                            value2 = FORMULA.DOCsParameterType.DOCP_NOMENCLATURE;
                            break;
                        case PdmParameterType.Document:
                            value2 = FORMULA.DOCsParameterType.DOCP_DOCUMENT;
                            break;
                        case PdmParameterType.File:
                            value2 = FORMULA.DOCsParameterType.DOCP_FILE;
                            break;
                        case PdmParameterType.ConfigurationSettings:
                            value2 = FORMULA.DOCsParameterType.DOCP_CONFIGURATIONSETTINGS;
                            break;
                    }
                    FORMULA* formula = (FORMULA*)HandleForSet.ToPointer();
                    Module1.psh(formula, value2);
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe String PdmParameterFormat
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    String result = new String(Module1.lrq((NativeCharBuffer*)Module1.psg(formula)));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        #endregion
        public unsafe Boolean ErrorState
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    // True when pse returns zero; the raw native code itself is not exposed.
                    bool result = Module1.pse(formula) == 0;
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public unsafe String ErrorString
        {
            get
            {
                unsafe
                {
                    FORMULA* formula = (FORMULA*)HandleForGet.ToPointer();
                    String result = Module1.ReadAtlString(Module1.psd(formula));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        /// <summary>
        /// Raw formula pointers for reading and writing, used by VariableTolerance to call the
        /// native tolerance functions directly.
        /// </summary>
        internal unsafe tfmdl.FORMULA* repGet
        {
            get
            {
                tfmdl.FORMULA* result = (tfmdl.FORMULA*)HandleForGet.ToPointer();
                GC.KeepAlive(this);
                return result;
            }
        }
        internal unsafe tfmdl.FORMULA* repSet
        {
            get
            {
                tfmdl.FORMULA* result = (tfmdl.FORMULA*)HandleForSet.ToPointer();
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
