using System;
using System.Runtime.InteropServices;
using SelroLia.CAD.Strings;

// ReSharper disable once CheckNamespace
namespace SelroLia
{
	#region PluginFactory class

	/// <summary> Вспомогательный класс, используемый для создания экземпляра плагина. </summary>
	public abstract class PluginFactory
	{
		/// <summary> Создание экземпляра плагина. </summary>
		public abstract Plugin CreateInstance();

		/// <summary> Идентификатор плагина. </summary>
		public abstract Guid ID { get; }

		/// <summary> Имя плагина, используемое в сообщениях об ошибках. </summary>
		public abstract string Name { get; }

		/// <summary> Вызывать данный плагин до создания всех остальных. </summary>
		public virtual bool BeforeAll
		{
			// False by default, so plugins are created in normal order unless a factory opts in.
			get { return false; }
		}

		/// <summary> Конструктор по умолчанию. </summary>
		public PluginFactory()
		{
		}
	}

	#endregion // PluginFactory class
}
