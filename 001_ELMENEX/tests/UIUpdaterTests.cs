using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELMENEX.Tests
{
    public class UIUpdaterTests
    {
        static Form CreateLogForm(params Control[] controls)
        {
            Form form = new Form();
            Panel panel = new Panel();
            panel.Controls.AddRange(controls);
            form.Controls.Add(panel);
            form.Show();
            return form;
        }

        static T Named<T>(string name) where T : Control, new()
        {
            return new T { Name = name };
        }

        [Fact]
        public void LogsAndLabelsReachTheNamedControlsOfTheForm()
        {
            ListBox gate = Named<ListBox>("lstBoxGateState");
            ListBox msg = Named<ListBox>("lstBoxRecvSendMsgLog");
            ListBox err = Named<ListBox>("lstBoxErrLog");
            Label[] labels =
            {
                Named<Label>("lblConnectClientCount"), Named<Label>("lblPoolNotUseCount"), Named<Label>("lblUpgradeInfo"),
                Named<Label>("lblProgress"), Named<Label>("lblDeviceUpgradeProgress")
            };
            using (Form form = CreateLogForm(gate, msg, err, labels[0], labels[1], labels[2], labels[3], labels[4]))
            {
                UIUpdater ui = UIUpdater.FormUIUpdater;
                ui.SetForm(form);

                Assert.Equal(0, ui.AddGateStateLog("open"));
                Assert.Equal(1, ui.AddGateStateLog("closed"));
                ui.UpdateGateStateLog(1, "closing");
                ui.AddRecvSendMsgLog("7A7B");
                ui.AddErrLog("timeout");
                Assert.Equal(new[] { "open", "closing" }, gate.Items.Cast<string>());
                Assert.Equal(new[] { "7A7B" }, msg.Items.Cast<string>());
                Assert.Equal(new[] { "timeout" }, err.Items.Cast<string>());

                ui.SetConnectClientCount(3, 10);
                ui.SetUpgradeInfo("v2");
                ui.SetUpgradeProgressInfo("40");
                ui.SetDeviceUpgradeProgress("50", "OK");
                Assert.Equal(new[] { "当前接入终端数量：3", "缓冲池空闲数量：7", "v2", "40%", "50% 结果：OK" },
                    System.Array.ConvertAll(labels, l => l.Text));

                ui.ClearGateStateLog();
                ui.ClearRecvSendMsgLog();
                ui.ClearErrLog();
                Assert.Equal(0, gate.Items.Count + msg.Items.Count + err.Items.Count);
            }
        }

        [Fact]
        public void MissingListBoxTakesNoLogLine()
        {
            using (Form form = CreateLogForm(Named<Label>("lblProgress")))
            {
                UIUpdater.FormUIUpdater.SetForm(form);

                Assert.Equal(-1, UIUpdater.FormUIUpdater.AddGateStateLog("open"));
            }
        }
    }
}
