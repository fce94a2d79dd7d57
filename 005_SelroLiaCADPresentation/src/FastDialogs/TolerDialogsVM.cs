/*
 * View model for tolerance fast dialogs, wrapping either a tolerance symbol or a datum base as the
 * shared Object. Each property reads or writes a field of that object and raises a change notice.
 * When the object is detached, getters return 0 or an empty string and setters drop the value.
 * String writes raise the document's BlockCreateStringVars flag for the duration of the
 * assignment. DatumText edits one of up to three datum strings, chosen earlier through
 * SetAdditionalTextIndex.
 */
using SelroLia.Model.Model2D;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    public class TolerDialogsVM : BaseArrowVM
    {
        /// <summary>
        /// Symbol form: _isBase is false, so DatumText index 1 maps to Datum1. Only this
        /// constructor creates DimValue.
        /// </summary>
        public TolerDialogsVM(IFastDialogsCollbacks clb, FormlimitsSymbol toler)
        {
            Callbacks = clb;
            Toler = toler;
            _isBase = false;
            DimValue = new TolerDimValueVM(this);
            Detached = false;
        }

        /// <summary>
        /// Datum form: _isBase is true, so DatumText index 1 maps to the datum's own Datum.
        /// </summary>
        public TolerDialogsVM(IFastDialogsCollbacks clb, FormlimitsBase datum)
        {
            Callbacks = clb;
            Datum = datum;
            _isBase = true;
            Detached = false;
        }

        public FormlimitsSymbol Toler
        {
            get { return Object as FormlimitsSymbol; }
            set { Object = value; }
        }

        public FormlimitsBase Datum
        {
            get { return Object as FormlimitsBase; }
            set { Object = value; }
        }

        /// <summary>
        /// The combo index is the enum value minus one: ToleranceType 1 reads as 0, and selecting
        /// index 2 stores 3.
        /// </summary>
        public int TolerType
        {
            get
            {
                if (Object.IsDetached())
                    return 0;
                return (int)Toler.ToleranceType - 1;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                Toler.ToleranceType = (FormlimitsSymbol.ToleranceTypes)(value + 1);
                RaiseOnPropertyChanged("TolerType");
            }
        }

        /// <summary>
        /// Keeps only the values 1 to 3. Any other value, such as 0, 4 or -1, becomes 0, which
        /// makes DatumText read as empty and ignore writes.
        /// </summary>
        private int DatumIndex
        {
            get { return _index; }
            set
            {
                if (value > 0 && value <= 3)
                    _index = value;
                else
                    _index = 0;
            }
        }

        private int _index { get; set; }
        private bool _isBase { get; set; }

        public int TolerPrefix
        {
            get
            {
                if (Object.IsDetached())
                    return 0;
                return (int)Toler.Expression;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                Toler.Expression = (FormlimitsSymbol.ExpressionType)value;
                RaiseOnPropertyChanged("TolerPrefix");
            }
        }

        public string Value
        {
            get
            {
                if (Object.IsDetached())
                    return "";
                return Toler.Value;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                // The flag is set only around the assignment and is cleared before the change
                // notice is raised.
                Object.Document.BlockCreateStringVars = true;
                Toler.Value = value;
                Object.Document.BlockCreateStringVars = false;
                RaiseOnPropertyChanged("Value");
            }
        }

        public TolerDimValueVM DimValue { get; set; }

        public string Postfix
        {
            get
            {
                if (Object.IsDetached())
                    return "";
                return Toler.TextAfter;
            }
            set
            {
                if (Object.IsDetached())
                    return;
                Object.Document.BlockCreateStringVars = true;
                Toler.TextAfter = value;
                Object.Document.BlockCreateStringVars = false;
                RaiseOnPropertyChanged("Postfix");
            }
        }

        public string DatumText
        {
            get
            {
                if (Object.IsDetached())
                    return "";
                // Index 1 reads the datum's own text in the datum form and Datum1 otherwise.
                // Indexes 2 and 3 always read the symbol's Datum2 and Datum3.
                switch (DatumIndex)
                {
                    case 0:
                        return "";
                    case 1:
                        return _isBase ? Datum.Datum : Toler.Datum1;
                    case 2:
                        return Toler.Datum2;
                    case 3:
                        return Toler.Datum3;
                    default:
                        return "";
                }
            }
            set
            {
                if (Object.IsDetached())
                    return;
                Object.Document.BlockCreateStringVars = true;
                // Index 0 matches no case, so nothing is written, yet the change notice still
                // fires.
                switch (DatumIndex)
                {
                    case 1:
                        if (_isBase)
                        {
                            Datum.Datum = value;
                        }
                        else
                        {
                            Toler.Datum1 = value;
                        }
                        break;
                    case 2:
                        Toler.Datum2 = value;
                        break;
                    case 3:
                        Toler.Datum3 = value;
                        break;
                }

                Object.Document.BlockCreateStringVars = false;
                RaiseOnPropertyChanged("DatumText");
            }
        }

        /// <summary>
        /// Picks which datum text DatumText reads and writes; the value goes through the DatumIndex
        /// range check.
        /// </summary>
        public override void SetAdditionalTextIndex(int index)
        {
            DatumIndex = index;
        }
    }
}
