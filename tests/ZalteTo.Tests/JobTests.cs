using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalteTo.Tests
{
    /// <summary>
    /// Each job through the main window, against the jig stand-in, under Xvfb with the modem-line
    /// library preloaded (see README).
    /// </summary>
    public class JobTests
    {
        const string FwInfo = "[JIG STAND-IN : V1.00 : 20260801]";

        static void WithJig(Action<Jig, FormMain> body)
        {
            Ui.OnUiThread(() =>
            {
                using (Jig jig = new Jig())
                {
                    FormMain f = new FormMain();
                    try
                    {
                        f.Show();
                        body(jig, f);
                    }
                    finally
                    {
                        if (!f.IsDisposed) f.Close();
                    }
                }
            });
        }

        static string Text(FormMain f, string label)
        {
            return Ui.Item(f, label).Text;
        }

        static bool Connected(FormMain f)
        {
            // Both buttons must agree; either one alone does not count as connected.
            return !Ui.Item(f, "TSB_Connect").Enabled && Ui.Item(f, "TSB_Disconnect").Enabled;
        }

        static void Connect(FormMain f, string port)
        {
            // The answer is queued before the click, so its timer is already running when the
            // dialog opens, even if the click waits on that dialog. The timer then fills in the
            // port and presses OK.
            Ui.Answer("Connect", d =>
            {
                Ui.Control<ComboBox>(d, "CB_Port").Text = port;
                Ui.Control<Button>(d, "Btn_OK").PerformClick();
            });
            Ui.Click(f, "FM_Connect");
        }

        static void ConnectInBootloader(Jig jig, FormMain f)
        {
            Connect(f, jig.Port);
            // The device reports Application mode on connect; the label shows Bootloader only
            // after PM_ModeChange.
            Assert.True(Ui.Pump(() => Text(f, "StatusLabel_Mode") == "[Application]"));
            Ui.Click(f, "PM_ModeChange");
            Assert.True(Ui.Pump(() => Text(f, "StatusLabel_Mode") == "[Bootloader]"));
        }

        static string WriteHex(int bytes)
        {
            string path = Path.GetTempFileName();
            // Writes bytes/16 full records of 16 bytes, with values wrapping at 256, and drops any
            // remainder. For example, 300 gives 18 records, or 288 bytes, which fill page 0 and
            // part of page 1.
            File.WriteAllLines(path, Enumerable.Range(0, bytes / 16).Select(
                i => new CIntelHex(i * 16, "00", string.Concat(Enumerable.Range(i * 16, 16).Select(b => (b & 0xFF).ToString("X2")))).ToIntelHexFormat()));
            return path;
        }

        static void SelectHex(FormMain f, string path)
        {
            Ui.Answer("Open", d =>
            {
                // The path goes into the dialog's editable combo box, and its Open button is
                // pressed.
                d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            Ui.Click(f, "PM_SelectHex");
        }

        static bool Run(FormMain f, string item, string result)
        {
            Ui.Click(f, item);
            // Waits until the status text matches and the form is still visible.
            return Ui.Pump(() => Text(f, "StatusLabel") == result && f.Visible);
        }

        [Fact]
        public void ConnectShowsPortModeAndFirmwareInfo()
        {
            WithJig((jig, f) =>
            {
                Connect(f, jig.Port);
                // Connecting sends its own firmware request, and the reply fills the status label.
                Assert.True(Ui.Pump(() => Text(f, "StatusLabel") == FwInfo));
                Assert.Equal("[" + jig.Port + "]", Text(f, "StatusLabel_Port"));
                Assert.Equal("[Application]", Text(f, "StatusLabel_Mode"));
                Assert.True(Connected(f));
                Assert.False(Ui.Item(f, "TSB_Download").Enabled);
            });
        }

        [Fact]
        public void FirmwareInformationIsAskedForAndLogged()
        {
            WithJig((jig, f) =>
            {
                Connect(f, jig.Port);
                Assert.True(Ui.Pump(() => Text(f, "StatusLabel") == FwInfo));
                // Clearing the label means the next wait can only pass on a new reply. The count
                // of 2 covers the request made at connect plus this one.
                Ui.Item(f, "StatusLabel").Text = "";

                Ui.Click(f, "TSB_FirmwareInfo");
                Assert.True(Ui.Pump(() => Text(f, "StatusLabel") == FwInfo));
                Assert.Equal(2, jig.Count("@HF"));

                // CLog writes under the same AppDomain base directory, in today's file, and its
                // message part starts with the SEND or RECV tag.
                string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
                Assert.Contains("[DBG][SEND][@HF#]", log);
                Assert.Contains("[DBG][RECV][$HFV1.0020260801JIG STAND-IN#]", log);
            });
        }

        [Fact]
        public void ModeChangeSwitchesToTheBootloader()
        {
            WithJig((jig, f) => ConnectInBootloader(jig, f));
        }

        [Fact]
        public void SelectHexLoadsTheFileOrReportsTheFailure()
        {
            WithJig((jig, f) =>
            {
                ConnectInBootloader(jig, f);
                string hex = WriteHex(300);
                SelectHex(f, hex);
                // Download and Verify are enabled only once a file has loaded.
                Assert.True(Ui.Pump(() => Ui.Item(f, "TSB_Download").Enabled && Ui.Item(f, "PM_Verify").Enabled));
                Assert.Equal(hex, Ui.Control<TextBox>(f, "Txt_FileName").Text);

                bool told = false;
                // A failed load shows a box titled Hex Select and turns the download item off
                // again.
                Ui.Answer("Hex Select", d => { told = true; d.Close(); });
                string bad = Path.GetTempFileName();
                File.WriteAllText(bad, "not hex\n");
                SelectHex(f, bad);
                Assert.True(Ui.Pump(() => told && !Ui.Item(f, "TSB_Download").Enabled));
            });
        }

        [Fact]
        public void DownloadErasesAndProgramsEveryPage()
        {
            WithJig((jig, f) =>
            {
                ConnectInBootloader(jig, f);
                SelectHex(f, WriteHex(300));

                Assert.True(Run(f, "PM_Download", "Hex Download Successful !"));
                // With two pages, the erase request carries 0002, followed by one data request per
                // page, numbered 0 and 1.
                Assert.Equal(1, jig.Count("@DE0002"));
                Assert.Equal(new[] { 1, 1 }, new[] { jig.Count("@DD0000"), jig.Count("@DD0001") });
            });
        }

        [Fact]
        public void DownloadOfAFileThatNoLongerLoadsGoesBackToModeChecks()
        {
            WithJig((jig, f) =>
            {
                ConnectInBootloader(jig, f);
                string hex = WriteHex(300);
                SelectHex(f, hex);
                // Overwriting the file after selection makes the load at download time fail.
                File.WriteAllText(hex, "hello\n");

                bool told = false;
                Ui.Answer("Download", d => { told = true; d.Close(); });
                Ui.Click(f, "PM_Download");
                Assert.True(Ui.Pump(() => told));
                // The @HC count is taken after the failure box, so a rise shows that the mode
                // checks have resumed.
                int checks = jig.Count("@HC");
                Assert.True(Ui.Pump(() => jig.Count("@HC") > checks, 5000));
            });
        }

        [Fact]
        public void VerifyComparesEveryPageWithTheFile()
        {
            WithJig((jig, f) =>
            {
                ConnectInBootloader(jig, f);
                string hex = WriteHex(300);
                SelectHex(f, hex);
                Assert.True(Run(f, "PM_Download", "Hex Download Successful !"));
                Assert.True(Run(f, "TSB_Verify", "Firmware Verify Successful !"));

                // The file now holds 55 AA at 0x20, where the download put 20 21, so verify must
                // fail. The box titled Firmware Verify is then closed.
                File.WriteAllLines(hex, new[] { new CIntelHex(0x20, "00", "55AA").ToIntelHexFormat() });
                Ui.Answer("Firmware Verify", d => d.Close());
                Assert.True(Run(f, "PM_Verify", "Firmware Verify Fail !"));
            });
        }

        [Fact]
        public void DisconnectLeavesTheBootloaderAndClosesThePort()
        {
            WithJig((jig, f) =>
            {
                ConnectInBootloader(jig, f);
                Ui.Click(f, "FM_Disconnect");
                // The count reaches 2 only once the disconnect adds its request to the one sent by
                // the mode change.
                Assert.True(Ui.Pump(() => jig.Count("@HM") == 2));
                Assert.False(Connected(f));
                Assert.Equal(new[] { "", "", "" }, new[] { "StatusLabel", "StatusLabel_Mode", "StatusLabel_Port" }.Select(l => Text(f, l)));
            });
        }

        [Fact]
        public void SilentJigIsDisconnectedAfterThreeChecks()
        {
            WithJig((jig, f) =>
            {
                Connect(f, jig.Port);
                Assert.True(Ui.Pump(() => Text(f, "StatusLabel_Mode") == "[Application]"));
                jig.Silence();
                Assert.True(Ui.Pump(() => !Connected(f), 20000));
                Assert.Equal("", Text(f, "StatusLabel_Port"));
            });
        }

        [Fact]
        public void ExitClosesTheWindowAndLeavesTheBootloader()
        {
            WithJig((jig, f) =>
            {
                ConnectInBootloader(jig, f);
                Ui.Click(f, "FM_Exit");
                // Exit may either dispose the form or only hide it; both pass.
                Assert.True(f.IsDisposed || !f.Visible);
                Assert.True(Ui.Pump(() => jig.Count("@HM") == 2));
            });
        }

        [Fact]
        public void PortThatDoesNotExistIsReportedAndConnectStaysEnabled()
        {
            WithJig((jig, f) =>
            {
                bool told = false;
                Ui.Answer("Port open", d => { told = true; d.Close(); });
                Connect(f, jig.Port + "-none");
                Assert.True(Ui.Pump(() => told));
                Assert.False(Connected(f));
                Assert.True(Ui.Item(f, "FM_Connect").Enabled);
            });
        }
    }
}
