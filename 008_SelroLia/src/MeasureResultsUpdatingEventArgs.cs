/*
 * Asks handlers for measurement output. Action says whether group results or plain results are
 * wanted, and handlers fill in Results, DataCollection and the two identifiers through setters.
 * Only the action is set at construction.
 */
using System;
using System.Collections.Generic;
using SelroLia.Model;
using SelroLia.Model.Measure;

namespace SelroLia
{
	public class MeasureResultsUpdatingEventArgs : DocumentEventArgs
	{
		public enum ActionType
		{
			AskGroupResults,
			AskResults
		}

		/// <summary>
		/// Results and DataCollection start null, so handlers must assign whole lists rather than
		/// add to existing ones.
		/// </summary>
		private List<SelroLia.Model.Measure.Result> _results;
		private Guid _pluginUID;
		private Guid _resultGroupUID;
		private List<SelroLia.Model.Measure.Data> dataCollection;
		private ActionType _action;

		internal MeasureResultsUpdatingEventArgs(Document document, ActionType action)
			: base(document)
		{
			_action = action;
		}

		public ActionType Action
		{
			get
			{
				return _action;
			}
		}

		public List<SelroLia.Model.Measure.Result> Results
		{
			get
			{
				return this._results;
			}
			set
			{
				this._results = value;
			}
		}
		
		public Guid PluginUID
		{
			get
			{
				return _pluginUID;
			}
			set
			{
				this._pluginUID = value;
			}
		}
		
		public Guid ResultGroupUID
		{
			get
			{
				return _resultGroupUID;
			}
			set
			{
				_resultGroupUID = value;
			}
		}
		
		public List<SelroLia.Model.Measure.Data> DataCollection
		{
			get
			{
				return dataCollection;
			}
			set
			{
				dataCollection = value;
			}
		}
	};
}
