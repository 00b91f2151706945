/*
 * Checks the setup window end to end by running it through FormDriver.Run, which hands each test a
 * driver that finds controls and menu items by name, reads private fields and captures message
 * text. The tests cover the start values, the rules that link the options to each other, saving to
 * XML and loading it back, a load with nothing saved, quitting, the help menu and the version
 * dialog. The save test runs the program twice over one home folder, so the second start finds the
 * file the first one wrote. Answers to file dialogs and message boxes are set up before the click
 * that opens them. Parallel running is turned off for the whole assembly, so
 * Application.OpenForms, which the tests search, holds only one test's windows at a time.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JalviBex.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using Xunit;

    //--------------------------------------------------------------------------------------------------------------
    // Description:  The main window's jobs: start, option rules, save and load, quit, help topics, version
    //--------------------------------------------------------------------------------------------------------------
    public class SetupFormTests
    {
        [Fact]
        public void StartSetsTheDefaultsAndRestoresTheSavedPort()
        {
            // The port given after the lambda is the one m_strPort must hold once the form has
            // started, so this checks that a saved port is restored at start.
            FormDriver.Run(d =>
            {
                Assert.True(d.Find<CheckBox>("chbxDisableOpeningOnly").Checked);
                Assert.False(d.Find<CheckBox>("chbxDisableAllAccess").Checked);
                Assert.True(d.Find<CheckBox>("chbxSilentAlarm").Checked);
                // Both period boxes start disabled and are enabled only through chbxTimeDelayOn,
                // as OptionRulesHold shows.
                Assert.False(d.Find<NumericUpDown>("numDelayPeriod").Enabled);
                Assert.False(d.Find<NumericUpDown>("numOpenPeriod").Enabled);
                // The manager code and its MaxLength follow numComboLength: six digits and a limit
                // of 6 here, and "12345678" with a limit of 8 once the length is set to 8.
                Assert.Equal("123456", d.Find<TextBox>("txtManager").Text);
                Assert.Equal(6, d.Find<TextBox>("txtManager").MaxLength);
                Assert.Equal("12345678", d.Find<TextBox>("txtControlCode").Text);
                Assert.Equal("/dev/ttyUSB3", d.Field("m_strPort"));
                Assert.Equal(16, d.m_frmSetup.Icon.Width);
            }, "/dev/ttyUSB3");
        }// StartSetsTheDefaultsAndRestoresTheSavedPort

        [Fact]
        public void OptionRulesHold()
        {
            FormDriver.Run(d =>
            {
                // The two disable options exclude each other: checking all-access clears
                // opening-only, and clearing all-access checks opening-only again.
                CheckBox chbxDisableAllAccess = d.Find<CheckBox>("chbxDisableAllAccess");
                chbxDisableAllAccess.Checked = true;
                Assert.False(d.Find<CheckBox>("chbxDisableOpeningOnly").Checked);
                chbxDisableAllAccess.Checked = false;
                Assert.True(d.Find<CheckBox>("chbxDisableOpeningOnly").Checked);

                d.Find<CheckBox>("chbxTimeDelayOn").Checked = true;
                Assert.True(d.Find<NumericUpDown>("numDelayPeriod").Enabled && d.Find<NumericUpDown>("numOpenPeriod").Enabled);

                // Time delay override needs user 9: turning the override on checks user 9, and
                // clearing user 9 turns the override off.
                CheckBox chbxUser9 = d.Find<CheckBox>("chbxUser9");
                d.Find<CheckBox>("chbxTimeDelayOverride").Checked = true;
                Assert.True(chbxUser9.Checked);
                chbxUser9.Checked = false;
                Assert.False(d.Find<CheckBox>("chbxTimeDelayOverride").Checked);

                // Dual mode keeps one user: user 2 when no other is left
                CheckBox chbxUser2 = d.Find<CheckBox>("chbxUser2");
                CheckBox chbxUser3 = d.Find<CheckBox>("chbxUser3");
                d.Find<CheckBox>("chbxDualMode").Checked = true;
                Assert.True(chbxUser2.Checked);
                // User 9 was cleared just above, so user 2 is the only user left and clearing it
                // is undone; once user 3 is on, user 2 can be cleared.
                chbxUser2.Checked = false;
                Assert.True(chbxUser2.Checked);
                chbxUser3.Checked = true;
                chbxUser2.Checked = false;
                Assert.False(chbxUser2.Checked);
                chbxUser3.Checked = false;
                Assert.True(chbxUser2.Checked);

                d.Find<Button>("btnSelectAll").PerformClick();
                // Enumerable.Range(2, 8) yields 2 to 9, so every user box from 2 to 9 must be
                // checked after Select All.
                Assert.All(Enumerable.Range(2, 8), n => Assert.True(d.Find<CheckBox>("chbxUser" + n).Checked));

                d.Find<NumericUpDown>("numComboLength").Value = 8;
                Assert.Equal("12345678", d.Find<TextBox>("txtManager").Text);
                Assert.Equal(8, d.Find<TextBox>("txtManager").MaxLength);

                // Digits are accepted and letters and spaces refused, while backspace still passes
                // so existing text can be deleted.
                Assert.True(KeyRefused(d.Find<TextBox>("txtManager"), 'a'));
                Assert.False(KeyRefused(d.Find<TextBox>("txtManager"), '7'));
                Assert.True(KeyRefused(d.Find<TextBox>("txtControlCode"), ' '));
                Assert.False(KeyRefused(d.Find<TextBox>("txtControlCode"), '\b'));
            });
        }// OptionRulesHold

        /// <summary>
        /// Control.OnKeyPress is protected, so it is called by reflection to run the box's KeyPress
        /// handlers; a handler refuses a key by setting Handled to true.
        /// </summary>
        private static bool KeyRefused(TextBox txtBox, char chKey)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(chKey);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txtBox, new object[] { e });
            return e.Handled;
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Save through the button and its dialog, then Load through File/Load into a new start of the
        //               program with no port of its own
        //--------------------------------------------------------------------------------------------------------------
        [Fact]
        public void SaveWritesTheFormAndLoadReadsItBack()
        {
            // Run returns the home folder it used, and the second run is given that same folder so
            // it can load the file saved here.
            string strHome = FormDriver.Run(d =>
            {
                d.Find<CheckBox>("chbxUser4").Checked = true;
                d.Find<CheckBox>("chbxDualMode").Checked = true;
                d.Find<CheckBox>("chbxTimeDelayOverride").Checked = true;
                d.Find<CheckBox>("chbxSilentAlarm").Checked = false;
                // Checking all-access clears opening-only, so the Disable element is saved as
                // "ACCESS".
                d.Find<CheckBox>("chbxDisableAllAccess").Checked = true;
                d.Find<CheckBox>("chbxControlCodeCapability").Checked = true;
                d.Find<CheckBox>("chbxTimeDelayOn").Checked = true;
                d.Find<NumericUpDown>("numDelayPeriod").Value = 12;
                d.Find<NumericUpDown>("numOpenPeriod").Value = 4;
                d.Find<NumericUpDown>("numComboLength").Value = 8;
                d.Find<TextBox>("txtManager").Text = "87654321";
                d.Find<TextBox>("txtControlCode").Text = "11223344";

                // The answer is registered before the click that opens the dialog; the returned
                // function gives the file name the dialog first offered, expected to be "Default".
                Func<string> strOffered = FormDriver.AnswerFileDialog("Office");
                d.Find<Button>("btnSave").PerformClick();
                Assert.Equal("Default", strOffered());

                XmlDocument xmlSaved = new XmlDocument();
                // The dialog was answered with "Office", and the file is found as Office.xml in
                // the program's folder.
                xmlSaved.Load(Path.Combine(d.LanvoVoFolder, "Office.xml"));
                string[] strNames = { "Disable", "Control", "Comport", "Dual", "SilentAlarm", "Override", "DelayOn", "Delay", "Window",
                    "ControlCode", "Length", "Manager", "User2", "User3", "User4", "User5", "User6", "User7", "User8", "User9" };
                // User elements hold "C" when checked and "8" when clear; user 9 is "C" because
                // the override checks it, user 4 was checked by hand, and Comport comes from the
                // port given to this run.
                Assert.Equal(new[] { "ACCESS", "EXTENDED", "/dev/ttyUSB5", "ON", "OFF", "ON", "true", "12", "4", "11223344", "8", "87654321",
                    "8", "8", "C", "8", "8", "8", "8", "C" }, strNames.Select(s => xmlSaved.GetElementsByTagName(s)[0].InnerText));
            }, "/dev/ttyUSB5");

            // With Default.xml removed, the second run starts with no saved port, which the empty
            // m_strPort below confirms.
            File.Delete(Path.Combine(strHome, "Documents", "LanvoVo", "Default.xml"));
            FormDriver.Run(d =>
            {
                Assert.Equal("", d.Field("m_strPort"));
                // Dual mode, on before the load, keeps no user that the file leaves clear
                d.Find<CheckBox>("chbxDualMode").Checked = true;
                // The returned function is not needed here; only the answer for the Load dialog
                // matters.
                FormDriver.AnswerFileDialog("Office.xml");
                d.MenuItem("loadToolStripMenuItem").PerformClick();

                Assert.Equal("/dev/ttyUSB5", d.Field("m_strPort"));
                Assert.Equal(new[] { true, false, true, true, false, true, true },
                    new[] { "chbxDisableAllAccess", "chbxDisableOpeningOnly", "chbxControlCodeCapability", "chbxDualMode", "chbxSilentAlarm",
                        "chbxTimeDelayOverride", "chbxTimeDelayOn" }.Select(s => d.Find<CheckBox>(s).Checked));
                // User 9 is on again because the loaded override needs it, and user 4 comes from
                // the file.
                Assert.Equal(new[] { 4, 9 }, Enumerable.Range(2, 8).Where(n => d.Find<CheckBox>("chbxUser" + n).Checked));
                Assert.Equal(new decimal[] { 12, 4, 8 }, new[] { "numDelayPeriod", "numOpenPeriod", "numComboLength" }.Select(s => d.Find<NumericUpDown>(s).Value));
                Assert.Equal("87654321", d.Find<TextBox>("txtManager").Text);
                Assert.Equal("11223344", d.Find<TextBox>("txtControlCode").Text);
            }, null, strHome);
        }// SaveWritesTheFormAndLoadReadsItBack

        [Fact]
        public void LoadWithNoSavedConfigurationSaysSo()
        {
            // The click is handed to MessageFrom as a delegate, and the text it returns is
            // compared with the expected message.
            FormDriver.Run(d => Assert.Equal("No configurations saved.", d.MessageFrom(d.Find<Button>("btnLoad").PerformClick)));
        }

        [Fact]
        public void QuitClosesTheProgram()
        {
            FormDriver.Run(d =>
            {
                d.Find<Button>("btnQuit").PerformClick();
                // Quit disposes the form itself, not just hides it.
                Assert.True(d.m_frmSetup.IsDisposed);
            });
        }

        [Fact]
        public void HelpTopicsWithoutTheHelpFileSaysSo()
        {
            // The program running here is the test host, which has no help file beside it
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "742.049LanvoVoLockSetupInstrA.pdf")));
            // The file checked above is the one Help Topics looks for, so its absence gives this
            // message.
            FormDriver.Run(d => Assert.Equal("No help topics found.", d.MessageFrom(d.MenuItem("helpTopicsToolStripMenuItem").PerformClick)));
        }

        [Fact]
        public void VersionShowsTheProgramsNameAndVersion()
        {
            FormDriver.Run(d =>
            {
                d.MenuItem("versionToolStripMenuItem").PerformClick();
                // The dialog is found by waiting until a ProgramVersion appears in
                // Application.OpenForms; Single then requires there to be exactly one.
                FormDriver.WaitUntil(() => Application.OpenForms.OfType<ProgramVersion>().Any());
                ProgramVersion frmVersion = Application.OpenForms.OfType<ProgramVersion>().Single();
                string[] strTexts = FormDriver.All(frmVersion).Select(c => c.Text).ToArray();
                Assert.Contains("LanvoVo Setup Software", strTexts);
                // The expected version is read from the LanvoVoSetup assembly, so the test keeps
                // up with any change of the assembly version.
                Assert.Contains("Version " + typeof(LanvoVoSetup).Assembly.GetName().Version, strTexts);
                FormDriver.Press(frmVersion, "OK");
                // The test waits until the dialog is disposed, so it is gone before the next test
                // searches the open forms.
                FormDriver.WaitUntil(() => frmVersion.IsDisposed);
            });
        }
    }// SetupFormTests

}// JalviBex.Tests
