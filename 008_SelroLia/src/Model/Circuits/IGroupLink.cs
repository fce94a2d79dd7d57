namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// Признак групповой линии (связки линий связи или мультилинии сдвоенных проводов).
	/// </summary>
	public interface IGroupLink
	{
	}
}
