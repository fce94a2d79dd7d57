using System;
using System.Xml;

namespace SelroLia.Model.Data.Filters
{
	/// <summary>
	/// Связка элемента с предыдущим элементом группы; сохраняется как int в атрибуте "LogicalOperator"
	/// </summary>
	public enum LogicalOperator
	{
		And,
		Or
	}

	/// <summary>
	/// Элемент группы термов: терм или вложенная группа
	/// </summary>
	public abstract class TermGroupItem
	{
		#region Ctor

		protected TermGroupItem()
		{

		}

		protected TermGroupItem(LogicalOperator logicalOperator)
		{
			LogicalOperator = logicalOperator;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Связка с предыдущим элементом группы; у первого элемента не учитывается
		/// </summary>
		public LogicalOperator LogicalOperator
		{
			get;
			set;
		}

		/// <summary>
		/// Терм, если элемент - терм, иначе null
		/// </summary>
		public virtual Term AsTerm
		{
			get
			{
				return null;
			}
		}
		#endregion

		#region Сериализация/десериализация

		public abstract void XMLSerialize(XmlWriter writer);

		public abstract bool XMLDeserialize(XmlElement element, SerializationContex context);

		/// <summary>
		/// A missing attribute gives And.
		/// </summary>
		protected virtual void ReadXml(XmlElement element)
		{
			LogicalOperator = (LogicalOperator)TFXmlHelper.ReadIntAttribute(element, "LogicalOperator", 0);
		}

		protected virtual void WriteXml(XmlWriter writer)
		{
			writer.WriteAttributeString("LogicalOperator", ((int)LogicalOperator).ToString());
		}

		public virtual bool IsEqualTo(TermGroupItem other)
		{
			return other != null && other.LogicalOperator == LogicalOperator;
		}

		public virtual void CopyPropertiesFrom(TermGroupItem other)
		{
			LogicalOperator = other.LogicalOperator;
		}

		public abstract TermGroupItem Copy();
		#endregion
	}
}
