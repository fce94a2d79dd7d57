/*
 * Entry points that open the settings dialogs over a native parent window given as an HWND. Each
 * one creates its view model in a using block, so the model is disposed once the dialog closes,
 * and hands it to the window. Any exception becomes an error message box and a false result. The
 * options and abstract dialogs use showDlg and WPF ShowDialog; the status dialog uses showModalDlg
 * with the window's own ShowModal and Result.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// Класс запуска диалогов настроек
    /// </summary>
    public static class DialogStarter
    {
        /// <summary>
        /// Открывает диалоговое окно настроек
        /// </summary>
        /// <param name="hParentWnd">HWND родительского окна</param>
        /// <param name="selectPath">Закладка настроек</param>
        /// <returns></returns>
        public static bool ShowOptionsDlg(IntPtr hParentWnd, string selectPath)
        {
            try
            {
                using (OptionsPropertiesVM ViewModel = new OptionsPropertiesVM() { SelectedPath = selectPath })
                    return showDlg(new PropertiesWindow() { ViewModel = ViewModel }, hParentWnd);
            }
            catch (Exception ex)
            {
                showMessage(ex);
                return false;
            };
        }
        public static bool ShowStatusDlg(IntPtr documentPtr,IntPtr hParentWnd, string selectPath)
        {
            try
            {
                // If the manager does not know the document pointer, or the document has no active
                // page, this returns false without showing anything.
                var doc = Container.Manager.GetDocument(documentPtr);
                if(doc != null)
                {
                    if (StatusPropertiesVM.IsHaveActivePage(doc))
                    {
                        using (StatusPropertiesVM ViewModel = new StatusPropertiesVM(doc) { SelectedPath = selectPath })
                            return showModalDlg(new StatusPropertiesWindow() { ViewModel = ViewModel }, hParentWnd);
                    }
                }
            }
            catch (Exception ex)
            {
                showMessage(ex);
                return false;
            };
            return false;
        }
        /// <summary>
        /// Открывает диалоговое окно настроек
        /// </summary>
        /// <param name="hParentWnd">HWND родительского окна</param>
        /// <param name="hBaseOptions">Параметры отображения</param>
        /// <returns></returns>
        public static bool ShowAbstractOptionsDialog(IntPtr hParentWnd, IntPtr hBaseOptions)
        {
            try
            {
                using (AbstractPropertiesVM ViewModel = new AbstractPropertiesVM(hBaseOptions))
                    return showDlg(new AbstractPropertiesWindow() { ViewModel = ViewModel }, hParentWnd);
            }
            catch (Exception ex)
            {
                showMessage(ex);
                return false;
            };
        }

        private static bool showModalDlg(StatusPropertiesWindow dlg, IntPtr hParentWnd)
        {
            try
            {
                WindowInteropHelper windowHelper = new WindowInteropHelper(dlg);
                windowHelper.Owner = hParentWnd;
                dlg.ShowModal(new WindowWrapper(hParentWnd));
                return dlg.Result;
            }
            catch (Exception)
            {
                // The view model is detached and the window closed before the exception leaves
                // this method. ShowStatusDlg's using block then disposes the view model, and its
                // catch shows the message.
                if (dlg != null)
                {
                    dlg.ViewModel = null;
                    dlg.Close();
                }
                throw;
            }

        }
        private static bool showDlg(System.Windows.Window dlg, IntPtr hParentWnd)
        {
            WindowInteropHelper windowHelper = new WindowInteropHelper(dlg);
            // Setting Owner from the HWND makes the native parent window the owner of the WPF
            // dialog, so the dialog stays above it.
            windowHelper.Owner = hParentWnd;
            bool? result = dlg.ShowDialog();
            // A null dialog result counts as false.
            if (result == null)
                return false;
            return result.Value;
        }

        private static void showMessage(Exception ex)
        {
            string msg = string.Format("{0}\n{1}\n{2}", ex.Source, ex.Message, ex.StackTrace);
            if (ex.InnerException != null)
                msg += string.Format("{0}\n{1}\n{2}", ex.InnerException.Source, ex.InnerException.Message, ex.InnerException.StackTrace);

            MessageBox.Show(msg, "Error", MessageBoxButton.OK, MessageBoxImage.Error);

        }


    }
}
