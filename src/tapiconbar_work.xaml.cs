/*
 * Launches desktop programs for a WPF toolbar control by opening Start Menu shortcut files under
 * C:\ProgramData, one click handler per program. Each handler checks fixed shortcut paths in order
 * with File.Exists and starts the first one found, or shows a message in Traditional Chinese or
 * English. The language comes from a culture built from the user's default Windows UI language.
 * Every handler ends by finding the top-level window titled "AppPark" and minimizing it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO;

namespace AppPark_1
{
    public partial class TapIconBar_work : UserControl
    {
        /// <summary>
        /// The handlers pass null as the class name, so only the exact window title is matched;
        /// when no window has that title the call returns IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);
        /// <summary>
        /// Every call in this class passes 6, which is SW_MINIMIZE in the Win32 API.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns a LANGID, the numeric language identifier Windows uses for the user's default UI
        /// language.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern UInt16 GetUserDefaultUILanguage();

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool GetUserPreferredUILanguages(UInt32 dwFlags, ref UInt32 pulNumLanguages,
             IntPtr pwszLanguagesBuffer, ref UInt32 pcchLanguagesBuffer);

        /// <summary>
        /// Static, so the language is read once when the type is initialized, and every instance of
        /// the control shares the value.
        /// </summary>
        static UInt16 ret_GetUserDefaultUILanguage = GetUserDefaultUILanguage();

        /// <summary>
        /// Instance initializers run before the constructor body, so the culture exists before any
        /// click handler can read it. CultureInfo(int) treats the LANGID as a culture identifier,
        /// so 0x0404 yields the name zh-TW. An identifier it does not support throws
        /// CultureNotFoundException, which makes construction fail.
        /// </summary>
        CultureInfo defaultCulture = new CultureInfo(ret_GetUserDefaultUILanguage);
        public TapIconBar_work()
        {
            // Loads the control's companion XAML markup.
            InitializeComponent();
        }

        /// <summary>
        /// Checks five Word shortcuts in a fixed order and starts only the first that exists. For
        /// example, if only the Word 2010 shortcut is present, the 2007 check and both Starter
        /// checks fail, and the fourth branch launches it. File.Exists also returns false when the
        /// path cannot be accessed, so that case falls through to the message too.
        /// </summary>
        private void Button_Word_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Office Word 2007.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Office Word 2007.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (English)\\Microsoft Word Starter 2010.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (English)\\Microsoft Word Starter 2010.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (中文 (繁體))\\Microsoft Word Starter 2010.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (中文 (繁體))\\Microsoft Word Starter 2010.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Word 2010.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Word 2010.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office 2010.lnk"))
            {
                // The last candidate opens the "Microsoft Office 2010" shortcut rather than a
                // Word-specific one. The Excel handler ends on the same shortcut.
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office 2010.lnk");
            }
            else
            {
                // Exact, case-sensitive match on the culture names zh-TW and zh-CHT. Every other
                // name gets the English text.
                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("請安裝微軟 Office");
                }
                else
                {
                    MessageBox.Show("Please install Microsoft Office");
                }
            }
            
            // Runs whether a program was started or a message was shown. MessageBox.Show blocks
            // until the user closes it, so in the missing case the window is minimized only after
            // the message is dismissed.
            IntPtr ip = FindWindow(null, "AppPark");
            ShowWindow(ip, 6);
        }

        /// <summary>
        /// Follows the same probe order as the Word handler with Excel shortcut names, and falls
        /// back to the same Office install message.
        /// </summary>
        private void Button_Excel_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Office Excel 2007.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Office Excel 2007.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (English)\\Microsoft Excel Starter 2010.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (English)\\Microsoft Excel Starter 2010.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (中文 (繁體))\\Microsoft Excel Starter 2010.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office Starter (中文 (繁體))\\Microsoft Excel Starter 2010.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Excel 2010.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office\\Microsoft Excel 2010.lnk");
            }
            else if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office 2010.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Office 2010.lnk");
            }
            else
            {
                // Uses the same exact culture-name test as the Word handler, so any other Chinese
                // culture name, such as zh-CN, gets English.
                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("請安裝微軟 Office");
                }
                else
                {
                    MessageBox.Show("Please install Microsoft Office");
                }
            }
            


            // Minimizes the AppPark window whichever branch ran above.
            IntPtr ip = FindWindow(null, "AppPark");
            ShowWindow(ip, 6);
        }

        /// <summary>
        /// Only one candidate shortcut is checked, and the message names the specific program to
        /// install instead of Office.
        /// </summary>
        private void Button_AdobeReader_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Adobe Reader 9.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Adobe Reader 9.lnk");

                // On success the window is minimized here, and then the trailing call at the end
                // of the method runs again.
                IntPtr ip = FindWindow(null, "AppPark");
                ShowWindow(ip, 6);
            }
            else
            {
                if (defaultCulture.Name == "zh-TW" || defaultCulture.Name == "zh-CHT")
                {
                    MessageBox.Show("請安裝 Adobe Reader 9");
                }
                else
                {
                    MessageBox.Show("Please install Adobe Reader 9");
                }
            }
            

            // Runs on both paths, so in the missing case the window is minimized only after the
            // message box closes.
            IntPtr ip2 = FindWindow(null, "AppPark");
            ShowWindow(ip2, 6);
        }

        /// <summary>
        /// Paint, Snipping Tool, Sticky Notes and Evernote each check a single shortcut. When it is
        /// missing they show a generic "file does not exist" text instead of an install prompt.
        /// </summary>
        private void Button_Paint_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\Paint.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\Paint.lnk");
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
            
            IntPtr ip = FindWindow(null, "AppPark");
            ShowWindow(ip, 6);
        }

        /// <summary>
        /// Uses the same single-shortcut pattern as the Paint handler, with the Snipping Tool
        /// shortcut under Accessories.
        /// </summary>
        private void Button_SnippingTool_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\Snipping Tool.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\Snipping Tool.lnk");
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
            
            IntPtr ip = FindWindow(null, "AppPark");
            ShowWindow(ip, 6);
        }

        /// <summary>
        /// Uses the same single-shortcut pattern, with the Sticky Notes shortcut under Accessories.
        /// </summary>
        private void Button_StickyNotes_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\Sticky Notes.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\Sticky Notes.lnk");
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
            
            IntPtr ip = FindWindow(null, "AppPark");
            ShowWindow(ip, 6);
        }

        /// <summary>
        /// Unlike the Accessories handlers, this one looks in the Evernote folder, for a shortcut
        /// file named Evernote3.5.lnk.
        /// </summary>
        private void Button_Evernote_Click(object sender, RoutedEventArgs e)
        {
           
            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Evernote\\Evernote3.5.lnk"))
            {
                Process.Start("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Evernote\\Evernote3.5.lnk");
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
            
            // Ends the same way as every other handler, by minimizing the AppPark window after
            // either branch.
            IntPtr ip = FindWindow(null, "AppPark");
            ShowWindow(ip, 6);
        }
    }
}
