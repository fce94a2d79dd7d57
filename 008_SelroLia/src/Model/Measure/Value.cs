/*
 * Measurement value exposing a name, description, text, nullable real number and unit, all
 * read-only. The only constructor fills in name, description and text. Nothing in this class
 * assigns RealValue or Unit, so both keep their default null.
 */
namespace SelroLia.Model.Measure
{
    public class Value
    {
        private string _name;
        private string _description;
        private double? _realValue;
        private SelroLia.Model.Units.Unit _unit;
        private string _textValue;   
        
        public Value(string name, string description, string value)
        {
            _name = name;
            _description = description;
            _textValue = value;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
        }
        public double? RealValue
        {
            get
            {
                return _realValue;
            }
        }
        public SelroLia.Model.Units.Unit Unit
        {
            get
            {
                return _unit;
            }
        }
        public string TextValue
        {
            get
            {
                return _textValue;
            }
        }
    }
}
