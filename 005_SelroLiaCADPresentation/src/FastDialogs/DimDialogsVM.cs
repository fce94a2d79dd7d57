/*
 * Exposes one Dimension's arrow, text and prefix settings to a fast dialog. Dim is a typed view
 * over the inherited Object. The arrow getters and setters test it against LinearDimensionBase,
 * AngularDimensionBase and CircularDimensionBase in turn, forward to whichever matches, and fall
 * back to 0 or false when none does. The shared BothArrows flag couples the start and end sides:
 * while it is set, every arrow-type, clear-background and size write is mirrored to the opposite
 * end, and the paired notification is raised. Text setters wrap the model write in
 * Document.BlockCreateStringVars set to true and then false.
 */
using System;
using System.Windows;
using SelroLia.Model;
using SelroLia.Model.Model2D;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    public class DimDialogsVM : BaseVM
    {
        /// <summary>
        /// The size adapters read the dimension through this view model on each access. Creating
        /// them after Dim is assigned keeps the start/end pair tied to the current Dim.
        /// </summary>
        public DimDialogsVM(IFastDialogsCollbacks clb, Dimension dim)
        {
            Callbacks = clb;
            Dim = dim;
            StartArrowSize = new ArrowSizeParameterVM(this, true);
            EndArrowSize = new ArrowSizeParameterVM(this, false);
            Detached = false;
        }

        /// <summary>
        /// Object is cast with as, so Dim is null when Object holds anything other than a
        /// Dimension.
        /// </summary>
        public Dimension Dim
        {
            get
            {
                return Object as Dimension;
            }
            set
            {
                Object = value;
            }
        }

        /// <summary>
        /// One flag backs both BothArrowsFrom properties. It lives only in this view model, is
        /// never read from the dimension and starts false.
        /// </summary>
        public bool BothArrows { get; private set; }

        /// <summary>
        /// Setting true copies the start side's type, size and clear-background onto the end;
        /// setting false only clears the flag and copies nothing. For example, with start type 2
        /// and end type 5, setting BothArrowsFromStart to true gives end type 2. The flag is set
        /// before copying, so each copy goes through a setter that also rewrites the start side
        /// with the same value. Both property names are raised so the two check boxes stay in step.
        /// </summary>
        public bool BothArrowsFromStart
        {
            get
            {
                return BothArrows;
            }
            set
            {
                BothArrows = value;
                if (BothArrows)
                {
                    EndArrowType = StartArrowType;
                    EndArrowSize.ParameterForControl = StartArrowSize.ParameterForControl;
                    EndClearBackground = StartClearBackground;
                }
                RaiseOnPropertyChanged("BothArrowsFromStart");
                RaiseOnPropertyChanged("BothArrowsFromEnd");
            }
        }
        /// <summary>
        /// Mirror of BothArrowsFromStart: on true, the end side's type, size and clear-background
        /// are copied to the start.
        /// </summary>
        public bool BothArrowsFromEnd
        {
            get
            {
                return BothArrows;
            }
            set
            {
                BothArrows = value;
                if (BothArrows)
                {
                    StartArrowType = EndArrowType;
                    StartArrowSize.ParameterForControl = EndArrowSize.ParameterForControl;
                    StartClearBackground = EndClearBackground;
                }
                RaiseOnPropertyChanged("BothArrowsFromEnd");
                RaiseOnPropertyChanged("BothArrowsFromStart");
            }
        }

        public ArrowSizeParameterVM StartArrowSize { get; private set; }
        public ArrowSizeParameterVM EndArrowSize { get; private set; }

        /// <summary>
        /// Returns 0 for a dimension matching none of the three base types.
        /// </summary>
        public int StartArrowType
        {
            get
            {
                if (Dim is LinearDimensionBase)
                    return (Dim as LinearDimensionBase).StartArrowType;
                if (Dim is AngularDimensionBase)
                    return (Dim as AngularDimensionBase).StartArrowType;
                if (Dim is CircularDimensionBase)
                    return (Dim as CircularDimensionBase).StartArrowType;
                return 0;
            }
            // The three type tests are separate ifs, not else-ifs, so every base type that Dim
            // matches receives the write. With BothArrows set, the end type is overwritten with
            // the same value and EndArrowType is raised as well.
            set
            {
                if (Dim is LinearDimensionBase)
                {
                    (Dim as LinearDimensionBase).StartArrowType = value;
                    RaiseOnPropertyChanged("StartArrowType");
                    if (BothArrows)
                    {
                        (Dim as LinearDimensionBase).EndArrowType = value;
                        RaiseOnPropertyChanged("EndArrowType");
                    }
                }
                if (Dim is AngularDimensionBase)
                {
                    (Dim as AngularDimensionBase).StartArrowType = value;
                    RaiseOnPropertyChanged("StartArrowType");
                    if (BothArrows)
                    {
                        (Dim as AngularDimensionBase).EndArrowType = value;
                        RaiseOnPropertyChanged("EndArrowType");
                    }
                }
                if (Dim is CircularDimensionBase)
                {
                    (Dim as CircularDimensionBase).StartArrowType = value;
                    RaiseOnPropertyChanged("StartArrowType");
                    if (BothArrows)
                    {
                        (Dim as CircularDimensionBase).EndArrowType = value;
                        RaiseOnPropertyChanged("EndArrowType");
                    }
                }
            }
        }
        public int EndArrowType
        {
            get
            {
                if (Dim is LinearDimensionBase)
                    return (Dim as LinearDimensionBase).EndArrowType;
                if (Dim is AngularDimensionBase)
                    return (Dim as AngularDimensionBase).EndArrowType;
                if (Dim is CircularDimensionBase)
                    return (Dim as CircularDimensionBase).EndArrowType;
                return 0;
            }
            // Same pattern as StartArrowType with the sides swapped: with BothArrows set, the
            // start type follows the new end type.
            set
            {
                if (Dim is LinearDimensionBase)
                {
                    (Dim as LinearDimensionBase).EndArrowType = value;
                    RaiseOnPropertyChanged("EndArrowType");
                    if (BothArrows)
                    {
                        (Dim as LinearDimensionBase).StartArrowType = value;
                        RaiseOnPropertyChanged("StartArrowType");
                    }
                }
                if (Dim is AngularDimensionBase)
                {
                    (Dim as AngularDimensionBase).EndArrowType = value;
                    RaiseOnPropertyChanged("EndArrowType");
                    if (BothArrows)
                    {
                        (Dim as AngularDimensionBase).StartArrowType = value;
                        RaiseOnPropertyChanged("StartArrowType");
                    }
                }
                if (Dim is CircularDimensionBase)
                {
                    (Dim as CircularDimensionBase).EndArrowType = value;
                    RaiseOnPropertyChanged("EndArrowType");
                    if (BothArrows)
                    {
                        (Dim as CircularDimensionBase).StartArrowType = value;
                        RaiseOnPropertyChanged("StartArrowType");
                    }
                }
            }
        }

        /// <summary>
        /// Reads the ClearUnderStartArrow flag of the matching base type, or returns false when
        /// none matches.
        /// </summary>
        public bool StartClearBackground
        {
            get
            {
                if (Dim is LinearDimensionBase)
                    return (Dim as LinearDimensionBase).ClearUnderStartArrow;
                if (Dim is AngularDimensionBase)
                    return (Dim as AngularDimensionBase).ClearUnderStartArrow;
                if (Dim is CircularDimensionBase)
                    return (Dim as CircularDimensionBase).ClearUnderStartArrow;
                return false;
            }
            // Writes ClearUnderStartArrow, and also ClearUnderEndArrow while BothArrows holds,
            // raising both names. Nothing is written for a dimension of another kind.
            set
            {
                if (Dim is LinearDimensionBase)
                {
                    (Dim as LinearDimensionBase).ClearUnderStartArrow = value;
                    RaiseOnPropertyChanged("StartClearBackground");
                    if (BothArrows)
                    {
                        (Dim as LinearDimensionBase).ClearUnderEndArrow = value;
                        RaiseOnPropertyChanged("EndClearBackground");
                    }
                }
                if (Dim is AngularDimensionBase)
                {
                    (Dim as AngularDimensionBase).ClearUnderStartArrow = value;
                    RaiseOnPropertyChanged("StartClearBackground");
                    if (BothArrows)
                    {
                        (Dim as AngularDimensionBase).ClearUnderEndArrow = value;
                        RaiseOnPropertyChanged("EndClearBackground");
                    }
                }
                if (Dim is CircularDimensionBase)
                {
                    (Dim as CircularDimensionBase).ClearUnderStartArrow = value;
                    RaiseOnPropertyChanged("StartClearBackground");
                    if (BothArrows)
                    {
                        (Dim as CircularDimensionBase).ClearUnderEndArrow = value;
                        RaiseOnPropertyChanged("EndClearBackground");
                    }
                }
            }
        }
        public bool EndClearBackground
        {
            get
            {
                if (Dim is LinearDimensionBase)
                    return (Dim as LinearDimensionBase).ClearUnderEndArrow;
                if (Dim is AngularDimensionBase)
                    return (Dim as AngularDimensionBase).ClearUnderEndArrow;
                if (Dim is CircularDimensionBase)
                    return (Dim as CircularDimensionBase).ClearUnderEndArrow;
                return false;
            }
            // Mirror of the start setter: ClearUnderEndArrow is written, and ClearUnderStartArrow
            // follows while BothArrows holds.
            set
            {
                if (Dim is LinearDimensionBase)
                {
                    (Dim as LinearDimensionBase).ClearUnderEndArrow = value;
                    RaiseOnPropertyChanged("EndClearBackground");
                    if (BothArrows)
                    {
                        (Dim as LinearDimensionBase).ClearUnderStartArrow = value;
                        RaiseOnPropertyChanged("StartClearBackground");
                    }
                }
                if (Dim is AngularDimensionBase)
                {
                    (Dim as AngularDimensionBase).ClearUnderEndArrow = value;
                    RaiseOnPropertyChanged("EndClearBackground");
                    if (BothArrows)
                    {
                        (Dim as AngularDimensionBase).ClearUnderStartArrow = value;
                        RaiseOnPropertyChanged("StartClearBackground");
                    }
                }
                if (Dim is CircularDimensionBase)
                {
                    (Dim as CircularDimensionBase).ClearUnderEndArrow = value;
                    RaiseOnPropertyChanged("EndClearBackground");
                    if (BothArrows)
                    {
                        (Dim as CircularDimensionBase).ClearUnderStartArrow = value;
                        RaiseOnPropertyChanged("StartClearBackground");
                    }
                }
            }
        }

        /// <summary>
        /// The getter always reports false. Assigning false writes Dim.TextBefore back to itself,
        /// which runs the model's setter again with its current value. Unlike the TextBefore
        /// property, this write happens without BlockCreateStringVars set and raises no
        /// notification. Assigning true does nothing.
        /// </summary>
        public bool TextBefore_Update
        {
            get
            {
                return false;
            }
            set
            {
                if (!value)
                    Dim.TextBefore = Dim.TextBefore;
            }
        }

        public string TextBefore
        {
            get
            {
                return Dim.TextBefore;
            }
            // BlockCreateStringVars is true only around the model write and is reset before the
            // notification goes out.
            set
            {
                Dim.Document.BlockCreateStringVars = true;
                Dim.TextBefore = value;
                Dim.Document.BlockCreateStringVars = false;
                RaiseOnPropertyChanged("TextBefore");
            }
        }

        /// <summary>
        /// Writes Dim.TextAfter without any BlockCreateStringVars handling. It raises "TextAfter"
        /// rather than its own name, so bindings to TextAfter refresh.
        /// </summary>
        public string TextAfter_Final
        {
            get
            {
                return Dim.TextAfter;
            }
            set
            {
                Dim.TextAfter = value;
                RaiseOnPropertyChanged("TextAfter");
            }
        }

        public string TextAfter
        {
            get
            {
                return TextAfter_Final;
            }
            // Sets BlockCreateStringVars around the write through TextAfter_Final. That setter
            // raises the "TextAfter" notification while the flag is still true.
            set
            {
                Dim.Document.BlockCreateStringVars = true;
                TextAfter_Final = value;
                Dim.Document.BlockCreateStringVars = false;
            }
        }

        public string TextUnder
        {
            get
            {
                return Dim.TextUnder;
            }
            set
            {
                Dim.Document.BlockCreateStringVars = true;
                Dim.TextUnder = value;
                Dim.Document.BlockCreateStringVars = false;
                RaiseOnPropertyChanged("TextUnder");
            }
        }
        /// <summary>
        /// Read-only: the nominal text is cut at its first '%'. For example, "25%abc" gives "25",
        /// text without '%' comes back whole, and "%x" gives an empty string. No change
        /// notification is ever raised for this property.
        /// </summary>
        public string NominalText
        {
            get
            {
                var result = Dim.NominalOnlyText;
                var idx = result.IndexOf('%');
                if (idx >= 0)
                    result = result.Substring(0, idx);
                return result;
            }
        }
        /// <summary>
        /// Converts between int and DimensionPrefixSymbol by cast. Only linear and circular
        /// dimensions carry a prefix; any other kind reads 0 and ignores writes.
        /// </summary>
        public int Prefix
        {
            get
            {
                if (Dim is LinearDimensionBase)
                    return (int)(Dim as LinearDimensionBase).PrefixSymbol;
                if (Dim is CircularDimensionBase)
                    return (int)(Dim as CircularDimensionBase).PrefixSymbol;
                return 0;
            }
            set
            {
                if (Dim is LinearDimensionBase)
                {
                    (Dim as LinearDimensionBase).PrefixSymbol = (DimensionPrefixSymbol)value;
                    RaiseOnPropertyChanged("Prefix");
                }
                if (Dim is CircularDimensionBase)
                {
                    (Dim as CircularDimensionBase).PrefixSymbol = (DimensionPrefixSymbol)value;
                    RaiseOnPropertyChanged("Prefix");
                }
            }
        }
        /// <summary>
        /// Hides the prefix control for angular dimensions, whose prefix Prefix never reads or
        /// writes. Every other dimension shows it.
        /// </summary>
        public Visibility PrefixVisibility
        {
            get
            {
                if (Dim is AngularDimensionBase)
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }
    }
}
