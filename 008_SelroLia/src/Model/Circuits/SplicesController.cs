namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// Контроллер, обслуживающий соединения с объектом схемы.
	/// </summary>
	public class SplicesController
	{
		private readonly LinkBase _owner;

		internal SplicesController(LinkBase owner)
		{
			_owner = owner;
		}
	}
}
