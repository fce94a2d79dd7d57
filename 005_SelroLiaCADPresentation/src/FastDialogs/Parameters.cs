/*
 * Adapters that let a parameter control edit one value of a fast-dialog view model through
 * IObjectParameterInterface. ParameterForControl carries a numeric model parameter as
 * ModelParameterEx, and TextForControl carries a string. Each adapter holds its owning view model
 * and reads the model object through it on every access. Writes are followed by a
 * RaiseOnPropertyChanged on the owner, so bindings and dialog callbacks see the change. Values are
 * cast between Parameter and ModelParameterEx in both directions.
 */
using SelroLia.CAD.Presentation.PropertiesDialog.UserControls;
using SelroLia.ControlService;
using SelroLia.Model;
using SelroLia.Model.Model2D;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    public class ArrowSizeParameterVM : IObjectParameterInterface
    {
        /// <summary>
        /// start selects the dimension's StartArrowSize side; otherwise the adapter works on
        /// EndArrowSize.
        /// </summary>
        public ArrowSizeParameterVM(DimDialogsVM mainVM, bool start)
        {
            MainVM = mainVM;
            Start = start;
        }

        public DimDialogsVM MainVM { get; private set; }
        public bool Start { get; private set; }

        /// <summary>
        /// Returns the size of the side chosen by Start from whichever of the three dimension base
        /// types matches, or null when none does.
        /// </summary>
        public ModelParameterEx ParameterForControl
        {
            get
            {
                if (MainVM.Dim is LinearDimensionBase)
                {
                    if (Start)
                        return (ModelParameterEx)(MainVM.Dim as LinearDimensionBase).StartArrowSize;
                    else
                        return (ModelParameterEx)(MainVM.Dim as LinearDimensionBase).EndArrowSize;
                }
                if (MainVM.Dim is AngularDimensionBase)
                {
                    if (Start)
                        return (ModelParameterEx)(MainVM.Dim as AngularDimensionBase).StartArrowSize;
                    else
                        return (ModelParameterEx)(MainVM.Dim as AngularDimensionBase).EndArrowSize;
                }
                if (MainVM.Dim is CircularDimensionBase)
                {
                    if (Start)
                        return (ModelParameterEx)(MainVM.Dim as CircularDimensionBase).StartArrowSize;
                    else
                        return (ModelParameterEx)(MainVM.Dim as CircularDimensionBase).EndArrowSize;
                }
                return null;
            }
            // While MainVM.BothArrows is set, the value goes to both ends regardless of Start;
            // otherwise it goes only to this adapter's side. After any matching write, both
            // "StartArrowSize" and "EndArrowSize" are raised so both size controls refresh.
            set
            {
                if (MainVM.Dim is LinearDimensionBase)
                {
                    if (MainVM.BothArrows)
                    {
                        (MainVM.Dim as LinearDimensionBase).StartArrowSize = (Parameter)value;
                        (MainVM.Dim as LinearDimensionBase).EndArrowSize = (Parameter)value;
                    }
                    else if (Start)
                        (MainVM.Dim as LinearDimensionBase).StartArrowSize = (Parameter)value;
                    else
                        (MainVM.Dim as LinearDimensionBase).EndArrowSize = (Parameter)value;
                    MainVM.RaiseOnPropertyChanged("StartArrowSize");
                    MainVM.RaiseOnPropertyChanged("EndArrowSize");
                }
                if (MainVM.Dim is AngularDimensionBase)
                {
                    if (MainVM.BothArrows)
                    {
                        (MainVM.Dim as AngularDimensionBase).StartArrowSize = (Parameter)value;
                        (MainVM.Dim as AngularDimensionBase).EndArrowSize = (Parameter)value;
                    }
                    else if (Start)
                        (MainVM.Dim as AngularDimensionBase).StartArrowSize = (Parameter)value;
                    else
                        (MainVM.Dim as AngularDimensionBase).EndArrowSize = (Parameter)value;
                    MainVM.RaiseOnPropertyChanged("StartArrowSize");
                    MainVM.RaiseOnPropertyChanged("EndArrowSize");
                }
                if (MainVM.Dim is CircularDimensionBase)
                {
                    if (MainVM.BothArrows)
                    {
                        (MainVM.Dim as CircularDimensionBase).StartArrowSize = (Parameter)value;
                        (MainVM.Dim as CircularDimensionBase).EndArrowSize = (Parameter)value;
                    }
                    else if (Start)
                        (MainVM.Dim as CircularDimensionBase).StartArrowSize = (Parameter)value;
                    else
                        (MainVM.Dim as CircularDimensionBase).EndArrowSize = (Parameter)value;
                    MainVM.RaiseOnPropertyChanged("StartArrowSize");
                    MainVM.RaiseOnPropertyChanged("EndArrowSize");
                }
            }
        }

        public string TextForControl
        {
            get
            {
                return null;
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }
    }
    
    /// <summary>
    /// Presents DimDialogsVM.TextBefore as text for a control. Writes go through that property, so
    /// they get its BlockCreateStringVars handling and its TextBefore notification.
    /// </summary>
    public class DimensionTextVM : IObjectParameterInterface
    {
        public DimDialogsVM MainVM { get; private set; }

        public DimensionTextVM(DimDialogsVM mainVM)
        {
            MainVM = mainVM;
        }

        public ModelParameterEx ParameterForControl
        {
            get
            {
                return null;
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }

        public string TextForControl
        {
            get
            {
                return MainVM.TextBefore;
            }
            set
            {
                MainVM.TextBefore = value;
            }
        }
    }

    public class TolerDimValueVM : IObjectParameterInterface
    {
        public TolerDimValueVM(TolerDialogsVM mainVM)
        {
            MainVM = mainVM;
        }

        public TolerDialogsVM MainVM { get; private set; }

        /// <summary>
        /// Reads and writes MainVM.Toler.DimValue. While the object is detached, the getter returns
        /// null and writes are ignored; after a write, "DimValue" is raised.
        /// </summary>
        public ModelParameterEx ParameterForControl
        {
            get
            {
                if (MainVM.Object.IsDetached())
                    return null;
                return (ModelParameterEx)MainVM.Toler.DimValue;
            }
            set
            {
                if (MainVM.Object.IsDetached())
                    return;
                MainVM.Toler.DimValue = (Parameter)value;
                MainVM.RaiseOnPropertyChanged("DimValue");
            }
        }
    }

    public class ArrowheadSizeParameterVM : IObjectParameterInterface
    {
        /// <summary>
        /// isWidth true binds the arrowhead's ArrowheadSize, and false binds its ArrowheadHeight.
        /// BaseArrowVM creates one adapter of each kind.
        /// </summary>
        public ArrowheadSizeParameterVM(BaseArrowVM vm, bool isWidth)
        {
            MainVM = vm;
            _isWidth = isWidth;
        }

        public BaseArrowVM MainVM { get; private set; }
        private bool _isWidth { get; set; }

        /// <summary>
        /// Each access calls GetArrow again, so the value follows whichever arrow MainVM.ArrowIndex
        /// currently selects.
        /// </summary>
        public ModelParameterEx ParameterForControl
        {
            get
            {
                if (MainVM.Object.IsDetached())
                    return null;
                if (_isWidth)
                    return (ModelParameterEx)MainVM.GetArrow().ArrowheadSize;
                return (ModelParameterEx)MainVM.GetArrow().ArrowheadHeight;
            }
            set
            {
                if (MainVM.Object.IsDetached())
                    return;
                // A negative value is clamped to 0 only when no Variable is attached to the
                // parameter. For example, -3 with no variable becomes 0, while -3 with a variable
                // is kept as given.
                Parameter a = (Parameter)value;
                if (a.Value < 0 && a.Variable is null)
                    a.Value = 0;
                // The raised names ArrowheadSize and ArrowheadSize2 match the BaseArrowVM
                // properties that hold the width and height adapters, so the right control
                // refreshes.
                if (_isWidth)
                {
                    MainVM.GetArrow().ArrowheadSize = a;
                    MainVM.RaiseOnPropertyChanged("ArrowheadSize");
                }
                else
                {
                    MainVM.GetArrow().ArrowheadHeight = a;
                    MainVM.RaiseOnPropertyChanged("ArrowheadSize2");
                }
            }
        }
    }
}
