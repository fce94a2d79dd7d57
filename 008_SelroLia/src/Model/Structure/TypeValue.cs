/*
 * Reads one parameter's value held on an ElementType rather than on an Element, following the same
 * path as ElementValue. The native Value from GetValue is converted into managed forms, and
 * GC.KeepAlive(this) follows each native use so the wrapper outlives the raw pointer.
 */
using System;
using System.Linq;
using tftypes;
using tfmdl;
using Unit = SelroLia.Model.Units.Unit;
using SelroLia.Model.Units;

namespace SelroLia.Model.Structure
{
    public partial class TypeValue : BaseValue
    {
        private ElementType _type;

        protected internal TypeValue(ElementType type, Guid id) : base(id)
        {
            _type = type;
        }

        /// <summary>
        /// Returns the stored type directly, with no element in between.
        /// </summary>
        protected internal override ElementType getElementType()
        {
            return _type;
        }

        public unsafe object AsObject
        {
            get
            {
                object obj = MarshalManaged.convert(GetValue());
                GC.KeepAlive(this);
                return obj;
            }
        }

        /// <summary>
        /// There is no separate expression evaluation here: the result equals AsString, and
        /// GetExpressionResult does the same.
        /// </summary>
        public string ExpressionResult
        {
            get
            {
                return AsString;
            }
        }

        /// <summary>
        /// Gets the value or null if the parameter is not from enum
        /// </summary>
        public unsafe TypeValue AsEnumValue
        {
            get
            {
                // The enum entry is resolved against the type's own document.
                Document document = _type.Document;
                TypeValue eTypeValue = MarshalManaged.convert(GetValue(), this, document);
                GC.KeepAlive(this);
                return eTypeValue;
            }
        }

        public unsafe Variable AttachedVariable
        {
            get
            {
                // This follows the same steps as ElementValue.AttachedVariable, except that the
                // format id comes from the type's native object.
                Value* gValue = GetValue();
                if (gValue != null)
                {
                    CTFObject* gCTfo = _type.repGet;
                    FORMULA* gFormula = Value.GetAttachVar(gValue, Value.Format.GetId(gCTfo));
                    if (gFormula != null)
                    {
                        Variable managed = Module1.ModelObjectFromPointer<Variable>((CTFObject*)gFormula);
                        GC.KeepAlive(this);
                        return managed;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        public unsafe bool IsFromStatus
        {
            get
            {
                Value* gValue = GetValue();
                // Short-circuiting keeps a null native value from reaching Value.IsFromStatus, so
                // the result is false in that case.
                bool flag = gValue != null && Value.IsFromStatus(gValue);
                GC.KeepAlive(this);
                return flag;
            }
        }

        public override unsafe object GetAsObject()
        {
            object obj = MarshalManaged.convert(GetValue());
            GC.KeepAlive(this);
            return obj;
        }

        public override string GetAsString()
        {
            return AsString;
        }

        public override string GetExpressionResult()
        {
            return AsString;
        }

        public override TypeValue GetAsEnumValue()
        {
            return AsEnumValue;
        }

        public override Variable GetAttachedVariable()
        {
            return AttachedVariable;
        }

        public override Unit GetUnit()
        {
            return Unit;
        }

        public override bool GetIsFromStatus()
        {
            return IsFromStatus;
        }
    }
}
