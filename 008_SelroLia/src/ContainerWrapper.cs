using System;

namespace SelroLia
{
    /// <summary>
    /// Параметры, необходимые для добавления кнопки автоменю
    /// </summary>
    internal struct ContainerAutomenuCommand
    {
        /// <summary>
        /// Текст всплывающей подсказки
        /// </summary>
        public string hint;
        /// <summary>
        /// Индекс иконки для кнопки
        /// </summary>
        public uint icon;

        /// <summary>
        /// Icon is an index, not an image; the hint may be any string, null included.
        /// </summary>
        public ContainerAutomenuCommand(string hint, uint icon)
        {
            this.hint = hint;
            this.icon = icon;
        }
    }
    /// <summary>
    /// Используется для заполнения контейнеров кастомных команд
    /// </summary>
    internal struct ContainerAppIndex
    {
        /// <summary>
        /// Entry and App are stored as given, with no range check.
        /// </summary>
        public Int32 Entry;
        public Int32 App;

        public ContainerAppIndex(Int32 entry, Int32 app)
        {
            Entry = entry;
            App = app;
        }
    }
}
