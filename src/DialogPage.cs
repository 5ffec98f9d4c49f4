/*
 * Base page for dialogs: CloseMe and the Escape key raise RequestClose so the host can close the
 * page. Close returns true by default, letting the close go ahead unless a subclass overrides it.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

namespace ObbeNor
{
    public class DialogPage : Page
    {
        public bool CloseAfterHide = true;

        public delegate void RequestCloseHandler();
        public event RequestCloseHandler RequestClose;


        protected void CloseMe()
        {
            if (RequestClose != null)
                RequestClose();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.Key == Key.Escape)
            {
                CloseMe();
                // Marks Escape as handled so it does not bubble further after the close request.
                e.Handled = true;
            }
        }

        public virtual bool Close(bool forced)
        {
            return true;
        }
    }
}
