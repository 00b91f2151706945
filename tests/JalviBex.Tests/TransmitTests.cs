/*
 * Checks Transmit against a LockStandIn serving at a given path, which is passed to Run as the
 * form's port, and checks the serial ports the Configuration menu offers. The Transmit helper
 * registers FormDriver.OnForm handlers before it clicks: when the ProgrammingLockInteraction
 * dialog appears, the handler presses the lock's 0 key and registers a second handler that presses
 * Cancel once a caller-given condition holds on the dialog. The lock keeps a text record of each
 * message it receives in Records, and the tests wait for the expected count before they compare.
 * Refusals are read from the dialog's label lines or from captured message boxes, and in each case
 * Records must stay empty.
 */
namespace JalviBex.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    //--------------------------------------------------------------------------------------------------------------
    // Description:  Transmit to the lock stand-in, and the Configuration menu's ports
    //--------------------------------------------------------------------------------------------------------------
    public class TransmitTests
    {
        /// <summary>
        /// The text shown on the dialog's second line once programming succeeds; the tests wait for
        /// it before they press Cancel.
        /// </summary>
        private const string PROGRAMMED = "The programming function has been completed for this lock, and it was physically programmed by you.";

        private static string NewLockPath()
        {
            // Each lock gets its own path under the temp folder, and format "N" gives the GUID's
            // 32 hex digits without hyphens.
            return Path.Combine(Path.GetTempPath(), "JalviBexLock" + Guid.NewGuid().ToString("N"));
        }

        private static Label Line(Form frmProgress, int nLine)
        {
            // The search passes true, so it also looks inside nested containers, and Single
            // requires exactly one label with that name.
            return (Label)frmProgress.Controls.Find("lblLine" + nLine, true).Single();
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Clicks Transmit; presses the lock's 0 key once the progress dialog shows, and its Cancel once
        //               bDone holds.  Returns the dialog.
        //--------------------------------------------------------------------------------------------------------------
        private static Form Transmit(FormDriver d, LockStandIn oLock, Func<Form, bool> bDone)
        {
            // This stays null unless the first handler has run by the time the click returns.
            Form frmProgress = null;
            FormDriver.OnForm(f => f is ProgrammingLockInteraction, f =>
            {
                frmProgress = f;
                oLock.Press0();
                // The second handler matches only this same dialog, and only once bDone holds, so
                // Cancel is not pressed before the outcome is shown.
                FormDriver.OnForm(g => g == f && bDone(g), g => FormDriver.Press(g, "Cancel"));
            });
            d.Find<Button>("btnTransmit").PerformClick();
            return frmProgress;
        }// Transmit

        [Fact]
        public void TransmitProgramsTheLock()
        {
            using (LockStandIn oLock = new LockStandIn(NewLockPath()))
            {
                FormDriver.Run(d =>
                {
                    d.Find<CheckBox>("chbxUser3").Checked = true;
                    d.Find<CheckBox>("chbxDualMode").Checked = true;
                    d.Find<CheckBox>("chbxTimeDelayOverride").Checked = true;
                    d.Find<CheckBox>("chbxTimeDelayOn").Checked = true;
                    d.Find<NumericUpDown>("numDelayPeriod").Value = 5;
                    d.Find<NumericUpDown>("numOpenPeriod").Value = 3;
                    d.Find<CheckBox>("chbxDisableAllAccess").Checked = true;
                    d.Find<CheckBox>("chbxControlCodeCapability").Checked = true;
                    d.Find<NumericUpDown>("numComboLength").Value = 7;

                    // Besides these settings, user 9 is checked by the override, and all-access
                    // clears opening-only.
                    Form frmProgress = Transmit(d, oLock, f => Line(f, 2).Text == PROGRAMMED);
                    Assert.Equal(PROGRAMMED, Line(frmProgress, 2).Text);
                    // Twelve records: users 1 to 9, user 0, the configuration and the report
                    // request; users 3 and 9 are sent as 0xCF and the rest as 0x8F.
                    FormDriver.WaitUntil(() => oLock.Records.Length == 12);
                    Assert.Equal(new[]
                    {
                        "user 1 code 7551234567",
                        "user 2 not enabled (0x8F)",
                        "user 3 enabled (0xCF)",
                        "user 4 not enabled (0x8F)",
                        "user 5 not enabled (0x8F)",
                        "user 6 not enabled (0x8F)",
                        "user 7 not enabled (0x8F)",
                        "user 8 not enabled (0x8F)",
                        "user 9 enabled (0xCF)",
                        "user 0 code 7512345678",
                        "configuration open 3 delay 5 polarity 0x07 length 7 errors 4 unused 0 options 0x16",
                        "report request",
                    }, oLock.Records);
                }, oLock.m_strPath);
            }
        }// TransmitProgramsTheLock

        [Fact]
        public void TransmitPassesTheEKeyOfTheLocksReport()
        {
            // The "--ekey" argument changes what the lock reports; the form keeps its start
            // settings in this test.
            using (LockStandIn oLock = new LockStandIn(NewLockPath(), "--ekey"))
            {
                FormDriver.Run(d =>
                {
                    Transmit(d, oLock, f => Line(f, 2).Text == PROGRAMMED);
                    FormDriver.WaitUntil(() => oLock.Records.Length == 12);
                    // Index 10 is the configuration record, after the nine user records and user
                    // 0; open 0, delay 0 and length 6 are the form's start values.
                    Assert.Equal("configuration open 0 delay 0 polarity 0x04 length 6 errors 4 unused 0 options 0x84", oLock.Records[10]);
                }, oLock.m_strPath);
            }
        }// TransmitPassesTheEKeyOfTheLocksReport

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Another model is refused; an LanvoVo lock connected in its place afterwards is programmed
        //--------------------------------------------------------------------------------------------------------------
        [Fact]
        public void TransmitRefusesAnotherModel()
        {
            // Both locks use this one path, so the port the form was started with still reaches
            // the second lock after the first is disposed.
            string strPath = NewLockPath();
            FormDriver.Run(d =>
            {
                using (LockStandIn oLock = new LockStandIn(strPath, "--model 50"))
                {
                    // The dialog's second line reads "Is not" when the model is refused, so Cancel
                    // is pressed then.
                    Form frmProgress = Transmit(d, oLock, f => Line(f, 2).Text == "Is not");
                    Assert.Equal(new[] { "This is", "Is not", "an LanvoVo Lock" }, new[] { 1, 2, 3 }.Select(n => Line(frmProgress, n).Text));
                    Assert.Equal(Color.Red, Line(frmProgress, 2).ForeColor);
                    Assert.Empty(oLock.Records);
                }

                // A lock of the right model now answers at the same path, and the same running
                // form programs it without being restarted.
                using (LockStandIn oLock = new LockStandIn(strPath))
                {
                    Transmit(d, oLock, f => Line(f, 2).Text == PROGRAMMED);
                    FormDriver.WaitUntil(() => oLock.Records.Length == 12);
                }
            }, strPath);
        }// TransmitRefusesAnotherModel

        //--------------------------------------------------------------------------------------------------------------
        // Description:  No port, a manager code not of the chosen length and a control code not of 8 digits are
        //               each refused with a message, and nothing reaches the lock
        //--------------------------------------------------------------------------------------------------------------
        [Fact]
        public void TransmitRefusesWhatItCannotSend()
        {
            // Run gets no port here, so Transmit stops with a message before any dialog opens.
            FormDriver.Run(d => Assert.Equal("You must select a COM port", d.MessageFrom(d.Find<Button>("btnTransmit").PerformClick)));

            using (LockStandIn oLock = new LockStandIn(NewLockPath()))
            {
                FormDriver.Run(d =>
                {
                    string strMessage = null;
                    // The message box, modal over the progress dialog, is answered before Cancel
                    Func<Form, bool> bMessageSeen = f => strMessage != null && !Application.OpenForms.Cast<Form>().ToArray().Any(FormDriver.IsMessageBox);

                    // Five digits against the default combination length of 6.
                    d.Find<TextBox>("txtManager").Text = "12345";
                    // The answer is registered before the click, and it keeps the message text for
                    // the checks that follow.
                    FormDriver.AnswerMessageBox(s => strMessage = s);
                    Transmit(d, oLock, bMessageSeen);
                    Assert.Equal("The combination must be between 0 and 8 characters and contain only numbers and no spaces.", strMessage);

                    // The captured text is reset so that bMessageSeen waits for the second refusal
                    // and not the first.
                    strMessage = null;
                    d.Find<TextBox>("txtManager").Text = "123456";
                    // Seven digits, where the control code must have 8.
                    d.Find<TextBox>("txtControlCode").Text = "1234567";
                    FormDriver.AnswerMessageBox(s => strMessage = s);
                    Transmit(d, oLock, bMessageSeen);
                    Assert.Equal("The control code must be between 0 and 9 characters and numeric. You may leave it blank for no code.", strMessage);
                    // Neither refusal sent anything, so the lock has no records.
                    Assert.Empty(oLock.Records);
                }, oLock.m_strPath);
            }
        }// TransmitRefusesWhatItCannotSend

        //--------------------------------------------------------------------------------------------------------------
        // Description:  The menu lists each serial port once, adopts the port saved in Default.xml and checks the
        //               port chosen from it
        //--------------------------------------------------------------------------------------------------------------
        [Fact]
        public void ConfigurationMenuListsAndChoosesPorts()
        {
            // Two locks at fixed ACM paths make sure the menu has at least these two ports to
            // list.
            using (LockStandIn oSaved = new LockStandIn("/dev/ttyACM91"))
            using (LockStandIn oOther = new LockStandIn("/dev/ttyACM90"))
            {
                FormDriver.Run(d =>
                {
                    // Default.xml now names ttyACM91, and opening the menu adopts it as the
                    // current port.
                    d.SaveDefaultPort("/dev/ttyACM91");
                    ToolStripMenuItem menuConfiguration = d.MenuItem("menuConfiguration");
                    Func<string, ToolStripMenuItem> item = s => menuConfiguration.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == s);

                    menuConfiguration.PerformClick();
                    Assert.True(item("/dev/ttyACM91").Checked);
                    Assert.Equal("/dev/ttyACM91", d.Field("m_strPort"));

                    // Picking another port checks that item alone and makes it the current port.
                    item("/dev/ttyACM90").PerformClick();
                    menuConfiguration.PerformClick();
                    Assert.Equal(new[] { "/dev/ttyACM90" }, menuConfiguration.DropDownItems.Cast<ToolStripMenuItem>().Where(i => i.Checked).Select(i => i.Text));
                    Assert.Equal("/dev/ttyACM90", d.Field("m_strPort"));
                    // Both lists are sorted, so the menu must list each ttyS, ttyUSB and ttyACM
                    // entry under /dev exactly once and nothing else.
                    Assert.Equal(SerialPortNames(), menuConfiguration.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(s => s));
                }, null);
            }
        }// ConfigurationMenuListsAndChoosesPorts

        private static string[] SerialPortNames()
        {
            // Each pattern is searched in /dev, and the joined names are sorted the same way as
            // the menu texts.
            return new[] { "ttyS*", "ttyUSB*", "ttyACM*" }.SelectMany(s => Directory.GetFiles("/dev", s)).OrderBy(s => s).ToArray();
        }
    }// TransmitTests

}// JalviBex.Tests
