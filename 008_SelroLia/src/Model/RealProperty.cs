/*
 * Holds a real value with a native unit pointer and resolves that pointer to the managed unit on
 * demand.
 */
namespace SelroLia.Model
{
    public class RealProperty
    {
        private double _value;
        private unsafe tftypes.Unit* _unit;

        internal unsafe RealProperty(double value, tftypes.Unit* unit)
        {
            _value = value;
            _unit = unit;
        }

        internal unsafe tftypes.Unit* GetUnit()
        {
            return _unit;
        }

        public unsafe SelroLia.Model.Units.Unit Unit
        {
            get
            {
                // Each read asks Application.Units.FindUnit again; a null native unit yields null.
                if (_unit != null)
                {
                    return Application.Units.FindUnit(_unit);
                }
                return null;
            }
        }

        public double Value
        {
            get { return _value; }
        }
    }
}
