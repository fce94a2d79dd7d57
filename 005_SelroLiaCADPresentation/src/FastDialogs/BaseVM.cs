/*
 * Common base for the fast-dialog view models. Create maps a native handle to its model object and
 * picks the matching subclass. Every property change goes through RaiseOnPropertyChanged, which
 * first raises PropertyChanged for bindings and then forwards the same name to Callbacks when one
 * is set.
 */
using System.Windows;
using System.ComponentModel;
using SelroLia.Model;
using SelroLia.Model.Model2D;

namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Базовый класс для ViewsModels<br/>
    /// Для создания объекта следует использовать метод BaseVM.Create
    /// </summary>
    public abstract class BaseVM : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// The type tests run in order, so an object that is both a FormlimitsSymbol and a
        /// FormlimitsBase gets the FormlimitsSymbol constructor. An unmatched or null object yields
        /// null.
        /// </summary>
        public static BaseVM Create(IFastDialogsCollbacks clb, System.IntPtr handle)
        {
            ModelObject o = ModelObject.FromHandle(handle);
            if (o is Dimension)
                return new DimDialogsVM(clb, o as Dimension);
            if (o is LeaderNote)
                return new InscrDialogsVM(clb, o as LeaderNote);
            if (o is FormlimitsSymbol)
                return new TolerDialogsVM(clb, o as FormlimitsSymbol);
            if (o is FormlimitsBase)
                return new TolerDialogsVM(clb, o as FormlimitsBase);
            return null;
        }
        
        public bool Detached { get; set; }
        public Object2D Object { get; set; }

        public IFastDialogsCollbacks Callbacks { get; protected set; }
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaiseOnPropertyChanged(string sname)
        {
            UpdateProperty(sname);
            if (Callbacks != null)
                Callbacks.OnChangeFastDialogCallback(sname);
        }

        public virtual void OnCancel() { }

        /// <summary>
        /// Notifies bindings only; Callbacks is not called.
        /// </summary>
        public void UpdateProperty(string sname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(sname));
            }
        }

        public virtual void SetAdditionalIndex(int index) { }
        public virtual void SetAdditionalTextIndex(int index) { }
    }
}
