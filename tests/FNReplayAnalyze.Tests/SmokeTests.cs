namespace FNReplayAnalyze.Tests
{
    public class SmokeTests : TestBase
    {
        [Fact]
        public void MainWindowAnalysesAReplay()
        {
            using var form = new FortniteReplayAnalyze.Form1();
            form.Show();
            Pump(form.AnalyzeTargetReplayFile(Replays.ThreeTeams().Write()));
            Assert.Equal("順位: #2", Find<Label>(form, "lblPlacement").Text);
            Assert.Equal(6, Find<ListView>(form, "listViewResult").Items.Count);
        }
    }
}
