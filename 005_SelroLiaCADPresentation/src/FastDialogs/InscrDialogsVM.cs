/*
 * Binds a LeaderNote's leader texts and its list of multiple leader strings to a fast dialog, on
 * top of the arrow settings inherited from BaseArrowVM. The text properties touch the note only
 * while it is not detached and hold BlockCreateStringVars true around each write.
 * AdditionalTextIndex chooses the string that AdditionalText reads and writes. Assigning an index
 * equal to MultipleLeaderCount appends an empty string, which OnCancel removes again.
 */
using SelroLia.Model.Model2D;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    public class InscrDialogsVM : BaseArrowVM
    {
        public InscrDialogsVM(IFastDialogsCollbacks clb, LeaderNote inscr)
        {
            Callbacks = clb;
            Inscr = inscr;
            // _index stays -1 until SetAdditionalTextIndex assigns it, and no string is marked as
            // newly added yet.
            _index = -1;
            _isNewString = false;
            Detached = false;
        }
        
        public LeaderNote Inscr
        {
            get
            {
                return Object as LeaderNote;
            }
            set
            {
                Object = value;
            }
        }

        public string TextOnLeader
        {
            get
            {
                if (!Inscr.IsDetached())
                    return Inscr.TextOnLeader;
                return "";
            }
            set
            {
                if (!Inscr.IsDetached())
                {
                    Inscr.Document.BlockCreateStringVars = true;
                    Inscr.TextOnLeader = value;
                    Inscr.Document.BlockCreateStringVars = false;
                    RaiseOnPropertyChanged("TextOnLeader");
                }
            }
        }

        public string TextUnderLeader
        {
            get
            {
                if (!Inscr.IsDetached())
                    return Inscr.TextUnderLeader;
                return "";
            }
            set
            {
                if (!Inscr.IsDetached())
                {
                    Inscr.Document.BlockCreateStringVars = true;
                    Inscr.TextUnderLeader = value;
                    Inscr.Document.BlockCreateStringVars = false;
                    RaiseOnPropertyChanged("TextUnderLeader");
                }
            }
        }

        private bool _isNewString { get; set; }
        public string AdditionalText
        {
            get
            {
                if (!Inscr.IsDetached())
                    return Inscr.GetMultipleLeaderString(AdditionalTextIndex);
                return "";
            }
            set
            {
                if (!Inscr.IsDetached())
                {
                    Inscr.Document.BlockCreateStringVars = true;
                    Inscr.SetMultipleLeaderString(AdditionalTextIndex, value);
                    Inscr.Document.BlockCreateStringVars = false;
                    RaiseOnPropertyChanged("AdditionalText");
                }
            }
        }

        /// <summary>
        /// Only a string appended by the AdditionalTextIndex setter is removed; strings that
        /// already existed are left as they are.
        /// </summary>
        public override void OnCancel()
        {
            if (_isNewString)
                Inscr.RemoveMultipleLeaderString(AdditionalTextIndex);
        }

        public int AdditionalTextIndex
        {
            get
            {
                return _index;
            }
            // Example: with MultipleLeaderCount 3, assigning 3 appends an empty string and sets
            // the new-string flag, so a later OnCancel removes the string at index 3. Any other
            // value only stores the index. The SetAdditionalTextIndex override goes through this
            // setter, so the append also happens on that path.
            set
            {
                _index = value;
                if (_index == Inscr.MultipleLeaderCount)
                {
                    Inscr.AddMultipleLeaderString("");
                    _isNewString = true;
                }
            }
        }

        public override void SetAdditionalTextIndex(int index)
        {
            this.AdditionalTextIndex = index;
        }
        private int _index { get; set; }
    }
}
