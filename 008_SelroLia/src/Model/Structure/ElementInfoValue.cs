/*
 * Exposes one parameter value, keyed by a Guid, of an element snapshot held in an ElementInfo. The
 * native value comes from GetValue and is turned into a .NET object, an attached formula Variable,
 * or status flags; the document that the formula lookup needs comes from the owning ElementInfo.
 * Members that have no meaning for this kind of value return null: the element type, the enum
 * value and the parameter info. AttachedVariable, IsOverrideSource and IsFromStatus answer null or
 * false when the native value is missing.
 */
using System;
using System.Runtime.InteropServices;
using tfmdl;

namespace SelroLia.Model.Structure
{
    public partial class ElementInfoValue : BaseValue
    {
        /// <summary>
        /// Owning snapshot; when it is null, GetDoc returns null.
        /// </summary>
        private ElementInfo _info;

        protected internal ElementInfoValue(ElementInfo info, Guid id) : base(id)
        {
            _info = info;
        }

        protected internal override ElementType getElementType()
        {
            return null;
        }

        internal unsafe CTfw32Doc* GetDoc()
        {
            ElementInfo _info = this._info;
            if (_info != null)
            {
                CTfw32Doc* ptr = _info.GetDoc();
                // The document is taken from the owning ElementInfo on every call.
                GC.KeepAlive(this);
                return ptr;
            }
            GC.KeepAlive(this);
            return null;
        }

        public unsafe Object AsObject
        {
            get 
            {
                // Converts the native tagged value into a .NET object; GetAsObject below does the
                // same conversion.
                Object Result = Module1.TagToObject(GetValue());
                GC.KeepAlive(this);
                return Result;
            }
        }

        public TypeValue AsEnumValue => null;

        public unsafe Variable AttachedVariable
        {
            get
            {
                tftypes.Value* val = GetValue();
                CTfw32Doc* doc = GetDoc();
                // The formula lookup needs both the value and the document. If either is missing,
                // or the value carries no formula, the result is null.
                if (val != null && doc != null)
                {
                    FORMULA* formula = Module1.FormulaFromValue(val, doc);
                    if (formula != null)
                    {
                        // The FORMULA pointer is handled as a model object and wrapped as a
                        // Variable.
                        Variable result = Module1.ModelObjectFromPointer<Variable>((CTFObject*)formula);
                        GC.KeepAlive(this);
                        return result;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        public unsafe bool IsOverrideSource
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                tftypes.Value* val = GetValue();
                // A missing value counts as not being an override source.
                if (val != null)
                {
                    bool result = Module1.ValueIsOverrideSource(val);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return false;
            }
        }

        public unsafe bool IsFromStatus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                tftypes.Value* val = GetValue();
                bool result;
                // Short-circuit evaluation keeps ValueIsFromStatus from ever being called with a
                // null value.
                if (val != null && Module1.ValueIsFromStatus(val))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ParameterInfo GetParameterInfo()
        {
            return null;
        }

        public override unsafe Object GetAsObject()
        {
            Object Result = Module1.TagToObject(GetValue());
            GC.KeepAlive(this);
            return Result;
        }

        public override string GetAsString()
        {
            return AsString;
        }

        public override string GetExpressionResult()
        {
            return ExpressionResult;
        }

        public override TypeValue GetAsEnumValue()
        {
            return null;
        }

        public override Variable GetAttachedVariable()
        {
            return AttachedVariable;
        }

        public override SelroLia.Model.Units.Unit GetUnit()
        {
            return Unit;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GetIsFromStatus()
        {
            return IsFromStatus;
        }

        /// <summary>
        /// forSet is ignored: the same ElementInfo serves both reads and writes.
        /// </summary>
        private ElementInfo GetElemInfo([MarshalAs(UnmanagedType.U1)] bool forSet)
        {
            return _info;
        }

        private unsafe tftypes.InstanceSnapshot* GetInfo([MarshalAs(UnmanagedType.U1)] bool forSet)
        {
            // Delegates to the owning ElementInfo and passes forSet through.
            tftypes.InstanceSnapshot* result = _info.GetInfo(forSet);
            GC.KeepAlive(this);
            return result;
        }
    }
}
