/*
 * Runs a full-screen key test: the Windows key, Volume Up and Volume Down must each be pressed a
 * configured number of times, and the process exits with a pass, fail or cancel code. Settings
 * arrive as raw strings through either constructor, are parsed with fallbacks in the Load handler,
 * and become the Maximum of three progress bars. The key-down handler advances the bars and exits
 * once all are full, while a timer started in Load exits as a failure. CLanguage supplies the
 * on-screen texts.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using CommonAPI;
using System.IO;

namespace KeyTest
{
    public partial class KeyForm : Form
    {
        /// <summary>
        /// Passed to Environment.Exit as the process exit code; a timeout also exits with RET_FAIL,
        /// so a caller sees 0 for both a failure and a timeout.
        /// </summary>
        const int RET_PASS = 1;
        const int RET_FAIL = 0;
        const int RET_CANCEL = -1;

        string m_sKey;
        /// <summary>
        /// Required press counts parsed in KeyForm_Load; a count of 0 hides that key's row and
        /// counts as already done.
        /// </summary>
        int m_iHomeCount;
        int m_iVUpCount;
        int m_iVDownCount;
        CLanguage lan;

        string m_sAttrColor;
        string m_sAttrLanguage;
        string m_sAttrTimeout;
        string m_sAttrHomeCount;
        string m_sAttrVUpCount;
        string m_sAttrVDownCount;

        string m_sConfigFile;
        string m_sSection;
        string m_sLogFile;

        // Get tray wnd handle
        [DllImport("user32.dll")]
        static extern IntPtr FindWindowEx(int hwndParent, int hwndChildAfter, string lpszClass, string lpszWindow);

        // Get tray windows status
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int nIndex);

        // Show tray windows
        public const int HWND_NOTOPMOST = -2;
        public const int SWP_NOSIZE = 0x0001;
        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_SHOWWINDOW = 0x0040;

        [DllImport("user32.dll")]
        static extern int SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileInt(string section, string key, int def, string filePath);

        /// <summary>
        /// Used when there are no command-line arguments: HOME 3, Volume Up 2, Volume Down 4 and a
        /// 600-second timeout.
        /// </summary>
        public KeyForm()
        {
            InitializeComponent();

            m_sConfigFile = Application.StartupPath + "\\config.ini";

            m_sSection = "Key";
            m_sLogFile = Application.StartupPath + "\\log.txt";

            m_sAttrColor = "17969";
            m_sAttrLanguage = "Chinese";
            m_sAttrHomeCount = "3";
            m_sAttrVUpCount = "2";
            m_sAttrVDownCount = "4";
            m_sAttrTimeout = "600";

            m_sSection = "Key";
            m_sLogFile = "Key.txt";
        }

        /// <summary>
        /// Strips double quotes and square brackets anywhere in the text, so "[600]" becomes 600.
        /// </summary>
        string ChangeArgs(string str)
        {
            return str.Replace("\"", "").Replace("[", "").Replace("]", "");
        }

        /// <summary>
        /// Settings by position: color, language, HOME, Volume Up and Volume Down counts, timeout
        /// in seconds, log section, log file. Fewer than eight arguments throw
        /// IndexOutOfRangeException, which Main catches and exits with 0.
        /// </summary>
        public KeyForm(string[] args)
        {
            InitializeComponent();

            m_sAttrColor = ChangeArgs(args[0]);
            m_sAttrLanguage = ChangeArgs(args[1]);
            m_sAttrHomeCount = ChangeArgs(args[2]);
            m_sAttrVUpCount = ChangeArgs(args[3]);
            m_sAttrVDownCount = ChangeArgs(args[4]);
            m_sAttrTimeout = ChangeArgs(args[5]);
            m_sSection = ChangeArgs(args[6]);
            m_sLogFile = ChangeArgs(args[7]);
        }

        private void KeyForm_Load(object sender, EventArgs e)
        {
            // Finds the taskbar by window class; if it is not found, the handle is IntPtr.Zero and
            // prints as 0.
            IntPtr trayWnd = FindWindowEx(0, 0, "Shell_TrayWnd", "");
            System.Console.WriteLine(trayWnd.ToString());
            // Set window
            this.WindowState = FormWindowState.Normal;
            // Moves the taskbar out of the topmost band so the TopMost, maximized form can cover
            // it, keeping its position and size.
            SetWindowPos(trayWnd, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.TopMost = true;
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = Screen.PrimaryScreen.Bounds.Height;
            this.Top = 0;
            this.Left = 0;

            // Must follow the sizing above: on a 1920 by 1080 screen the call gets 860, 980, 400
            // and 100.
            Common.AddLabel(this, this.Width / 2 - 100, this.Height - 100, 400, 100);

            string sAttribution = m_sAttrColor;
            if (string.IsNullOrEmpty(sAttribution))
            {
                sAttribution = "16777215";
            }
            this.BackColor = Common.GetColor(sAttribution);

            sAttribution = m_sAttrLanguage;
            if (string.IsNullOrEmpty(sAttribution))
            {
                sAttribution = "English";
            }
            
            // Texts must be loaded before the Fail, Cancel and notice texts below read them.
            lan = new CLanguage();
            lan.InitLanguage(Application.StartupPath + "\\Language.xml", sAttribution);

            //Set Timer
            sAttribution = m_sAttrTimeout;
            if (string.IsNullOrEmpty(sAttribution))
            {
                sAttribution = "60";
            }
            // Seconds become milliseconds: 600 gives 600000 ms, an empty value 60000 ms.
            // Non-numeric text makes Convert.ToInt32 throw FormatException, and Timer.Interval
            // rejects values below 1.
            int timeout = Convert.ToInt32(sAttribution);
            this.timer_Timeout.Interval = timeout * 1000;
            this.timer_Timeout.Start();

            // Set key
            m_sKey = "LWin";

            sAttribution = m_sAttrHomeCount;
            if (string.IsNullOrEmpty(sAttribution))
            {
                sAttribution = "0";
            }
            // TryParse leaves 0 for text that isn't a number, so "abc" hides the HOME row just as
            // "0" does.
            int.TryParse(sAttribution, out m_iHomeCount);
            // Value is reset before Maximum so it never exceeds the new Maximum; a negative count
            // makes the Maximum setter throw.
            this.progressBar_HOME.Value = 0;
            this.progressBar_HOME.Maximum = m_iHomeCount;

            sAttribution = m_sAttrVUpCount;
            if (string.IsNullOrEmpty(sAttribution))
            {
                sAttribution = "1";
            }
            int.TryParse(sAttribution, out m_iVUpCount);
            this.progressBar_VUP.Value = 0;
            this.progressBar_VUP.Maximum = m_iVUpCount;

            sAttribution = m_sAttrVDownCount;
            if (string.IsNullOrEmpty(sAttribution))
            {
                sAttribution = "1";
            }
            int.TryParse(sAttribution, out m_iVDownCount);
            this.progressBar_VDOWN.Value = 0;
            this.progressBar_VDOWN.Maximum = m_iVDownCount;

            this.button_Fail.Text = lan.GetResultFail();
            this.button_Cancel.Text = lan.GetResultCancel();
            // m_sKey was just set to "LWin", so [KEY] in the notice becomes "HOME-Key".
            if(m_sKey == "LWin")
            {
                this.label_Notice.Text = lan.GetLabelNotice().Replace("[KEY]", "HOME-Key");
            }
            else
            {
                this.label_Notice.Text = lan.GetLabelNotice().Replace("[KEY]", m_sKey);
            }

            string sKeyTmp = "";
            if (m_sKey == "LWin")
            {
                sKeyTmp = "Home";
            }
            else
            {
                sKeyTmp = m_sKey.ToLower();
            }
            // With "LWin" this looks for GuideImage\Home.png under the startup folder; if it is
            // missing, the designer image stays.
            string sFile = Application.StartupPath + "\\GuideImage\\" + sKeyTmp + ".png";
            if (File.Exists(sFile))
            {
                this.pictureBox_Show.Image = Image.FromFile(sFile);
            }

            if (m_iHomeCount == 0)
            {
                this.pictureBox_HOME.Visible = false;
                this.progressBar_HOME.Visible = false;
            }

            if (m_iVUpCount == 0)
            {
                this.pictureBox_VUP.Visible = false;
                this.progressBar_VUP.Visible = false;
            }

            if (m_iVDownCount == 0)
            {
                this.pictureBox_VDOWN.Visible = false;
                this.progressBar_VDOWN.Visible = false;
            }
        }

        /// <summary>
        /// Key presses reach this handler while the text box has focus, which the last line
        /// restores; each bar stops at its Maximum, so extra presses are ignored.
        /// </summary>
        private void textBox_Key_KeyDown(object sender, KeyEventArgs e)
        {
            Console.WriteLine(e.KeyCode.ToString().ToUpper());
            if (e.KeyCode == Keys.LWin || e.KeyCode == Keys.RWin)
            {
                SendKeys.Send("^{ESC}");
                if (this.progressBar_HOME.Value < this.progressBar_HOME.Maximum)
                {
                    this.progressBar_HOME.Value += 1;
                }
            }
            else if (e.KeyCode == Keys.VolumeUp)
            {
                if (this.progressBar_VUP.Value < this.progressBar_VUP.Maximum)
                {
                    this.progressBar_VUP.Value += 1;
                }
            }
            else if (e.KeyCode == Keys.VolumeDown)
            {
                if (this.progressBar_VDOWN.Value < this.progressBar_VDOWN.Maximum)
                {
                    this.progressBar_VDOWN.Value += 1;
                }
            }
            // Pass needs all three bars full; a zero-count bar has Value and Maximum both 0 and
            // counts as full. With defaults 3, 2 and 4, the ninth counted press, in any order,
            // exits with code 1.
            if ((m_iHomeCount == 0 || this.progressBar_HOME.Value == this.progressBar_HOME.Maximum))
            {
                if (this.progressBar_VUP.Value == this.progressBar_VUP.Maximum && this.progressBar_VDOWN.Value == this.progressBar_VDOWN.Maximum)
                {
                    Common.WriteLogFile(m_sLogFile, m_sSection, "Result", "Test pass.");
                    this.timer_Timeout.Stop();
                    Environment.Exit(RET_PASS);
                    Close();
                }
            }
            // Runs after every key press that doesn't end the run, including keys that move no
            // bar; the path is relative to the current directory, and disposing the Process object
            // does not stop the started program.
            using (Process process = new Process())
            {
                process.StartInfo.FileName = @"Common\win.exe";
                process.StartInfo.Arguments = "Key Test";
                process.Start();
            }
            this.textBox_Key.Focus();
        }

        /// <summary>
        /// Fail and Cancel each log a result under the configured section, stop the timer and exit
        /// with their own code.
        /// </summary>
        private void button_Fail_Click(object sender, EventArgs e)
        {
            Common.WriteLogFile(m_sLogFile, m_sSection, "Result", "Test fail.");
            this.timer_Timeout.Stop();
            Environment.Exit(RET_FAIL);
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Common.WriteLogFile(m_sLogFile, m_sSection, "Result", "Test cancel.");
            this.timer_Timeout.Stop();
            Environment.Exit(RET_CANCEL);
            Close();
        }

        /// <summary>
        /// Fires once when the interval elapses without a pass; Update paints the red result label
        /// before the process exits with the fail code.
        /// </summary>
        private void timer_Timeout_Tick(object sender, EventArgs e)
        {
            this.label_Result.Text = lan.GetResultFail();
            this.label_Result.ForeColor = Color.White;
            this.label_Result.BackColor = Color.Red;
            this.Update();
            Common.WriteLogFile(m_sLogFile, m_sSection, "Result", "Test time out.");
            this.timer_Timeout.Stop();
            Environment.Exit(RET_FAIL);
            Close();
        }
    }

    /// <summary>
    /// Holds 20 display strings for one language; the named getters read slots 0 to 3, and
    /// GetString returns "" outside 0 to 19.
    /// </summary>
    class CLanguage
    {
        const int STRING_COUNT = 20;
        public string GetString(int iIndex)
        {
            if (iIndex >= STRING_COUNT || iIndex < 0)
            {
                return "";
            }
            return m_sStringShow[iIndex];
        }
        public string GetResultPass()
        {
            return m_sStringShow[0];
        }
        public string GetResultFail()
        {
            return m_sStringShow[1];
        }
        public string GetResultCancel()
        {
            return m_sStringShow[2];
        }
        public string GetLabelNotice()
        {
            return m_sStringShow[3];
        }
        private XElement Select(string xmlPath, string elementName)
        {
            XDocument doc = XDocument.Load(xmlPath);
            return doc.Element(elementName);
        }

        public void InitLanguage(string sPath, string sLanguage)
        {
            string sLanguageTmp = sLanguage;
            if (sLanguageTmp == "" || sLanguageTmp == null)
            {
                sLanguageTmp = "English";
            }
            try
            {
                XElement xeRoot = this.Select(sPath, "Root");
                // The language name is used as an element name under Root, so an unknown language
                // leaves every slot empty.
                var xeSubs = xeRoot.Elements(sLanguageTmp).Elements("Control");
                for (int i = 0; i < STRING_COUNT; i++)
                {
                    foreach (var xeSub in xeSubs)
                    {
                        // Indexes match as text, so "07" never fills slot 7; a later Control with
                        // the same index overwrites an earlier one, and a literal backslash-n
                        // becomes a newline.
                        if (xeSub.Attribute("index").Value == i.ToString())
                        {
                            m_sStringShow[i] = xeSub.Attribute("text").Value.Replace("\\n", "\n");
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // A missing file, a Control without index or text, or a language name that isn't a
                // valid XML name all land here and blank every slot.
                for (int i = 0; i < STRING_COUNT; i++)
                {
                    m_sStringShow[i] = "";
                }
            }
        }

        /// <summary>
        /// Every slot starts as "", so an index with no matching Control reads as empty, not null.
        /// </summary>
        string[] m_sStringShow = Enumerable.Repeat("", STRING_COUNT).ToArray();
    }
}
