/*
 * A user control whose button handlers each launch an external program. Each handler tries a fixed
 * list of candidate shortcut or executable paths in order and starts the first one that exists.
 * When none exists, the handler shows a message whose language is chosen from the user's default
 * UI language. That language is read once per type through a Kernel32 call into a static field,
 * then turned into a CultureInfo for each instance. Whatever the outcome, every handler then looks
 * up a top-level window by its exact title and minimizes it.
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
    public partial class TapIconBar_media : System.Windows.Controls.UserControl {

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern UInt16 GetUserDefaultUILanguage();

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool GetUserPreferredUILanguages(UInt32 dwFlags, ref UInt32 pulNumLanguages, IntPtr pwszLanguagesBuffer, ref UInt32 pcchLanguagesBuffer);

        /// <summary>
        /// The static initializer runs once per type, so the UI language is captured on first use
        /// and later changes during the session are not seen.
        /// </summary>
        static UInt16 ret_GetUserDefaultUILanguage = GetUserDefaultUILanguage();

        /// <summary>
        /// Built from the numeric language identifier. Its Name is the value the handlers compare
        /// against the two Chinese culture names.
        /// </summary>
        CultureInfo defaultCulture = new CultureInfo(ret_GetUserDefaultUILanguage);

        public TapIconBar_media()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Tries the nested Start Menu shortcut first, then the one directly under Programs.
        /// Process.Start on a .lnk path opens it through the shell rather than running it as an
        /// executable.
        /// </summary>
        private void Button_MovieMaker_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live\Windows Live Movie Maker.lnk"))
            {
                System.Diagnostics.Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live\Windows Live Movie Maker.lnk");
            }
            else
            {
                if (File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live Movie Maker.lnk"))
                {
                    System.Diagnostics.Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Live Movie Maker.lnk");
                }
                else
                {
                    // Only the exact culture names zh-TW and zh-CHT get the Chinese text; any
                    // other UI language gets English.
                    if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                    {
                        MessageBox.Show("請安裝 Windows Live 程式集. 您可以從微軟網站下載 http://explore.live.com/windows-live-essentials?os=other");
                    }
                    else
                    {
                        MessageBox.Show("Please install Windows Live. You can donwload from http://explore.live.com/windows-live-essentials?os=other");
                    }
                }
            }
            // With a null class name, FindWindow matches any top-level window whose title is
            // exactly this string. If none matches it returns IntPtr.Zero, and ShowWindow then has
            // no window to act on.
            IntPtr ParkWindow = FindWindow(null, "AppPark");
            // 6 is the Win32 SW_MINIMIZE value for ShowWindow's nCmdShow argument.
            const int WINDOWS_SW_MINIMIZE = 6;
            //Set WINDOWS MINIMIZE
            ShowWindow(ParkWindow, WINDOWS_SW_MINIMIZE);
        }

        /// <summary>
        /// Only one candidate path is checked here, and the fallback is the generic file-not-found
        /// text rather than the install prompt.
        /// </summary>
        private void Button_MediaPlayer_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Media Player.lnk"))
            {
                System.Diagnostics.Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Windows Media Player.lnk");
            }
            else
            {
            // This is the same culture test as in the other handlers: only the exact names zh-TW
            // or zh-CHT select the Chinese text.
            if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
{
    MessageBox.Show("檔案不存在");
}
else
{
    MessageBox.Show("File does not exist");
}
            }
            IntPtr ParkWindow = FindWindow(null, "AppPark");
            const int WINDOWS_SW_MINIMIZE = 6;
            //Set WINDOWS MINIMIZE
            ShowWindow(ParkWindow, WINDOWS_SW_MINIMIZE);
        }

        /// <summary>
        /// Checks the Program Files path before the Program Files (x86) path, so when both exist
        /// the first one is started.
        /// </summary>
        private void Button_PhotoGallery_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(@"C:\Program Files\Windows Live\Photo Gallery\WLXPhotoGallery.exe"))
            {
                System.Diagnostics.Process.Start(@"C:\Program Files\Windows Live\Photo Gallery\WLXPhotoGallery.exe");
            }
            else
            {
                if (File.Exists(@"C:\Program Files (x86)\Windows Live\Photo Gallery\WLXPhotoGallery.exe"))
                {
                    System.Diagnostics.Process.Start(@"C:\Program Files (x86)\Windows Live\Photo Gallery\WLXPhotoGallery.exe");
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
            }
            IntPtr ParkWindow = FindWindow(null, "AppPark");
            const int WINDOWS_SW_MINIMIZE = 6;
            //Set WINDOWS MINIMIZE
            ShowWindow(ParkWindow, WINDOWS_SW_MINIMIZE);
        }

        /// <summary>
        /// Checks four candidates in order: two Start Menu shortcuts that differ only in their file
        /// name, then the executable under Program Files, then the one under Program Files (x86).
        /// The first existing candidate is started and the rest are skipped. The not-found message
        /// appears only when all four are absent.
        /// </summary>
        private void Button_THX_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Creative\THX TruStudio Pro\THX TruStudio Pro 設定.lnk"))
            {
                System.Diagnostics.Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Creative\THX TruStudio Pro\THX TruStudio Pro 設定.lnk");
            }
            else
            {
                if (File.Exists(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Creative\THX TruStudio Pro\THX TruStudio Pro Settings.lnk"))
                {
                    System.Diagnostics.Process.Start(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Creative\THX TruStudio Pro\THX TruStudio Pro Settings.lnk");
                }
                else
                {
                    if (File.Exists(@"C:\Program Files\Creative\THX TruStudio Pro\THXAudioCP\THXAudio.exe"))
                    {
                        System.Diagnostics.Process.Start(@"C:\Program Files\Creative\THX TruStudio Pro\THXAudioCP\THXAudio.exe");
                    }
                    else
                    {
                        if (File.Exists(@"C:\Program Files (x86)\Creative\THX TruStudio Pro\THXAudioCP\THXAudio.exe"))
                        {
                            System.Diagnostics.Process.Start(@"C:\Program Files (x86)\Creative\THX TruStudio Pro\THXAudioCP\THXAudio.exe");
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
                    }
                }
            }
            // Runs even when nothing was started. Because MessageBox.Show blocks, the window is
            // minimized only after the user dismisses the message.
            IntPtr ParkWindow = FindWindow(null, "AppPark");
            const int WINDOWS_SW_MINIMIZE = 6;
            //Set WINDOWS MINIMIZE
            ShowWindow(ParkWindow, WINDOWS_SW_MINIMIZE);
        }
    }
}
