using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UsbNfcBasicDeviceProgramming.Tests
{
    public class FormMainTests
    {
        private static FormMain ShowForm()
        {
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        /// <summary>
        /// Find searches nested containers too. Single throws when no control, or more than one
        /// control, has the name, so a renamed control fails the test here.
        /// </summary>
        private static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Clicks the button and closes the message box that the click opens.
        /// </summary>
        private static void ClickPastMessageBox(Form form, string name)
        {
            // PerformClick does not return while the message box is open. The form's own timer
            // still ticks inside the box's modal message loop, and every 50 ms it closes each open
            // form except the main one, which lets the click return.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToArray())
                        open.Close();
                };
                timer.Start();
                Click(form, name);
            }
        }

        [Fact]
        public void LoadAndRefreshListTheStandInReaders()
        {
            using (FormMain form = ShowForm())
            {
                ComboBox readers = Get<ComboBox>(form, "cmbxReader");
                Assert.Equal(new[] { "Stub Keyboard Reader 0" }, readers.Items.Cast<string>());

                // The reader list is process-wide state, so the finally block restores the default
                // list even when the click throws, and later tests still see the stub reader.
                StandIn.SetReaders("Reader A;Reader B");
                try
                {
                    Click(form, "ButtonRefresh");
                }
                finally
                {
                    StandIn.SetReaders(null);
                }
                Assert.Equal(new[] { "Reader A", "Reader B" }, readers.Items.Cast<string>());
                // After a refresh the first listed reader is selected and Connect is enabled
                // again.
                Assert.Equal(0, readers.SelectedIndex);
                Assert.True(Get<Button>(form, "ButtonConnect").Enabled);
            }
        }

        [Fact]
        public void ConnectReadsTheStandInAndApplyChangesWhatTheNextConnectReads()
        {
            using (FormMain form = ShowForm())
            {
                Click(form, "ButtonConnect");

                Assert.Equal("STUB-KBD-READER-V1.00", Get<Label>(form, "LabelFirmware").Text);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxFormat").SelectedIndex);
                Assert.False(Get<CheckBox>(form, "cbxCapLock").Checked);
                Assert.False(Get<CheckBox>(form, "cbx4UIDOnly").Checked);
                Assert.False(Get<CheckBox>(form, "cbxReversed").Checked);
                Assert.False(Get<CheckBox>(form, "cbxRemoveLeading0s").Checked);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxKBLayout").SelectedIndex);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxCharStart").SelectedIndex);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxCharBetween").SelectedIndex);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex);
                Assert.True(Get<CheckBox>(form, "cbxBuzzerOn").Checked);
                Assert.True(Get<CheckBox>(form, "cbxBuzzerOnRemove").Checked);
                Assert.Equal(2, Get<ComboBox>(form, "cmbxHostInterface").SelectedIndex);
                string log = Get<RichTextBox>(form, "RichTextBoxLogs").Text;
                // Connecting reads the firmware with a plain read, E0 00 00 18 00, and the answer
                // is logged in the E1 00 00 00 Le form.
                Assert.Contains("<< E0 00 00 18 00", log);
                Assert.Contains(">> E1 00 00 00 03 2C 2C FF", log);
                // A successful connect disables the Connect button.
                Assert.False(Get<Button>(form, "ButtonConnect").Enabled);

                Get<ComboBox>(form, "cmbxFormat").SelectedIndex = 4;
                Get<CheckBox>(form, "cbxCapLock").Checked = true;
                Get<CheckBox>(form, "cbx4UIDOnly").Checked = true;
                Get<CheckBox>(form, "cbxReversed").Checked = true;
                Get<CheckBox>(form, "cbxRemoveLeading0s").Checked = true;
                Get<ComboBox>(form, "cmbxKBLayout").SelectedIndex = 2;
                Get<ComboBox>(form, "cmbxCharStart").SelectedIndex = 2;
                Get<ComboBox>(form, "cmbxCharBetween").SelectedIndex = 1;
                Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex = 4;
                Get<CheckBox>(form, "cbxBuzzerOn").Checked = false;
                Get<ComboBox>(form, "cmbxHostInterface").SelectedIndex = 0;
                Click(form, "BtnSend");
                // The output-format write carries Lc 02 and two data bytes, 54 01, built from the
                // five format controls set above.
                Assert.Contains("<< E0 00 00 40 02 54 01", Get<RichTextBox>(form, "RichTextBoxLogs").Text);
            }

            // A second form makes a new connection and is expected to read back every value
            // written above. cbxBuzzerOnRemove was left unchanged, so it stays checked.
            using (FormMain form = ShowForm())
            {
                Click(form, "ButtonConnect");

                Assert.Equal(4, Get<ComboBox>(form, "cmbxFormat").SelectedIndex);
                Assert.True(Get<CheckBox>(form, "cbxCapLock").Checked);
                Assert.True(Get<CheckBox>(form, "cbx4UIDOnly").Checked);
                Assert.True(Get<CheckBox>(form, "cbxReversed").Checked);
                Assert.True(Get<CheckBox>(form, "cbxRemoveLeading0s").Checked);
                Assert.Equal(2, Get<ComboBox>(form, "cmbxKBLayout").SelectedIndex);
                Assert.Equal(2, Get<ComboBox>(form, "cmbxCharStart").SelectedIndex);
                Assert.Equal(1, Get<ComboBox>(form, "cmbxCharBetween").SelectedIndex);
                Assert.Equal(4, Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex);
                Assert.False(Get<CheckBox>(form, "cbxBuzzerOn").Checked);
                Assert.True(Get<CheckBox>(form, "cbxBuzzerOnRemove").Checked);
                Assert.Equal(0, Get<ComboBox>(form, "cmbxHostInterface").SelectedIndex);
            }
        }

        [Fact]
        public void ApplyReportsAFailedWriteAndWritesNothingWithoutASelection()
        {
            using (FormMain form = ShowForm())
            {
                Click(form, "ButtonConnect");
                RichTextBox log = Get<RichTextBox>(form, "RichTextBoxLogs");
                // With no end character chosen, Apply is expected to open a message box and send
                // no escape command. The log is cleared first, so the assertion below sees only
                // what Apply adds.
                Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex = -1;
                log.Clear();

                ClickPastMessageBox(form, "BtnSend");

                Assert.DoesNotContain("<<", log.Text);

                Get<ComboBox>(form, "cmbxCharEnd").SelectedIndex = 0;
                // Reset drops the connection, so the next Apply is expected to log an SCardControl
                // failure rather than write.
                Click(form, "ButtonReset");

                ClickPastMessageBox(form, "BtnSend");

                Assert.Contains("SCardControl failed", log.Text);
            }
        }

        [Fact]
        public void GetFirmwareReadsTheFirmwareAgain()
        {
            using (FormMain form = ShowForm())
            {
                Click(form, "ButtonConnect");
                // The label and log are emptied first, so the assertions prove a second read and
                // not the one made at connect.
                Get<Label>(form, "LabelFirmware").Text = "";
                Get<RichTextBox>(form, "RichTextBoxLogs").Clear();

                Click(form, "ButtonGetFirmware");

                Assert.Equal("STUB-KBD-READER-V1.00", Get<Label>(form, "LabelFirmware").Text);
                Assert.Contains("<< E0 00 00 18 00", Get<RichTextBox>(form, "RichTextBoxLogs").Text);
            }
        }

        [Fact]
        public void ClearEmptiesTheLog()
        {
            using (FormMain form = ShowForm())
            {
                Click(form, "ButtonClear");

                Assert.Equal("", Get<RichTextBox>(form, "RichTextBoxLogs").Text);
            }
        }

        [Fact]
        public void ResetStartsTheFormOver()
        {
            using (FormMain form = ShowForm())
            {
                Click(form, "ButtonConnect");

                StandIn.SetReaders("Reader A");
                try
                {
                    // Reset is expected to re-list the readers, which is why the reader list is
                    // replaced just before the click.
                    Click(form, "ButtonReset");
                }
                finally
                {
                    StandIn.SetReaders(null);
                }

                Assert.True(Get<Button>(form, "ButtonConnect").Enabled);
                Assert.False(Get<GroupBox>(form, "GroupBoxFirmware").Enabled);
                Assert.False(Get<GroupBox>(form, "grpReaderConfig").Enabled);
                Assert.Equal(new[] { "Reader A" }, Get<ComboBox>(form, "cmbxReader").Items.Cast<string>());
            }
        }

        [Fact]
        public void QuitClosesTheForm()
        {
            // The form is not wrapped in using, because Quit is expected to dispose it, and the
            // test checks exactly that.
            FormMain form = ShowForm();

            Click(form, "ButtonQuit");

            Assert.True(form.IsDisposed);
        }
    }
}
