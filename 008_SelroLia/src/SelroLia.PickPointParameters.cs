namespace SelroLia
{
	/// <summary>
	/// <para lang="ru">Параметры задания точки</para>
	/// </summary>
	public sealed class PickPointParameters
	{
	}
}
