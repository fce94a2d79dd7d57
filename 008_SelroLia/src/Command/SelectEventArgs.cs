/*
 * Selection event arguments in which the setter a handler calls picks the mode. Setting GroupType
 * selects by type and clears the object. Setting Object selects that object and takes its group
 * type. Setting OwnerObject selects the elements of an owner. Result records success: setting it
 * false in object mode drops the chosen object, and setting Object or OwnerObject to null forces
 * it false. Until any setter runs, Mode is SelectNone, the enum's zero value.
 */
using System;
using SelroLia.Drawing;
using SelroLia.Model;

namespace SelroLia.Command
{
    public sealed class SelectEventArgs : CursorEventArgs
    {
        private ObjectType repType;

        private ModelObject repObject;

        private ModelObject repOwnerObject;

        private bool repResult;

        private SelectEventArgs.SelectMode repMode;

        public SelectEventArgs.SelectMode Mode
        {
            get
            {
                return this.repMode;
            }
        }

        public ObjectType GroupType
        {
            get
            {
                return this.repType;
            }
            set
            {
                // Changing the type discards any object set earlier, so a later read of Object
                // returns null.
                this.repType = value;
                this.repObject = null;
                this.repMode = SelectEventArgs.SelectMode.SelectType;
            }
        }

        public ModelObject Object
        {
            get
            {
                return this.repObject;
            }
            set
            {
                this.repObject = value;
                // A null object gives ObjectType.Undefined and a false result. A non-null object
                // leaves Result as it was.
                ObjectType type;
                if (value != null)
                {
                    type = value.GroupType;
                }
                else
                {
                    type = ObjectType.Undefined;
                }
                this.repType = type;
                this.repMode = SelectEventArgs.SelectMode.SelectObject;
                if (value == null)
                {
                    this.repResult = false;
                }
            }
        }

        public ModelObject OwnerObject
        {
            get
            {
                return this.repOwnerObject;
            }
            set
            {
                this.repOwnerObject = value;
                // Leaves repObject and repType untouched, so an object set earlier can still be
                // read through Object.
                this.repMode = SelectEventArgs.SelectMode.SelectObjectElements;
                if (value == null)
                {
                    this.repResult = false;
                }
            }
        }

        public bool Result
        {
            get
            {
                return this.repResult;
            }
            // Order matters. Setting Object and then Result to false clears the object. Setting
            // Result to false after OwnerObject or GroupType keeps the other fields as they are.
            set
            {
                this.repResult = value;
                if (this.repMode == SelectEventArgs.SelectMode.SelectObject && !value)
                {
                    this.repObject = null;
                }
            }
        }

        internal SelectEventArgs()
        {
        }

        public enum SelectMode
        {
            SelectNone,
            SelectType,
            SelectObject,
            SelectObjectElements
        }
    }
}
