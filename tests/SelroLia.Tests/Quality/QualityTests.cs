using System;
using System.Collections.Generic;
using System.Linq;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Circuits;
using SelroLia.QualityManagement;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Quality
{
	// Reports the links whose applicability is off, and fixes them by turning it on.
	public class ApplicableLinksCheck : LogicBase
	{
		public static readonly Guid Id = new Guid("6c1a0e53-2d4b-4c53-9e0b-8f6b7e2f1a10");

		public override Guid Uid { get { return Id; } }

		public override ActionInfo GetActionInfo(GetActionInfoContext context) { return new ActionInfo("Links", "Links not applicable"); }

		public override RunResult Run(RunContext context)
		{
			List<Link> links = context.Document.GetCircuitLinks().Where(l => !l.ApplicabilityState).ToList();
			var result = new RunResult(links, true);
			result.State = links.Count > 0 ? RunResultState.Failed : RunResultState.Passed;
			return result;
		}

		public override FixResult Fix(FixContext context, FixTask task)
		{
			foreach (RunResultEntry entry in task.Entries)
				foreach (Link link in entry.ObjectIds.GetModelObjects<Link>(context.Document))
					link.ApplicabilityState = true;
			return new FixResult { State = FixResultState.Fixed };
		}
	}

	public unsafe class QualityTests : SessionTest
	{
		// A registered logic is run by the host on a document (one fixable entry per link found), then fixed.
		[Fact]
		public void RegisteredLogicRunsOnDocumentAndFixesItsEntries()
		{
			try
			{
				Document doc = Application.NewDocument(false, false);
				var link = (Link)ModelObject.FromHandle((IntPtr)Host.NewObject(doc.GetDocument(), ObjectType.CircuitLink, 0));
				LogicManager.Instance.RegisterLogic<ApplicableLinksCheck>();

				qm.RunResult* native = Host.RunQualityLogic(doc.GetDocument(), ApplicableLinksCheck.Id, null);
				var result = new RunResult(null, native);
				Assert.Equal(RunResultState.Failed, result.State);
				RunResultEntry entry = result.Entries.Single();
				Assert.True(entry.IsFixable);
				Assert.Equal(link.ObjectId, entry.ObjectIds.Single());

				var fixes = new FixScriptResult(Host.FixQualityLogic(doc.GetDocument(), ApplicableLinksCheck.Id, native, null));
				Assert.Equal(FixResultState.Fixed, fixes.Single().State);
				fixes.Dispose();
				Assert.True(link.ApplicabilityState);
			}
			finally
			{
				LogicManager.DestroyManager();
			}
		}

		// The host lists a registered check by the action info the check gives.
		[Fact]
		public void HostListsRegisteredCheckByItsActionInfo()
		{
			LogicManager.Instance.RegisterLogic<ApplicableLinksCheck>();
			Assert.Equal(new[] { "Links", "Links not applicable" }, Host.QualityChecks().Single());
		}

		// The checks are taken back from the host when the session ends.
		[Fact]
		public void SessionEndUnregistersChecks()
		{
			LogicManager.Instance.RegisterLogic<ApplicableLinksCheck>();
			Application.ExitSession();
			Assert.Empty(Host.QualityChecks());
		}

		// Entries read from a result are read-only and die with it; a missing or unconvertible parameter gives the default.
		[Fact]
		public void ReadOnlyEntriesDisposedOwnersAndParameterDefaults()
		{
			var result = new RunResult(new RunResultEntry(new ObjectId(5)));
			RunResultEntry entry = result.Entries.Single();
			Assert.Throws<InvalidOperationException>(() => entry.Cause = RunResultEntryCause.Warning);
			result.Dispose();
			Assert.Throws<ObjectDisposedException>(() => entry.IsFixable);

			var values = new Dictionary<string, object> { { "Count", "3" }, { "Name", new object() } };
			var parameters = new Parameters(null, (qm.IParameters*)Host.Alloc(8, values));
			Assert.Equal(3, parameters.GetValue("Count", 0));
			Assert.Equal(7, parameters.GetValue("Missing", 7));
			Assert.Equal(7, parameters.GetValue("Name", 7));
		}
	}
}
