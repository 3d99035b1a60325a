/*
 * Lists the defeats given for one player in a replay, one row per defeat. The constructor only
 * stores the player name, defeat list and downer name; the Load handler wired in the designer
 * later copies them into the label, the five-column list view and the downer label.
 */
using Unreal.Core.Models;
using Unreal.Core.Models.Enums;

namespace FortniteReplayAnalyze
{
    public partial class FormPlayersDefeats : Form
    {
        private string _playerName;
        private List<Defeat>? _defeats;
        private string _downer;

        public FormPlayersDefeats(string playerName, List<Defeat>? defeats, string downer)
        {
            InitializeComponent();
            this._playerName = playerName;
            this._defeats = defeats;
            this._downer = downer;
        }
        private void FormPlayersDefeats_Load(object sender, EventArgs e)
        {
            //フォーム読込
            lblPlayer.Text = _playerName;

            listViewDefeat.Items.Clear();
            if (_defeats != null)
            {
                foreach (Defeat defeat in _defeats)
                {
                    ListViewItem item = new ListViewItem(defeat.DefeatedPlayer);
                    string platformText = defeat.IsBot == true ? "Bot" : defeat.Platform;
                    item.SubItems.Add(platformText);
                    // Any reason other than DOWN is shown as FINISH.
                    if (defeat.Reason == Defeat.DefeatReason.DOWN)
                    {
                        item.SubItems.Add("DOWN");
                    }
                    else
                    {
                        item.SubItems.Add("FINISH");
                    }
                    // Every row still gets exactly five columns, so a missing death cause becomes
                    // "--" rather than being skipped.
                    if (defeat.DeathCause.HasValue)
                    {
                        item.SubItems.Add(DeathCause.ShortDisplay(defeat.DeathCause));
                    }
                    else
                    {
                        item.SubItems.Add("--");
                    }
                    item.SubItems.Add(defeat.Distance.ToString());
                    listViewDefeat.Items.Add(item);
                }
            }
            // The comparison is ordinal and case-sensitive; when the names match, the label keeps
            // its designer text with no name appended.
            if (!_playerName.Equals(_downer))
            {
                lblDowner.Text = "撃破されたプレイヤー:  " + _downer;
            }
        }
    }
}
