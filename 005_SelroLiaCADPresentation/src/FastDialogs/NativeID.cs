/*
 * Builds the native ID string from a dialog and a control enum value as
 * DIALOG_<dialog>__CONTROL_<control>; for example, values 5 and 7 give DIALOG_5__CONTROL_7.
 */
namespace SelroLia.CAD.Presentation.FastDialogs
{
    public class NativeID
    {
        public static string Get(NativeDialogID dial, NativeDialogID con)
        {
            // Only this pair gets a __COMMAND_1028 suffix.
            if (dial == NativeDialogID.IDD_INSCR_PRIMARY_LEADER && con == NativeDialogID.IDDIMSTRNG_EDTBEF)
            {
                return "DIALOG_" + ((int)dial).ToString() + "__CONTROL_" + ((int)con).ToString() + "__COMMAND_" + 1028;
            }
            else
            {
                return "DIALOG_" + ((int)dial).ToString() + "__CONTROL_" + ((int)con).ToString();
            }
        }
    }
}
