/*
 * Code-behind for a bar of buttons that start games from their Start Menu shortcuts and then act
 * on the AppPark window. Each handler holds one fixed shortcut path. It starts that path through
 * Process.Start when File.Exists finds it; otherwise it shows a not-found message whose language
 * follows the user's default UI language. All four handlers then find the window titled AppPark
 * and apply the same ShowWindow command, unless Process.Start threw first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;

namespace AppPark_1
{
    public partial class TapIconBar_play : UserControl
    {
        /// <summary>
        /// Matches a top-level window by title only, since the handlers pass null for the class
        /// name.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(String sClassName, String sAppName);
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        //取得作業系統 使用者預設語系
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern ushort GetUserDefaultUILanguage();

        //取得使用者偏好的介面語系
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool GetUserPreferredUILanguages(
            uint dwFlags,                   // flags
            ref uint pulNumLanguages,       // number of languages returned
            IntPtr pwszLanguagesBuffer,     // list of languages
            ref uint pcchLanguagesBuffer    // length of the list
            );


        /// <summary>
        /// Evaluated once per type and shared by every instance; later changes to the user's
        /// language are not picked up.
        /// </summary>
        private static ushort ret_GetUserDefaultUILanguage = GetUserDefaultUILanguage();
        /// <summary>
        /// Each control builds its own CultureInfo from the shared id, so the handlers only need to
        /// compare its Name string.
        /// </summary>
        CultureInfo defaultCulture = new CultureInfo(ret_GetUserDefaultUILanguage);

        public TapIconBar_play()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Every game handler follows the same steps: check the shortcut, start it or report its
        /// absence, then act on the AppPark window.
        /// </summary>
        private void Button_Solitaire_Click(object sender, RoutedEventArgs e)
        {
            // Only the shortcut in the all-users Games folder is checked; a game installed
            // elsewhere counts as missing.
            String path = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Games\Solitaire.lnk";

            if (System.IO.File.Exists(path))
            {
                // The path is a .lnk shortcut, and Process.Start opens it through the shell, which
                // resolves it to the game.
                Process.Start(path);
            }
            else
            {

                // Chinese text is shown only for the names zh-TW and zh-CHT; any other culture,
                // including other Chinese ones, gets English.
                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("檔案不存在");
                }
                else
                {
                    MessageBox.Show("File does not exist");
                }

            }
            // Reached after either branch, so the AppPark window gets the show command whether or
            // not the game started.
            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }

        /// <summary>
        /// Same steps as the Solitaire button, with the Hearts shortcut.
        /// </summary>
        private void Button_Hearts_Click(object sender, RoutedEventArgs e)
        {
            String path = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Games\Hearts.lnk";

            if (System.IO.File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {

                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("檔案不存在");
                }
                else
                {
                    MessageBox.Show("File does not exist");
                }
            }
            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }

        /// <summary>
        /// Same steps as the Solitaire button; the shortcut file name is spelled MineSweeper.lnk,
        /// and the File.Exists check ignores letter case on Windows.
        /// </summary>
        private void Button_Minesweeper_Click(object sender, RoutedEventArgs e)
        {
            String path = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Games\MineSweeper.lnk";

            if (System.IO.File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {

                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("檔案不存在");
                }
                else
                {
                    MessageBox.Show("File does not exist");
                }
            }
            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }


        /// <summary>
        /// Same steps as the Solitaire button, with a shortcut name that contains a space.
        /// </summary>
        private void Button_PurblePlace_Click(object sender, RoutedEventArgs e)
        {
            String path = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Games\Purble Place.lnk";

            if (System.IO.File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {

                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("檔案不存在");
                }
                else
                {
                    MessageBox.Show("File does not exist");
                }
            }
            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }
    }
}
