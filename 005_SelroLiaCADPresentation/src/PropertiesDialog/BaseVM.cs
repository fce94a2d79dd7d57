/*
 * The base for the dialog view models. It holds the wrapped Content object, which only subclasses
 * can set, and raises PropertyChanged by property name for WPF bindings.
 */
using System.ComponentModel;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public abstract class BaseVM : INotifyPropertyChanged
    {
        public BaseVM(object content)
        {
            Content = content;
        }
        public object Content { get; protected set; }
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaiseOnPropertyChanged(string sPropName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(sPropName));
        }
    }
}
