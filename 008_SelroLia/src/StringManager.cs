namespace SelroLia
{
    /// <summary>
    /// Предоставляет методы для работы с текстовыми ресурсами
    /// </summary>
    public partial class StringManager
	{
		public StringManager()
		{
		}

        /// <summary>
        /// Возвращает текст по указанному ключу без использования командного механизма
        /// </summary>
        /// <param name="key">Текстовый ключ</param>
        /// <returns>Текст, хранящийся в ресурсах системы по указанному ключу</returns>
		public string GetString(string key)
		{
			// Delegates to the out overload; whatever it leaves in value, including null, is
			// returned unchanged.
			string value;
			GetString(key, out value);
			return value;
		}

        /// <summary>
        /// Получает или устанавливает текст по указанному ключу без использования командного механизма
        /// </summary>
        /// <param name="key">Текстовый ключ</param>
        /// <returns>Текст, хранящийся в ресурсах системы по указанному ключу</returns>
        /// <exception cref="System.ArgumentException">Неверный текстовый ключ</exception>
		public string this[string key]
		{
			// Reads through the same lookup as GetString(key).
			get
			{
				string value;
				GetString(key, out value);
				return value;
			}

			set
			{
				// Writing through the indexer changes the stored text for that key, so later reads
				// of the same key see it.
				SetString(key, value);
			}
		}
	};
}
