using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace AppPark_1
{
    /// <summary>
    /// 提供 Application 特定的行為，以補充預設的 Application 類別。
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// A shortcut that remains after its program was removed makes Process.Start throw in a
        /// bar's click handler; show the reason and keep AppPark open.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (e.Exception is Win32Exception)
            {
                MessageBox.Show(e.Exception.Message);
                e.Handled = true;
            }
        }
    }
}
