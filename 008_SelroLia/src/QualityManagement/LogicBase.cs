/*
 * Declares the contract a quality check implements: an id, action info, and a run.
 */
using System;

namespace SelroLia.QualityManagement
{
    public abstract class LogicBase
    {
        public abstract Guid Uid { get; }

        public abstract ActionInfo GetActionInfo(GetActionInfoContext context);

        public abstract RunResult Run(RunContext context);

        public virtual FixResult Fix(FixContext context, FixTask task)
        {
            // By default, no fix is offered.
            return null;
        }
    }
}
