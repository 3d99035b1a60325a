/*
 * Shows a window beside its owner with two lists: the players the user defeated, filled by
 * updateDefeat, and match stats, filled by updatePlayStats. The Load handler and
 * AdjustPositionBesideParent place it right or left of Owner according to the layout option.
 * Selecting a defeated row can copy the name to the clipboard and open a tracker profile page. The
 * selection handler reads back the cells that updateDefeat wrote.
 */
using FortniteReplayReader;
using FortniteReplayReader.Models.Events;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace FortniteReplayAnalyze {
    public partial class FormDefeat : Form {

        public FormDefeat() {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list with one row per Defeat and seven cells in designer column order:
        /// name, platform or "Bot", rank, action, cause, distance, player ID. The selection handler
        /// reads cells 1 and 6 by position, so any change here must be matched there. The ID column
        /// has width 0, so the ID is carried but not seen.
        /// </summary>
        public void updateDefeat(List<Defeat> defeatPlayers, GameMode gameMode) {
            listViewDefeat.Items.Clear();
            foreach (var defeatPlayer in defeatPlayers) {
                var viewItem = new ListViewItem(defeatPlayer.DefeatedPlayer);

                if (defeatPlayer.IsBot) {
                    viewItem.SubItems.Add("Bot");
                }
                else {
                    viewItem.SubItems.Add(defeatPlayer.Platform);
                }
                // Rank is filled only for human players in ranked modes; other rows get an empty
                // cell so the column count stays fixed.
                if (gameMode.IsRanked() && !defeatPlayer.IsBot) {
                    viewItem.SubItems.Add(defeatPlayer.RankDivision);
                }
                else {
                    viewItem.SubItems.Add("");
                }
                // Any reason other than DOWN is shown as FINISH.
                if (defeatPlayer.Reason == Defeat.DefeatReason.DOWN) {
                    viewItem.SubItems.Add("DOWN");
                }
                else {
                    viewItem.SubItems.Add("FINISH");
                }

                if (defeatPlayer.DeathCause != null) {
                    viewItem.SubItems.Add(DeathCause.ShortDisplay(defeatPlayer.DeathCause));
                }
                else {
                    viewItem.SubItems.Add("-");
                }
                viewItem.SubItems.Add(defeatPlayer.Distance.ToString());

                // An empty ID cell keeps the row at seven cells and makes the selection handler
                // fall back to the player name.
                if (defeatPlayer.DefeatedPlayerId != null) {
                    viewItem.SubItems.Add(defeatPlayer.DefeatedPlayerId);
                }
                else {
                    viewItem.SubItems.Add("");
                }

                listViewDefeat.Items.Add(viewItem);
            }

        }

        /// <summary>
        /// A null Stats returns before Clear, so the previous figures stay on screen.
        /// </summary>
        public void updatePlayStats(Stats stats) {
            if (stats == null)
                return;

            listViewStats.Items.Clear();

            var viewItem = new ListViewItem("敵を倒した数");
            viewItem.SubItems.Add(stats.Eliminations.ToString());
            listViewStats.Items.Add(viewItem);

            viewItem = new ListViewItem("アシスト数");
            viewItem.SubItems.Add(stats.Assists.ToString());
            listViewStats.Items.Add(viewItem);

            viewItem = new ListViewItem("復活回数");
            viewItem.SubItems.Add(stats.Revives.ToString());
            listViewStats.Items.Add(viewItem);

            viewItem = new ListViewItem("命中率");
            // P1 shows a percentage with one decimal, so an Accuracy of 0.456 appears as 45.6 with
            // a percent sign.
            viewItem.SubItems.Add(string.Format("{0:P1}", stats.Accuracy));
            listViewStats.Items.Add(viewItem);

            viewItem = new ListViewItem("プレイヤーへのダメージ");
            viewItem.SubItems.Add(stats.DamageToPlayers.ToString());
            listViewStats.Items.Add(viewItem);

            viewItem = new ListViewItem("収集した資材数");
            viewItem.SubItems.Add(stats.MaterialsGathered.ToString());
            listViewStats.Items.Add(viewItem);

            viewItem = new ListViewItem("使用した資材数");
            viewItem.SubItems.Add(stats.MaterialsUsed.ToString());
            listViewStats.Items.Add(viewItem);

            viewItem = new ListViewItem("被ダメージ");
            viewItem.SubItems.Add(stats.DamageTaken.ToString());
            listViewStats.Items.Add(viewItem);
        }

        /// <summary>
        /// Owner is used unchecked, so the form must be shown with an owner. An owner at Left 100
        /// and Width 800 puts this form at Left 900 under RIGHT. With neither layout, Left is
        /// unchanged but Top still aligns.
        /// </summary>
        private void FormDefeat_Load(object sender, EventArgs e) {
            // You can access the owner form via the Owner property

            if (OptionManager.GetLayoutDefeat() == OptionManager.LayoutDefeatForm.RIGHT) {
                // Position next to parent form
                this.Left = this.Owner.Left + this.Owner.Width;
            }
            else if (OptionManager.GetLayoutDefeat() == OptionManager.LayoutDefeatForm.LEFT) {
                this.Left = this.Owner.Left - this.Width;
            }
            this.Top = this.Owner.Top;
        }

        /// <summary>
        /// Repeats the Load placement, but only while the lock box is checked.
        /// </summary>
        public void AdjustPositionBesideParent() {
            if (this.cBoxParentLock.Checked) {
                if (OptionManager.GetLayoutDefeat() == OptionManager.LayoutDefeatForm.RIGHT) {
                    this.Left = this.Owner.Left + this.Owner.Width;
                }
                else if (OptionManager.GetLayoutDefeat() == OptionManager.LayoutDefeatForm.LEFT) {
                    this.Left = this.Owner.Left - this.Width;
                }
                this.Top = this.Owner.Top;
            }
        }

        /// <summary>
        /// Only checking snaps the form back; unchecking leaves it where it is.
        /// </summary>
        private void cBoxParentLock_CheckedChanged(object sender, EventArgs e) {
            if (this.cBoxParentLock.Checked) {
                AdjustPositionBesideParent();
            }
        }

        /// <summary>
        /// Does nothing when the clip option is off, or when a deselection fires the event with
        /// nothing selected.
        /// </summary>
        private void listViewDefeat_SelectedIndexChanged(object sender, EventArgs e) {

            if (OptionManager.GetClipPlayerName() == false) {
                return;
            }

            // 選択アイテムの取得
            if (listViewDefeat.SelectedItems.Count > 0) {
                // 先頭の選択アイテムを取得
                ListViewItem selectedItem = listViewDefeat.SelectedItems[0];

                string playerName = selectedItem.Text;
                // Bots are recognised by the "Bot" text in cell 1. Bot rows and empty names clear
                // the clipboard instead of copying.
                bool isBot = selectedItem.SubItems[1].Text.Equals("Bot");
                if (!string.IsNullOrEmpty(playerName) && !isBot) {
                    // クリップボードにPlayerNameをコピー
                    System.Windows.Forms.Clipboard.SetText(playerName);

                    if (OptionManager.isEnhancedUser()) {
                        // 7番目のカラムにIDが入っている想定。
                        string accountId = selectedItem.SubItems[6].Text;
                        string url = "";
                        if (!string.IsNullOrEmpty(accountId)) {
                            url = "https://fortnitetracker.com/profile/all/" + accountId;
                        }
                        else {
                            url = "https://fortnitetracker.com/profile/all/" + Uri.EscapeDataString(playerName);
                        }
                        // Unless confirmation is turned off, the dialog must return OK. Cancelling
                        // returns after the name is already copied.
                        if (!OptionManager.GetTrackerConfirm()) {
                            using var confirm = new ConfirmTracker();
                            if (confirm.ShowDialog(this) != DialogResult.OK) {
                                return;
                            }
                        }
                        OpenUrl(url);
                    }
                }
                else {
                    System.Windows.Forms.Clipboard.Clear();
                }
            }
        }

        /// <summary>
        /// UseShellExecute lets the shell open the URL with its default handler instead of running
        /// it as a program.
        /// </summary>
        private Process OpenUrl(string url) {
            return Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
