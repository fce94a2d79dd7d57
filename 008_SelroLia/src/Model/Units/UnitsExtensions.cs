/*
 * Converts between a parameter's UnitIndex and a Unit object. Index -1 stands for a null parameter
 * or a null unit.
 */
using SelroLia.Model.Data.ProductStructure;

namespace SelroLia.Model.Units
{
    public class UnitsExtensions
    {
        public static Unit GetUnit(ParameterDescriptor parameter)
        {
            return Application.Units.FindUnit(parameter == null ? -1 : parameter.UnitIndex);
        }

        public unsafe static void SetUnit(ParameterDescriptor parameter, Unit unit)
        {
            parameter.UnitIndex = unit != null ? unit.GetIndex() : -1;
        }
    }
}
