/*
 * Reads one parameter's value from an Element through the native Value pointer returned by
 * GetValue. It converts that value to a managed object, an enum value, an attached variable or
 * status flags, and the BaseValue overrides forward to these properties. Each accessor calls
 * GC.KeepAlive(this) after its native work so the wrapper is not collected while the raw pointer
 * is still in use.
 */
using System;
using System.Linq;
using tftypes;
using tfmdl;
using Unit = SelroLia.Model.Units.Unit;
using SelroLia.Model.Units;

namespace SelroLia.Model.Structure
{
    public partial class ElementValue : BaseValue
    {
        private Element _element;

        protected internal ElementValue(Element element, Guid id) : base(id)
        {
            _element = element;
        }

        /// <summary>
        /// BaseValue.GetParameterInfo looks up parameter metadata on the element's type obtained
        /// here.
        /// </summary>
        protected internal override ElementType getElementType()
        {
            ElementType gElementType = _element.ElementType;
            GC.KeepAlive(this);
            return gElementType;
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
        /// Gets the value of the parameter or null if the parameter is not from enum
        /// </summary>
        public unsafe TypeValue AsEnumValue
        {
            get
            {
                // This value and the element's document are passed in so the conversion can
                // resolve the enum entry.
                TypeValue eTypeValue = MarshalManaged.convert(GetValue(), this, _element.Document);
                GC.KeepAlive(this);
                return eTypeValue;
            }
        }

        public unsafe Variable AttachedVariable
        {
            get
            {
                // A null native value and a missing attached formula both give null. The formula
                // pointer is reinterpreted as a CTFObject to obtain its managed Variable wrapper.
                Value* gValue = GetValue();
                if (gValue != null)
                {
                    CTFObject* gCTfo = _element.repGet;
                    // The format id comes from the element's native object, read through repGet.
                    FORMULA* gFormula = Value.GetAttachVar(gValue, Value.Format.GetId(gCTfo));
                    if (gFormula != null)
                    {
                        Variable managed = Module1.ModelObjectFromPointer<Variable>((CTFObject*)(void*)gFormula);
                        GC.KeepAlive(this);
                        return managed;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        public unsafe bool IsOverrideSource
        {
            get
            {
                // Returns false when there is no native value; otherwise it returns the native
                // override flag.
                bool result = false;
                Value* gValue = GetValue();
                if (gValue != null)
                {
                    result = Value.IsOverride(gValue);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return false;
            }
        }

        public unsafe bool IsFromStatus
        {
            get
            {
                Value* gValue = GetValue();
                // Short-circuiting keeps Value.IsFromStatus from ever receiving a null pointer.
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

        /// <summary>
        /// Unlike TypeValue, this reads a separate ExpressionResult property instead of AsString.
        /// </summary>
        public override string GetExpressionResult()
        {
            return ExpressionResult;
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
