/*
 * Exercises KeyForm in two ways: in process, by building and showing the form and reading its
 * controls and private timer, and as a child process, by starting KeyTest.exe and checking its
 * exit code and log file. The tests pass eight positional arguments: colour, language, HOME,
 * volume-up and volume-down counts, timeout in seconds, log section and log path. In-process key
 * presses reach the form through the text box's OnKeyDown, and the child process gets real keys
 * from xdotool.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace KeyTest.Tests
{
    public class KeyFormTests
    {
        // Shows the form as Program.Main builds it, which runs KeyForm_Load.
        static KeyForm Open(params string[] args)
        {
            // An empty argument list takes the parameterless constructor, which is how the
            // defaults are checked.
            KeyForm form = args.Length > 0 ? new KeyForm(args) : new KeyForm();
            // Show raises Load, so the controls reflect the arguments only after this call.
            form.Show();
            return form;
        }

        static T Get<T>(Form form, string name) where T : Control
        {
            // A name that is not among the form's direct controls gives null here.
            return (T)form.Controls[name];
        }

        static Timer Timer(KeyForm form)
        {
            // timer_Timeout is private, so renaming it breaks every test that reads the interval.
            return (Timer)typeof(KeyForm).GetField("timer_Timeout", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Mono's X11 keyboard maps no key to LWin, RWin or the volume keys, so they are raised here.
        static void Press(KeyForm form, Keys key)
        {
            // Calling the protected OnKeyDown on the text box raises its KeyDown event with any
            // key value.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.Controls["textBox_Key"], new object[] { new KeyEventArgs(key) });
        }

        static Process Start(string workingDirectory, params string[] args)
        {
            // KeyTest.exe must sit beside the test assembly, and arguments are joined by single
            // spaces without quoting, so none may contain a space.
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyTest.exe"), string.Join(" ", args));
            // With shell execute off, WorkingDirectory becomes the child's current directory,
            // where a relative log path would land.
            info.UseShellExecute = false;
            info.WorkingDirectory = workingDirectory;
            return Process.Start(info);
        }

        static string NewTempPath()
        {
            // Deleting the new temp file leaves a unique path that does not exist yet, usable as a
            // log file or a directory.
            string file = Path.GetTempFileName();
            File.Delete(file);
            return file;
        }

        [Fact]
        public void StartWithoutArgumentsTakesTheDefaults()
        {
            using (KeyForm form = Open())
            {
                // With no arguments the counts are 3, 2 and 4, the timeout is 600000 ms (600 s)
                // and the texts are Chinese.
                Assert.Equal(3, Get<ProgressBar>(form, "progressBar_HOME").Maximum);
                Assert.Equal(2, Get<ProgressBar>(form, "progressBar_VUP").Maximum);
                Assert.Equal(4, Get<ProgressBar>(form, "progressBar_VDOWN").Maximum);
                Assert.Equal(600000, Timer(form).Interval);
                Assert.Equal(Color.FromArgb(0x31, 0x46, 0x00).ToArgb(), form.BackColor.ToArgb());
                Assert.Equal("失败", Get<Button>(form, "button_Fail").Text);
            }
        }

        [Fact]
        public void ArgumentsAreStrippedAndEmptyOnesTakeTheDefaults()
        {
            // Quotes and brackets are stripped: "255" gives red, [0] hides the HOME picture and
            // bar, [2] gives 2, and [30] gives 30000 ms; the empty language still gives English
            // texts and the empty volume-up count gives 1, not the no-argument 2.
            using (KeyForm form = Open("\"255\"", "", "[0]", "", "\"[2]\"", "[30]", "Sec", "\"log.txt\""))
            {
                Assert.Equal(Color.Red.ToArgb(), form.BackColor.ToArgb());
                Assert.Equal("Fail", Get<Button>(form, "button_Fail").Text);
                Assert.False(Get<PictureBox>(form, "pictureBox_HOME").Visible);
                Assert.False(Get<ProgressBar>(form, "progressBar_HOME").Visible);
                Assert.True(Get<ProgressBar>(form, "progressBar_VUP").Visible);
                Assert.Equal(1, Get<ProgressBar>(form, "progressBar_VUP").Maximum);
                Assert.Equal(2, Get<ProgressBar>(form, "progressBar_VDOWN").Maximum);
                Assert.Equal(30000, Timer(form).Interval);
            }
        }

        [Fact]
        public void FewerThanEightArgumentsExitWithZeroAndLogNothing()
        {
            string dir = NewTempPath();
            // The working directory starts empty, so any file the program writes relative to it
            // would show up below.
            Directory.CreateDirectory(dir);
            using (Process process = Start(dir, "255", "English", "1", "1", "1", "60", "Sec"))
            {
                // The run must end within 30 s, without any key press.
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(0, process.ExitCode);
            }
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void PressesFillTheirOwnBarsUpToTheCount()
        {
            // Counts are HOME 2, volume up 1, volume down 2; LWin and RWin both count toward HOME,
            // and A counts toward none.
            using (KeyForm form = Open("16777215", "English", "2", "1", "2", "60", "Key", "log.txt"))
            {
                Press(form, Keys.LWin);
                Press(form, Keys.RWin);
                Press(form, Keys.LWin);
                Press(form, Keys.A);
                Assert.Equal(2, Get<ProgressBar>(form, "progressBar_HOME").Value);
                Assert.Equal(0, Get<ProgressBar>(form, "progressBar_VUP").Value);
                Assert.Equal(0, Get<ProgressBar>(form, "progressBar_VDOWN").Value);
                Press(form, Keys.VolumeUp);
                Press(form, Keys.VolumeDown);
                Assert.Equal(1, Get<ProgressBar>(form, "progressBar_VUP").Value);
                Assert.Equal(1, Get<ProgressBar>(form, "progressBar_VDOWN").Value);
            }
        }

        [Fact]
        public void FullBarsAfterAPressLogPassAndExitWithOne()
        {
            string log = NewTempPath();
            // All counts are zero, so the first key press finds every bar full; the log path is
            // passed in brackets and must come out stripped.
            using (Process process = Start(Environment.CurrentDirectory, "16777215", "English", "0", "0", "0", "60", "Pass", "[" + log + "]"))
            {
                // The window takes keys once it is up: type until the program ends.
                for (int i = 0; i < 60 && !process.WaitForExit(500); i++)
                {
                    // Needs xdotool and a reachable X display; the loop gives up after 60 waits of
                    // 500 ms, about 30 s.
                    Process.Start("xdotool", "key a").WaitForExit();
                }
                Assert.Equal(1, process.ExitCode);
            }
            // On a new file WriteLogFile writes the section header and then the key line.
            Assert.Equal(new[] { "[Pass]", "Result=Test pass." }, File.ReadAllLines(log));
        }

        [Fact]
        public void TimeoutLogsAndExitsWithZero()
        {
            string log = NewTempPath();
            // A 1 s timeout with no key pressed leaves every count unmet.
            using (Process process = Start(Environment.CurrentDirectory, "16777215", "English", "1", "1", "1", "1", "Late", "[" + log + "]"))
            {
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(0, process.ExitCode);
            }
            Assert.Equal(new[] { "[Late]", "Result=Test time out." }, File.ReadAllLines(log));
        }

        [Fact]
        public void EnglishTextsComeFromLanguageXml()
        {
            using (KeyForm form = Open("16777215", "English", "1", "1", "1", "60", "Key", "log.txt"))
            {
                Assert.Equal("Fail", Get<Button>(form, "button_Fail").Text);
                Assert.Equal("Cancel", Get<Button>(form, "button_Cancel").Text);
                Assert.Equal("Press HOME-Key, Volume Up and Volume Down", Get<Label>(form, "label_Notice").Text);
            }
            // A language that Language.xml lacks leaves the texts empty.
            using (KeyForm form = Open("16777215", "French", "1", "1", "1", "60", "Key", "log.txt"))
            {
                Assert.Equal("", Get<Label>(form, "label_Notice").Text);
            }
        }
    }
}
