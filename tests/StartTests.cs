/*
 * Checks the main window as it stands right after opening: the setting panels, sliders, labels,
 * bars and meters it builds, where the description controls sit beside the details panel, and that
 * the exit handler hides the window. Each test opens a fresh window through Ui in a using block,
 * so its forms are closed afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using MIBEVO.AmpControl;
using Xunit;

namespace AmpControl.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheSettingPanelsAndMeters()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal(3, ui.Main.DbSettingList.Count);
                // Sorting the slider types makes the check independent of list order, so the six
                // sliders must carry types 0 to 5 exactly once.
                Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, ui.Main.DbTrackList.Cast<AMPControl.dBTrackBar>().Select(t => t.Tp).OrderBy(t => t));
                Assert.Equal(6, ui.Main.DbLabelList.Count);
                Assert.Equal(6, ui.Main.DbBarList.Count);
                AMPControl.dB_Bar[] Meters = { ui.Main.ChA_PeakV, ui.Main.ChB_PeakV, ui.Main.ChA_AverageV, ui.Main.ChB_AverageV, ui.Main.ChA_PeakI, ui.Main.ChB_PeakI, ui.Main.PSU_Temp, ui.Main.AMP_Temp, ui.Main.ACIN_Bar, ui.Main.Fan_Bar };
                // A null Parent means a meter was created but never placed on the form.
                Assert.All(Meters, m => Assert.NotNull(m.Parent));
            }
        }

        [Fact]
        public void DescriptionsStandBesideTheAmplifierDetails()
        {
            using (Ui ui = new Ui())
            {
                Control Details = ui.Get<Control>("tableLayoutPanel11");
                // Screen coordinates let controls in different containers be compared; with a
                // right edge at 400, each description must start at 400 or further right.
                int Right = Details.RectangleToScreen(Details.ClientRectangle).Right;
                foreach (string Name in new[] { "label2", "label13", "AmpDsc", "label14", "GroupDsc" })
                {
                    Control c = ui.Get<Control>(Name);
                    // The control name is the failure message, so a failing assertion names the
                    // control.
                    Assert.True(c.Visible && c.Width > 0, Name);
                    Assert.True(c.RectangleToScreen(c.ClientRectangle).Left >= Right, Name);
                }
            }
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            using (Ui ui = new Ui())
            {
                ui.Fire("exitToolStripMenuItem_Click");
                Assert.False(ui.Main.Visible);
            }
        }
    }
}
