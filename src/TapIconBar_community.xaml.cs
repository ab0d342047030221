/*
 * Code-behind for a bar of buttons that each start a program or open a web page, then act on the
 * AppPark window. The program buttons check one or two fixed paths with File.Exists before calling
 * Process.Start. When no path is found, they show a message whose language follows the user's
 * default UI language. The web buttons pass an address straight to Process.Start. Each handler
 * ends with the same FindWindow and ShowWindow pair, which runs whether or not a launch happened
 * but is skipped if Process.Start throws.
 */
using System;
using System.Linq;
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
    public partial class TapIconBar_community : UserControl
    {
        /// <summary>
        /// Looks up a top-level window by class name and title; every handler here passes null for
        /// the class, so only the title is matched.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(String sClassName, String sAppName);
        /// <summary>
        /// Changes the show state of the handle FindWindow returned; each handler passes the same
        /// command value 6.
        /// </summary>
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
        /// Read once when the type is first initialised and shared by all instances, so a language
        /// change made while the program runs is not seen by controls created later.
        /// </summary>
        private static ushort ret_GetUserDefaultUILanguage = GetUserDefaultUILanguage();
        /// <summary>
        /// Built per instance from the shared language id; for example id 1028 (0x0404) yields the
        /// name zh-TW, one of the two names the handlers test for Chinese text.
        /// </summary>
        CultureInfo defaultCulture = new CultureInfo(ret_GetUserDefaultUILanguage);


        public TapIconBar_community()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Starts the browser only from this one fixed install path; an install anywhere else is
        /// reported as missing.
        /// </summary>
        private void Button_IE_Click(object sender, RoutedEventArgs e)
        {
            if (System.IO.File.Exists(@"C:\Program Files\Internet Explorer\iexplore.exe"))
            {
                Process.Start(@"C:\Program Files\Internet Explorer\iexplore.exe");
            }
            else
            {

                // Only the names zh-TW and zh-CHT get the Chinese text; every other culture, such
                // as zh-CN or en-US, gets the English text.
                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("檔案不存在");
                }
                else
                {
                    MessageBox.Show("File does not exist");
                }

            }
            // Runs after both the launch and the missing-file message, so the AppPark window is
            // acted on either way.
            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }

        /// <summary>
        /// Tries two shortcut locations in order, the Windows Live subfolder first and then the
        /// Programs folder itself; only the first that exists is started.
        /// </summary>
        private void Button_MSN_Click(object sender, RoutedEventArgs e)
        {
            if (System.IO.File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live\Windows Live Messenger.lnk"))
            {
                // Process.Start uses the shell here, so the .lnk shortcut is resolved to its
                // target program.
                Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live\Windows Live Messenger.lnk");
            }
            else if (System.IO.File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live Messenger.lnk"))
            {
                Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live Messenger.lnk");
            }
            else
            {

                // Same language test as the browser button, but the message asks the user to
                // install Windows Live instead of reporting a missing file.
                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("請安裝 Windows Live 程式集. 您可以從微軟網站下載 http://explore.live.com/windows-live-essentials?os=other");
                }
                else
                {
                    MessageBox.Show("Please install Windows Live. You can donwload from http://explore.live.com/windows-live-essentials?os=other");
                }
            }
            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }

        /// <summary>
        /// Same two-location lookup and fallback message as the Messenger button, using the Mail
        /// shortcut name.
        /// </summary>
        private void Button_LiveMail_Click(object sender, RoutedEventArgs e)
        {
            if (System.IO.File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live\Windows Live Mail.lnk"))
            {
                Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live\Windows Live Mail.lnk");
            }
            else if (System.IO.File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live Mail.lnk"))
            {
                Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live Mail.lnk");
            }
            else
            {

                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("請安裝 Windows Live 程式集. 您可以從微軟網站下載 http://explore.live.com/windows-live-essentials?os=other");
                }
                else
                {
                    MessageBox.Show("Please install Windows Live. You can donwload from http://explore.live.com/windows-live-essentials?os=other");
                }
            }


            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }


        /// <summary>
        /// Hands the web address to Process.Start, which opens it through the shell's default
        /// handler; no existence check is made, so no language-dependent message applies.
        /// </summary>
        private void Button_Facebook_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.facebook.com/");

            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }

        /// <summary>
        /// Same pattern as the Facebook button with a different address.
        /// </summary>
        private void Button_Twitter_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://twitter.com/");

            IntPtr vHandle = FindWindow(null, "AppPark");
            ShowWindow(vHandle, 6);
        }
    }
}
