using System;

namespace SelroLia
{
    /// <summary>
    /// Holds a custom command and the catalog fragment link created for it; disposing releases the
    /// link.
    /// </summary>
    internal class CommandItem : IDisposable
    {
        /// <summary>
        /// Экземпляр кастомной команды
        /// </summary>
        public SelroLia.Command.ICustomCommand CustomCommand = null;
        /// <summary>
        /// Ссылка на чертеж или деталь, созданный динамически для хранения фрагмента каталога
        /// </summary>
        private SelroLia.Model.FileLink repFileLink = null;
        /// <summary>
        /// Фрагмент, создаваемый динамически для хранения фрагмента каталога
        /// </summary>
        private SelroLia.Model.Model2D.Fragment repFragment = null;
        /// <summary>
        /// Показывает, будет ли фрагмент, указанный в кастомной команде, перемещен из каталога в рабочий документ при вызове команды
        /// </summary>
        private bool repMove = false;

        public CommandItem(SelroLia.Command.ICustomCommand cmd)
        {
            CustomCommand = cmd;
        }

        private unsafe void ReleaseFileLink()
        {
            //освобождаем managed и unmanaged ресурсы
            if (repFileLink != null)
            {
                // An already disposed link is skipped, so the field is only cleared.
                if (!this.repFileLink.IsDisposed)
                {
                    // Switched off before disposal so that releasing the link does not unload the
                    // document it points to.
                    NativeMethods.SetUnloadDocumentOnDestroy(repFileLink.Ref, false);
                    if (repFileLink != null) ((IDisposable)this.repFileLink).Dispose();
                }
                // Cleared in every case, so a second release does nothing.
                repFileLink = null;
            }
        }

        /// <summary>
        /// The link is released only on an explicit call; on the finalizer path it may already be
        /// collected.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            //при явном вызове метода очищаем managed объекты
            if (disposing)
            {
                ReleaseFileLink();
            }
        }
        /// <summary>
        /// Возвращает ссылку на чертеж или деталь, созданный динамически для хранения фрагмента каталога
        /// </summary>
        public SelroLia.Model.FileLink GetCommandFragmentLink()
        {
            // Returns null before a link is set and after disposal.
            return repFileLink;
        }
        /// <summary>
        /// Возвращает фрагмент, созданный динамически для хранения фрагмента каталога 
        /// </summary>
        public SelroLia.Model.Model2D.Fragment GetCommandFragment()
        {
            return repFragment;
        }

        public bool IsMoveFragment()
        {
            return repMove;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The suppression is harmless without a finalizer and covers any derived class that
            // adds one.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }

}
