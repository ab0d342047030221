/*
 * Keeps a single maximized AppPark window and restarts it when the primary screen width changes.
 * The constructor looks for an existing window titled "AppPark": if one exists, it brings that
 * window up maximized and closes itself; otherwise it builds its UI and starts watching display
 * changes. The two width fields let the display handler tell a width change from other setting
 * changes. Two mouse handlers close or minimize the window.
 */
using System;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Interop;

namespace AppPark_1
{
    /// <summary>
    /// MainWindow window
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Primary screen widths from SystemParameters; old holds the last width seen, new the
        /// width read on each display change.
        /// </summary>
        double ScreenWidth_new, ScreenWidth_old;

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(System.IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// MainWindow constructor
        /// </summary>
        public MainWindow()
        {
            // The lookup matches by title only, with a null class name. It runs before this window
            // is shown, so any match is another instance.
            IntPtr ParkWindow = FindWindow(null, "AppPark");
            if (ParkWindow == IntPtr.Zero)
            {
                // Required before accessing WPF Designer generated objects
                InitializeComponent();

                // 啟動時最大化
                this.WindowState = WindowState.Maximized;

                SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
                //新寬度
                ScreenWidth_new = SystemParameters.PrimaryScreenWidth;
                ScreenWidth_old = ScreenWidth_new;
            }
            else
            {
                // The value 3 asks Windows to show the found window maximized. This instance then
                // closes without building its UI.
                MainWindow.ShowWindow(ParkWindow, 3);
                Close();
            }
        }

        /// <summary>
        /// 監視螢幕解析度變化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            ScreenWidth_new = SystemParameters.PrimaryScreenWidth;

            //螢幕寬度不同於之前狀態
            if (ScreenWidth_old != ScreenWidth_new)
            {
                ScreenWidth_old = ScreenWidth_new;

                Close();

                // This launches the Start Menu shortcut to start a fresh instance.
                Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\AppPark\AppPark.lnk");
            }
        }

        private void Windows_Close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
		}

        private void Windows_Minimize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Minimizing keeps the window open; only the close handler ends it.
            this.WindowState = WindowState.Minimized;
        }

    }
}
