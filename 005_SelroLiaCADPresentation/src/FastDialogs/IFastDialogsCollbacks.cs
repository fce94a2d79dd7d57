/*
 * Callbacks that fast dialogs use to report a changed field, their destruction by dialog ID, or a
 * request to apply edits.
 */
namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// Взаимодействие с диалоговой панелью
    /// </summary>
    public abstract class IFastDialogsCollbacks
    {
        public abstract void OnChangeFastDialogCallback(string fieldName);
        public abstract void OnDestroyFastDialogCallback(int dialogID);
        public abstract void ApplyEditingObjectCallback(int dialogID);
    }
}
