namespace JalviBex.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    //--------------------------------------------------------------------------------------------------------------
    // Description:  Runs a test as the program runs: LanvoVoSetup shown on a UI thread of its own, HOME in a new
    //               folder (the shell32 stand-in answers $HOME/Documents).  Dialogs that the form opens are
    //               answered from a timer of that thread while they run.
    //--------------------------------------------------------------------------------------------------------------
    internal sealed class FormDriver
    {
        public readonly string m_strHome;
        public LanvoVoSetup m_frmSetup;

        private FormDriver(string strHome)
        {
            m_strHome = strHome;
        }

        public string LanvoVoFolder
        {
            get { return Path.Combine(m_strHome, "Documents", "LanvoVo"); }
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Shows the form and runs body with it on a new UI thread.  strComport, when given, is put in
        //               LanvoVo/Default.xml first; strHome reuses the home of an earlier run.  Returns the home.
        //--------------------------------------------------------------------------------------------------------------
        public static string Run(Action<FormDriver> body, string strComport = null, string strHome = null)
        {
            FormDriver oDriver = new FormDriver(strHome ?? Path.Combine(Path.GetTempPath(), "JalviBex" + Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable("HOME", oDriver.m_strHome);
            if (strComport != null)
            {
                oDriver.SaveDefaultPort(strComport);
            }

            Exception oError = null;
            Thread thrUi = new Thread(() =>
            {
                try
                {
                    oDriver.m_frmSetup = new LanvoVoSetup();
                    oDriver.m_frmSetup.Show();
                    Application.DoEvents();
                    body(oDriver);
                }
                catch (Exception err)
                {
                    oError = err;
                }
                finally
                {
                    oDriver.m_frmSetup.Dispose();
                    // Lets go of the single-instance mutex, as the program's end does
                    ((IDisposable)oDriver.Field("m_mtxRunningApplication")).Dispose();
                }
            });
            thrUi.SetApartmentState(ApartmentState.STA);
            thrUi.IsBackground = true;
            thrUi.Start();
            Assert.True(thrUi.Join(TimeSpan.FromSeconds(90)), "the form's test did not end");
            if (oError != null)
            {
                ExceptionDispatchInfo.Capture(oError).Throw();
            }
            return oDriver.m_strHome;
        }// Run

        // A Default.xml in the LanvoVo folder that names only the COM port, which is all that start-up reads
        public void SaveDefaultPort(string strComport)
        {
            Directory.CreateDirectory(LanvoVoFolder);
            File.WriteAllText(Path.Combine(LanvoVoFolder, "Default.xml"),
                "<Settings><Configuration><Comport>" + strComport + "</Comport></Configuration></Settings>");
        }

        public T Find<T>(string strName) where T : Control
        {
            return (T)m_frmSetup.Controls.Find(strName, true).Single();
        }

        public ToolStripMenuItem MenuItem(string strName)
        {
            Func<ToolStripItemCollection, IEnumerable<ToolStripMenuItem>> items = null;
            items = c => c.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(items(i.DropDownItems)));
            return items(Find<MenuStrip>("menuStrip1").Items).Single(i => i.Name == strName);
        }

        public object Field(string strName)
        {
            return typeof(LanvoVoSetup).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_frmSetup);
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Once an open form of any thread meets bMatch, runs act on this thread with it
        //--------------------------------------------------------------------------------------------------------------
        public static void OnForm(Func<Form, bool> bMatch, Action<Form> act)
        {
            System.Windows.Forms.Timer tmrWatch = new System.Windows.Forms.Timer();
            tmrWatch.Interval = 50;
            tmrWatch.Tick += (sender, e) =>
            {
                Form frmFound = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && bMatch(f));
                if (frmFound != null)
                {
                    tmrWatch.Dispose();
                    act(frmFound);
                }
            };
            tmrWatch.Start();
        }// OnForm

        public static bool IsMessageBox(Form frmForm)
        {
            return frmForm.GetType().Name == "MessageBoxForm";
        }

        // Mono's MessageBox draws its text itself and keeps it in this field
        public static string MessageText(Form frmMessageBox)
        {
            return (string)frmMessageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMessageBox);
        }

        public static void Press(Form frmForm, string strButton)
        {
            Button btnFound = All(frmForm).OfType<Button>().First(b => b.Text == strButton);
            frmForm.BeginInvoke(new MethodInvoker(btnFound.PerformClick));
        }

        public static IEnumerable<Control> All(Control ctlParent)
        {
            return ctlParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Once a message box shows, on any thread, hands its text to actText and closes it
        //--------------------------------------------------------------------------------------------------------------
        public static void AnswerMessageBox(Action<string> actText)
        {
            OnForm(IsMessageBox, f =>
            {
                actText(MessageText(f));
                f.BeginInvoke(new MethodInvoker(f.Close));
            });
        }// AnswerMessageBox

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Does actClick and returns the text of the message box that it shows, which is closed
        //--------------------------------------------------------------------------------------------------------------
        public string MessageFrom(Action actClick)
        {
            string strText = null;
            AnswerMessageBox(s => strText = s);
            actClick();
            WaitUntil(() => strText != null);
            return strText;
        }// MessageFrom

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Answers a file dialog: its file name box gets strFileName and the Save or Open button is pressed.
        //               Returns the name that the dialog offered.
        //--------------------------------------------------------------------------------------------------------------
        public static Func<string> AnswerFileDialog(string strFileName)
        {
            string strOffered = null;
            OnForm(f => f.GetType().Name == "DialogForm", f =>
            {
                ComboBox cbxFileName = All(f).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                strOffered = cbxFileName.Text;
                cbxFileName.Text = strFileName;
                Press(f, All(f).OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open");
            });
            return () => strOffered;
        }// AnswerFileDialog

        public static void WaitUntil(Func<bool> bDone, int nSeconds = 20)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(nSeconds);
            while (!bDone())
            {
                Assert.True(DateTime.Now < dtEnd, "waited in vain");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }// WaitUntil
    }// FormDriver

    //--------------------------------------------------------------------------------------------------------------
    // Description:  stubs/lock.py run as a process: its device file linked at m_strPath, its printed records kept
    //--------------------------------------------------------------------------------------------------------------
    internal sealed class LockStandIn : IDisposable
    {
        public readonly string m_strPath;
        private readonly Process m_oProcess;
        private readonly List<string> m_lstLines = new List<string>();

        public LockStandIn(string strPath, string strOptions = "")
        {
            m_strPath = strPath;
            string strFolder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strFolder, "stubs", "lock.py")))
            {
                strFolder = Path.GetDirectoryName(strFolder.TrimEnd('/'));
            }
            ProcessStartInfo oStart = new ProcessStartInfo("python3", "\"" + Path.Combine(strFolder, "stubs", "lock.py") + "\" \"" + strPath + "\" " + strOptions);
            oStart.UseShellExecute = false;
            oStart.RedirectStandardInput = true;
            oStart.RedirectStandardOutput = true;
            m_oProcess = Process.Start(oStart);
            m_oProcess.OutputDataReceived += (sender, e) =>
            {
                lock (m_lstLines)
                {
                    if (e.Data != null)
                    {
                        m_lstLines.Add(e.Data);
                    }
                }
            };
            m_oProcess.BeginOutputReadLine();
            FormDriver.WaitUntil(() => Records != null);
        }

        // What the lock printed after its first line, which says where it is; null before that line
        public string[] Records
        {
            get
            {
                lock (m_lstLines)
                {
                    return m_lstLines.Count == 0 ? null : m_lstLines.Skip(1).ToArray();
                }
            }
        }

        public void Press0()
        {
            m_oProcess.StandardInput.WriteLine("0");
            m_oProcess.StandardInput.Flush();
        }

        public void Dispose()
        {
            m_oProcess.StandardInput.Close();
            m_oProcess.WaitForExit(5000);
        }
    }// LockStandIn

}// JalviBex.Tests
