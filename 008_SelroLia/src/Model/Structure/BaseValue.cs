using System;
using System.Linq;
using SelroLia.Model.Units;
using tftypes;
using Unit = SelroLia.Model.Units.Unit;

namespace SelroLia.Model.Structure
{
    /// <summary>
    /// Base system type for reading parameters values
    /// </summary>
    public abstract class BaseValue
    {
        private Guid _id;

        protected internal abstract ElementType getElementType();

        /// <summary>
        /// Gets the value of the parameter as object
        /// </summary>
        /// <returns>The value of the parameter, as object</returns>
        public abstract object GetAsObject();

        /// <summary>
        /// Gets the value of the parameter as string
        /// </summary>
        /// <returns>The value of the parameter, as string</returns>
        public abstract string GetAsString();

        /// <summary>
        /// Gets the result of parameter value calculation
        /// </summary>
        /// <returns>Result value or null</returns>
        public abstract string GetExpressionResult();

        /// <summary>
        /// Gets the value of the parameter or null if the parameter is not from enum
        /// </summary>
        /// <returns>The value of parameter</returns>
        public abstract TypeValue GetAsEnumValue();

        /// <summary>
        /// Gets the variable of parameters or null if there is no variable
        /// </summary>
        /// <returns>The variable</returns>
        public abstract Variable GetAttachedVariable();

        public abstract Unit GetUnit();

        public abstract bool GetIsFromStatus();

        protected internal BaseValue(Guid id)
        {
            _id = id;
        }

        public Guid ParameterID
        {
            get { return _id; }
        }

        public virtual ParameterInfo GetParameterInfo()
        {
            // KeepAlive stops this wrapper from being collected while the native lookup is still
            // in progress.
            ParameterInfo gParmInfo = getElementType().findParameter(_id);
            GC.KeepAlive(this);
            return gParmInfo;
        }

        /// <summary>
        /// Converts the value of a value object to a string.
        /// </summary>
        /// <returns>
        /// Result of GetAsString()
        /// </returns>
        public override string ToString()
        {
            // A null string becomes empty, so ToString never returns null.
            string text = GetAsString();
            string result;
            if (text != null)
                result = text;
            else
                result = string.Empty;

            return result;
        }
    }
}
