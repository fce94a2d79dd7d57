using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.QualityManagement
{
    public sealed partial class LogicManager
    {
        /// <summary>
        /// Hands the factory to the host under the logic's uid; a factory registered earlier under the same uid is
        /// released first.
        /// </summary>
        private unsafe void RegisterFactory(Guid uid, ILogicFactory factory)
        {
            ut* slot = qm.__QM__EXPORT.LogicManager__factorySlot(uid);
            if (*(long*)slot != 0L)
            {
                Module1.FreeLogicFactoryHandle(slot);
            }
            *(long*)slot = (long)GCHandle.ToIntPtr(GCHandle.Alloc(factory));
            if (_registeredUids == null)
            {
                _registeredUids = new List<Guid>();
            }
            if (!_registeredUids.Contains(uid))
            {
                _registeredUids.Add(uid);
            }
        }

        /// <summary>
        /// Takes every factory this manager registered back from the host.
        /// </summary>
        private unsafe void Release()
        {
            if (_registeredUids == null)
            {
                return;
            }
            foreach (Guid uid in _registeredUids)
            {
                Module1.FreeLogicFactoryHandle(qm.__QM__EXPORT.LogicManager__factorySlot(uid));
                qm.__QM__EXPORT.LogicManager__unregisterFactory(uid);
            }
            _registeredUids.Clear();
        }

        /// <summary>
        /// Called by the host to list a logic: the host gets the native action info and owns it from then on; a failing
        /// logic is logged and gives no info.
        /// </summary>
        internal static unsafe qm.ActionInfo* GetActionInfo(uu* logic)
        {
            try
            {
                ActionInfo info = Module1.GetLogicBaseFromHandle(logic).GetActionInfo(new GetActionInfoContext());
                return info != null ? info.Release() : null;
            }
            catch (Exception e)
            {
                Module1.LogQualityException(e);
                return null;
            }
        }

        /// <summary>
        /// Called by the host to run a logic: the host gets the native result and owns it from then on; a failing
        /// logic is logged and gives no result.
        /// </summary>
        internal static unsafe qm.RunResult* RunLogic(uu* logic, qm.RunContext* context)
        {
            RunContext runContext = new RunContext(context);
            try
            {
                RunResult result = Module1.GetLogicBaseFromHandle(logic).Run(runContext);
                return result != null ? result.Release() : null;
            }
            catch (Exception e)
            {
                Module1.LogQualityException(e);
                return null;
            }
            finally
            {
                runContext.Dispose();
            }
        }

        /// <summary>
        /// Called by the host to fix a task inside one undo block; a failing fix is rolled back, logged and gives no
        /// result.
        /// </summary>
        internal static unsafe qm.FixResult* FixLogic(uu* logic, qm.FixContext* context, qm.FixTask* task)
        {
            using (DocumentUndoHolder undo = new DocumentUndoHolder(Module1.mws(context)))
            {
                FixContext fixContext = new FixContext(context);
                FixTask fixTask = new FixTask(task);
                try
                {
                    FixResult result = Module1.GetLogicBaseFromHandle(logic).Fix(fixContext, fixTask);
                    return result != null ? result.Release() : null;
                }
                catch (Exception e)
                {
                    undo.CancelChanges();
                    Module1.LogQualityException(e);
                    return null;
                }
                finally
                {
                    fixTask.Dispose();
                    fixContext.Dispose();
                }
            }
        }
    }
}
