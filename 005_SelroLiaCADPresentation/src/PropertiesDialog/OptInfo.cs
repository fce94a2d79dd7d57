/*
 * Pairs one owner object with the properties to expose from it. PropName is the owner's type name
 * plus a process-wide counter, for example "Foo3" for the third OptInfo created, so each owner
 * gets its own field name in the generated class.
 */
using System.Collections.Generic;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public class OptInfo
    {
        public object Owner;
        public string PropName;
        public List<PropInfo> Properties;

        private static int CurrentOwner;
        public OptInfo(object owner)
        {
            CurrentOwner++;

            this.Owner = owner;
            this.PropName = owner.GetType().Name + CurrentOwner.ToString();

            this.Properties = new List<PropInfo>();
        }
    }
}
