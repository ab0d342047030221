/*
 * A user control with two buttons. One opens a maps web page through the shell's default handler.
 * The other starts the Calculator shortcut if it exists, or otherwise shows a not-found message in
 * Chinese or English depending on the user's default UI language. Both handlers then minimize the
 * top-level window titled AppPark. The language is read once per type into a static field and
 * converted to a CultureInfo for each instance.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Shell;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO;
using System.Windows.Threading;



namespace AppPark_1 {
    public partial class TapIconBar_other : System.Windows.Controls.UserControl {

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern UInt16 GetUserDefaultUILanguage();

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool GetUserPreferredUILanguages(UInt32 dwFlags, ref UInt32 pulNumLanguages, IntPtr pwszLanguagesBuffer, ref UInt32 pcchLanguagesBuffer);

        static UInt16 ret_GetUserDefaultUILanguage = GetUserDefaultUILanguage();

        CultureInfo defaultCulture = new CultureInfo(ret_GetUserDefaultUILanguage);

        public TapIconBar_other()
        {
            this.InitializeComponent();

        }

        private void Button_Map_Click(object sender, RoutedEventArgs e)
        {
            // There is no existence check here: the URL is handed to the shell, so the default
            // browser opens it. If the start throws, the exception leaves the handler and the
            // minimize step is skipped.
            System.Diagnostics.Process.Start("http://www.bing.com/maps/");

            IntPtr ParkWindow = FindWindow(null, "AppPark");
            const int WINDOWS_SW_MINIMIZE = 6;
            //Set WINDOWS MINIMIZE
            ShowWindow(ParkWindow, WINDOWS_SW_MINIMIZE);
        }

        /// <summary>
        /// A single Start Menu shortcut path is the only candidate, with no fallback executable.
        /// </summary>
        private void Button_Calculation_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\Calculator.lnk"))
            {
                System.Diagnostics.Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\Calculator.lnk");
            }
            else
            {
            // Only the exact culture names zh-TW and zh-CHT get the Chinese text; every other
            // UI language gets English.
            if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
{
    MessageBox.Show("檔案不存在");
}
else
{
    MessageBox.Show("File does not exist");
}
            }
            // Runs after either branch, so if a message box was shown, the window is minimized
            // only once that modal box has been closed.
            IntPtr ParkWindow = FindWindow(null, "AppPark");
            const int WINDOWS_SW_MINIMIZE = 6;
            //Set WINDOWS MINIMIZE
            ShowWindow(ParkWindow, WINDOWS_SW_MINIMIZE);
        }
    }
}
