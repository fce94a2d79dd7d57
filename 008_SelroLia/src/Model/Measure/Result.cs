using System.Collections.Generic;

namespace SelroLia.Model.Measure
{
    /// <summary>
    /// A named group of measurement values that a plugin gives back when results are asked for.
    /// </summary>
    public class Result
    {
        private string _name;
        private List<Value> _values;

        public Result(string name, List<Value> values)
        {
            _name = name;
            _values = values;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }
        public List<Value> Values
        {
            get
            {
                return _values;
            }
        }
    }
}
