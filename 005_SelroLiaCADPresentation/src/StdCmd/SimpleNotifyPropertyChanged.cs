using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// INotifyPropertyChanged for view models: setters go through ChangeAndRaise.
	/// </summary>
	public class SimpleNotifyPropertyChanged : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void NotifyPropertyChanged( [CallerMemberName] string prop = "" )
		{
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( prop ) );
		}

		/// <summary>
		/// Compares with object.Equals; returns true only when the value changed and the
		/// notification was raised.
		/// </summary>
		protected bool ChangeAndRaise<T>( ref T val, T newValue, [CallerMemberName] string prop = "" )
		{
			if( Equals( val, newValue ) )
				return false;

			val = newValue;
			NotifyPropertyChanged( prop );
			return true;
		}
	}
}
