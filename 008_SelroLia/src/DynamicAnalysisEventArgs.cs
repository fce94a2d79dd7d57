/*
 * Reports which stage a dynamic analysis run is in: Started, Stepped or Finished. The stage is
 * fixed at construction.
 */
using SelroLia.Model;   

namespace SelroLia
{
	public class DynamicAnalysisEventArgs : DocumentEventArgs
	{
		public enum Stage
		{
			Started,
			Stepped,
			Finished
		}

		private DynamicAnalysisEventArgs.Stage repStage;

		public DynamicAnalysisEventArgs.Stage CurrentStage
		{
			get 
			{
				return this.repStage;
			}
		}

		internal DynamicAnalysisEventArgs(Document document, Stage stage) : base(document)
		{
			this.repStage = stage;
		}
	}
}
