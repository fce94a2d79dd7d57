/*
 * Binds the arrow-level settings of a Formlimits or LeaderNote object to a dialog. Each text, sign
 * and arrowhead property finds the selected arrow through GetArrow, using the ArrowIndex stored by
 * SetAdditionalIndex, and reads or writes that arrow on the model. While Object.IsDetached() is
 * true, getters return an empty string or 0 and setters do nothing. Setters call
 * RaiseOnPropertyChanged with the property's own name, so bindings and the dialog callbacks both
 * see the change. Only the two text setters hold Document.BlockCreateStringVars true, and only for
 * the duration of the model write.
 */
using SelroLia.Model;
using SelroLia.Model.Model2D;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    public abstract class BaseArrowVM : BaseVM
    {
        /// <summary>
        /// Each size adapter keeps a reference to this view model and calls GetArrow on every
        /// access, so it follows later changes to ArrowIndex. Passing true makes it the
        /// ArrowheadSize adapter; false makes it the ArrowheadHeight adapter.
        /// </summary>
        public BaseArrowVM() : base()
        {
            this.ArrowheadSize = new ArrowheadSizeParameterVM(this, true);
            this.ArrowheadSize2 = new ArrowheadSizeParameterVM(this, false);
        }

        public ArrowheadSizeParameterVM ArrowheadSize { get; set; }
        public ArrowheadSizeParameterVM ArrowheadSize2 { get; set; }

        /// <summary>
        /// Dispatches on Object.GroupType and passes ArrowIndex to the model. Any group type other
        /// than the two handled returns null. ArrowIndex is 0 until SetAdditionalIndex assigns it.
        /// </summary>
        public ObjectKnotList GetArrow()
        {
            switch (Object.GroupType)
            {
                case ObjectType.Formlimits:
                    return (Object as Formlimits).GetObjectKnotList(ArrowIndex);
                case ObjectType.LeaderNote:
                    return (Object as LeaderNote).GetObjectKnotList(ArrowIndex);
            }
            return null;
        }

        public string TextOnArrowTop
        {
            get
            {
                if (Object.IsDetached())
                    return "";
                return GetArrow().TextAboveTheLine;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                Object.Document.BlockCreateStringVars = true;
                GetArrow().TextAboveTheLine = value;
                Object.Document.BlockCreateStringVars = false;
                RaiseOnPropertyChanged("TextOnArrowTop");
            }
        }
        
        public string TextOnArrowBottom
        {
            get
            {
                if (Object.IsDetached())
                    return "";
                return GetArrow().TextUnderTheLine;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                Object.Document.BlockCreateStringVars = true;
                GetArrow().TextUnderTheLine = value;
                Object.Document.BlockCreateStringVars = false;
                RaiseOnPropertyChanged("TextOnArrowBottom");
            }
        }

        public int SignOnArrow
        {
            get
            {
                if (Object.IsDetached())
                    return 0;
                return GetArrow().SignType;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                GetArrow().SignType = value;
                RaiseOnPropertyChanged("SignOnArrow");
            }
        }

        public int ArrowheadType
        {
            get
            {
                if (Object.IsDetached())
                    return 0;
                return GetArrow().ArrowheadType;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                GetArrow().ArrowheadType = value;
                RaiseOnPropertyChanged("ArrowheadType");
            }
        }

        public int ArrowIndex { get; set; }

        public override void SetAdditionalIndex(int index)
        {
            this.ArrowIndex = index;
        }
    }
}
