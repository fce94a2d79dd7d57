namespace SelroLia.CAD.Presentation.FastDialogs
{
    /// <summary>
    /// A fast dialog shown by the host beside the object being edited.
    /// </summary>
    public interface IFastDialog
    {
        /// <summary>
        /// The host stops editing the object; the dialog lets go of it.
        /// </summary>
        void Detach();

        /// <summary>
        /// The dialog is being moved: open drop-downs and tooltips are closed.
        /// </summary>
        void OnMove();

        /// <summary>
        /// The object changed in the host: the dialog reads its values again.
        /// </summary>
        void UpdateProperties();
    }
}
