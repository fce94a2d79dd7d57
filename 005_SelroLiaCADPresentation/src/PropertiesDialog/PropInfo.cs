/*
 * Describes one property to expose: its name, type, value, attributes, read-only flag and category
 * node. DynName appends a static counter that goes up with every construction, so a PropInfo named
 * Width created fifth overall gets "Width5". This keeps names unique when two owners have a
 * property of the same name. RunTimeCompiler uses DynName as the generated property's name.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public class PropInfo
    {
        private static int CurrentProp;
        public PropInfo(string name, bool isReadOnly, Type type, object value, List<Attribute> attributes, BasePropertiesTreeNodeVM prefixCategory)
        {
            CurrentProp++;
            PrefixCategory = prefixCategory;
            Name = name;
            IsReadOnly = isReadOnly;
            Type = type;
            Value = value;
            DynName = name + CurrentProp.ToString();
            Attributes = attributes;
        }
        public string Name { get; set; }
        public bool IsReadOnly { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
        public List<Attribute> Attributes { get; set; }
        public string DynName { get; set; }
        public BasePropertiesTreeNodeVM PrefixCategory { get; set; }
    }
}
