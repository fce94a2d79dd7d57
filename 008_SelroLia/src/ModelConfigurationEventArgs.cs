/*
 * Reports a create, change or remove action on a document's model configuration. The internal
 * constructor fixes both the configuration and the action.
 */
using System;
using SelroLia.Model;

namespace SelroLia
{
	public class ModelConfigurationEventArgs : DocumentEventArgs
	{
		SelroLia.Model.ModelConfiguration _config;
		ModelConfigurationEventArgs.ActionType _action;

		public SelroLia.Model.ModelConfiguration ModelConfiguration
		{
			get
			{
				return _config;
			}
		}

		public ModelConfigurationEventArgs.ActionType Action
		{
			get
			{
				return _action;
			}
		}

		internal ModelConfigurationEventArgs(Document document, SelroLia.Model.ModelConfiguration config, ModelConfigurationEventArgs.ActionType action) : base(document)
		{
			_config = config;
			_action = action;
		}

		/// <summary>
		/// The enum is nested in this class, so callers name it
		/// ModelConfigurationEventArgs.ActionType.
		/// </summary>
		public enum ActionType
		{
			Create,
			Change,
			Remove
		}
	}
}
