/*
 * Settings dialog that loads the options held by OptionManager into its controls and writes them
 * back. FormSettings_Load copies each stored value into the matching checkbox, radio button, text
 * box or slider, and btnSettingsOK_Click reads the same controls and calls the matching setters.
 * The Cancel button has no handler, so most edits are dropped when it is pressed. The enhancement
 * code is the exception, because its TextChanged handler stores it on every edit. The small
 * handlers keep the slider labels and the nearby-player slider's enabled state in step with the
 * controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FortniteReplayAnalyze
{
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            // Builds the controls and hooks FormSettings_Load, so stored options are read when the
            // form loads, not here.
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            if (OptionManager.isTeamKillByPlayers())
            {
                radioBtnKillsByPlayers.Checked = true;
            }
            else
            {
                radioBtnTeamKillsiInFile.Checked = true;
            }

            tBoxEnhancedCode.Text = OptionManager.getEnhanceFunctionCode();
            cBoxDisplayPlatform.Checked = OptionManager.isDisplayPlatform();

            cBoxAutoOpenHtml.Checked = OptionManager.isAutoOpenHtml();
            // A stored value that matches no case leaves the designer default (Standard) checked.
            switch(OptionManager.GetOutputHtmlType())
            {
                case "Standard":
                    radioStandardHtml.Checked = true;
                    break;
                case "Custom":
                    radioCustomHtml.Checked = true;
                    break;
                case "HTMLOnly":
                    radioHtmlOnly.Checked = true;
                    break;
                default:
                    break;
            }

            tBoxHtmlTitle.Text = OptionManager.GetHtmlTitle();

            // An unknown mode leaves the designer default, dark, checked.
            switch(OptionManager.GetHtmlTableColorMode())
            {
                case "dark":
                    radioColorDark.Checked = true;
                    break;
                case "light":
                    radioColorLight.Checked = true;
                    break;
                default:
                    break;
            }

            cBoxPlayerKills.Checked = OptionManager.GetOutputPlayerKills();
            cBoxDisplayDefeat.Checked = OptionManager.GetDisplayDefeat();
            // If the stored layout is neither RIGHT nor LEFT, the designer default, right, stays
            // checked.
            if(OptionManager.GetLayoutDefeat() == OptionManager.LayoutDefeatForm.RIGHT)
            {
                rBLayoutDefeatRight.Checked = true;
            }
            else if(OptionManager.GetLayoutDefeat() == OptionManager.LayoutDefeatForm.LEFT)
            {
                rBLayoutDefeatLeft.Checked = true;
            }
            cBoxAnonymous.Checked = OptionManager.GetDisplayAnonymous();
            // The read-only box is filled only for a non-empty path, and the caret moves to the
            // end so a long path still shows its file name.
            if (!string.IsNullOrEmpty(OptionManager.GetMapImagePath()))
            {
                 tBoxMapImagePath.Text = OptionManager.GetMapImagePath();
                 tBoxMapImagePath.SelectionStart = tBoxMapImagePath.TextLength;
            }
            cBoxClipPlayerName.Checked = OptionManager.GetClipPlayerName();
            cBoxDisplayPlayPath.Checked = OptionManager.IsDisplayPlayerPath();

            cBoxMapDispStorm.Checked = OptionManager.IsDisplayStorm();

            cBoxMapDispDefeatPoint.Checked = OptionManager.IsDisplayDefeatPointInMap();
            cBoxMapDefeatPlayer.Checked = OptionManager.IsDisplayDefeatPlayerInMap();
            cBoxMatchResultInMap.Checked = OptionManager.IsDisplayMatchResultInMap();
            cBoxDeathLocationsInMap.Checked = OptionManager.IsDisplayDeathLocationsInMap();
            cBoxBusPath.Checked = OptionManager.IsDisplayBusPathInMap();

            // This box is disabled in the designer and always shows checked, matching the
            // unconditional SetDisplayAlivePlayer(true) on OK.
            cBoxAlivePlayer.Checked = true;

            cBoxLandingOther.Checked = OptionManager.IsDisplayNearyLanding();
            // TrackBar rejects values outside 5..30. ValueChanged fires only when the value
            // differs, which refreshes the label, e.g. 10 gives "開始 10分".
            trBarNearly.Value = OptionManager.GetElapsedNearly();
            // Set directly because CheckedChanged does not fire when the stored value equals the
            // designer's checked default.
            trBarNearly.Enabled = cBoxLandingOther.Checked;
            cBoxPlayerLeft.Checked = OptionManager.GetDisplayPlayerLeft();
            cBoxBotBackground.Checked = OptionManager.GetDisplayBotMatchHighlight();
            cBoxDescent.Checked = OptionManager.GetDisplayDescentPath();
            cBoxSupplyDrops.Checked = OptionManager.GetDisplaySupplyDrops();
            // The slider accepts 1..13, and a changed value updates lblElimPhase through
            // trBarElimPhase_ValueChanged.
            trBarElimPhase.Value = OptionManager.GetEliminationPhase();
            // The hidden recovery box is always unchecked, and OK always stores false for it.
            cBoxRecoverPlacement.Checked = false;
            cBoxRecoverPlacement2.Checked = OptionManager.GetRecoverPlacement2();
            cBoxNeverDispRecover.Checked = OptionManager.GetNeverDisplayConfirmRecover();
        }

        /// <summary>
        /// Runs before the dialog closes with DialogResult.OK, writing every control back through
        /// OptionManager's setters.
        /// </summary>
        private void btnSettingsOK_Click(object sender, EventArgs e)
        {
            // Load always leaves one radio in each group checked, so each else-if chain writes one
            // value, using the same strings Load's switches recognize.
            if (radioBtnKillsByPlayers.Checked)
            {
                OptionManager.setTeamKillByPlayers(true);
            }
            else if(radioBtnTeamKillsiInFile.Checked)
            {
                OptionManager.setTeamKillByPlayers(false);
            }

            if(radioStandardHtml.Checked)
            {
                OptionManager.SetOutputHtmlType("Standard");
            }
            else if(radioCustomHtml.Checked)
            {
                OptionManager.SetOutputHtmlType("Custom");
            }
            else if(radioHtmlOnly.Checked)
            {
                OptionManager.SetOutputHtmlType("HTMLOnly");
            }

            if (cBoxDisplayPlatform.Checked)
            {
                OptionManager.setDisplayPlatform(true);
            }
            else
            {
                OptionManager.setDisplayPlatform(false);
            }

            // The TextChanged handler has already stored this text, so this writes the final value
            // once more.
            OptionManager.setEnhancedFunctionCode(tBoxEnhancedCode.Text);
            OptionManager.setAutoOpenHtml(cBoxAutoOpenHtml.Checked);

            OptionManager.SetHtmlTitle(tBoxHtmlTitle.Text);
            if(radioColorDark.Checked)
            {
                OptionManager.SetHtmlTableColorMode("dark");
            }
            else if(radioColorLight.Checked)
            {
                OptionManager.SetHtmlTableColorMode("light");
            }
            OptionManager.SetOutputPlayerKills(cBoxPlayerKills.Checked);
            OptionManager.SetDisplayDefeat(cBoxDisplayDefeat.Checked);
            if(rBLayoutDefeatRight.Checked)
            {
                OptionManager.SetLayoutDefeat(OptionManager.LayoutDefeatForm.RIGHT);
            }
            else if(rBLayoutDefeatLeft.Checked)
            {
                OptionManager.SetLayoutDefeat(OptionManager.LayoutDefeatForm.LEFT);
            }
            OptionManager.SetDisplayAnonymous(cBoxAnonymous.Checked);
            // A path cleared by double-click is stored as an empty string, which Load then treats
            // as no image.
            OptionManager.SetMapImagePath(tBoxMapImagePath.Text);
            OptionManager.SetClipPlayerName(cBoxClipPlayerName.Checked);
            OptionManager.SetDisplayPlayerPath(cBoxDisplayPlayPath.Checked);

            OptionManager.SetDisplayStorm(cBoxMapDispStorm.Checked);

            OptionManager.SetDisplayDefeatPointInMap(cBoxMapDispDefeatPoint.Checked);
            OptionManager.SetDisplayDefeatPlayerInMap(cBoxMapDefeatPlayer.Checked);
            OptionManager.SetDisplayMatchResultInMap(cBoxMatchResultInMap.Checked);
            OptionManager.SetDisplayDeathLocationsInMap(cBoxDeathLocationsInMap.Checked);
            OptionManager.SetDisplayBusPathInMap(cBoxBusPath.Checked);

            // Alive-player display is always stored as on, whatever the disabled checkbox shows.
            OptionManager.SetDisplayAlivePlayer(true);

            OptionManager.SetDisplayNearyLanding(cBoxLandingOther.Checked);
            // The slider value is saved even when it is disabled because nearby-player display is
            // off.
            OptionManager.SetElapsedNearly(trBarNearly.Value);
            OptionManager.SetDisplayPlayerLeft(cBoxPlayerLeft.Checked);
            OptionManager.SetDisplayBotMatchHighlight(cBoxBotBackground.Checked);
            OptionManager.SetDisplayDescentPath(cBoxDescent.Checked);
            OptionManager.SetDisplaySupplyDrops(cBoxSupplyDrops.Checked);
            OptionManager.SetEliminationPhase(trBarElimPhase.Value);
            OptionManager.SetRecoverPlacement(false);
            OptionManager.SetRecoverPlacement2(cBoxRecoverPlacement2.Checked);
            OptionManager.SetNeverDisplayConfirmRecover(cBoxNeverDispRecover.Checked);
        }

        /// <summary>
        /// Stores the code on every edit, including when Load fills the box, so it is kept even if
        /// the dialog is cancelled.
        /// </summary>
        private void tBoxEnhancedCode_TextChanged(object sender, EventArgs e)
        {
            OptionManager.setEnhancedFunctionCode(tBoxEnhancedCode.Text);
        }

        /// <summary>
        /// Opens a file picker in the user's Pictures folder, and only an OK result replaces the
        /// path, so cancelling keeps the previous one.
        /// </summary>
        private void btnMapImagePath_Click(object sender, EventArgs e)
        {
            string picturesPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            using OpenFileDialog dlg = new OpenFileDialog();
            // The first filter entry lists png, jpg and jpeg images, and the second allows any
            // file.
            dlg.Filter = "Image files (*.png,*.jpg,*.jpeg)|*.png;*.jpg;*.jpeg|All files (*.*)|*.*";
            dlg.InitialDirectory = picturesPath;

            DialogResult result = dlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                tBoxMapImagePath.Text = dlg.FileName;
                tBoxMapImagePath.SelectionStart = tBoxMapImagePath.TextLength;
            }
        }

        /// <summary>
        /// Double-clicking the read-only path box asks before clearing it, and answering No keeps
        /// the path.
        /// </summary>
        private void lblMapImagePath_DblClick(object sender, EventArgs e)
        {
            DialogResult dlg = MessageBox.Show("マップ画像ファイルを消去しますか?", "確認",
                                                MessageBoxButtons.YesNo);

            if(dlg == System.Windows.Forms.DialogResult.Yes)
            {
                tBoxMapImagePath.Text = "";
            }
        }

        /// <summary>
        /// Shows the slider value in minutes, e.g. 12 gives "開始 12分".
        /// </summary>
        private void trBarNearly_ValueChanged(object sender, EventArgs e)
        {
            lblElapsedNear.Text = $"開始 {trBarNearly.Value}分";
        }

        /// <summary>
        /// The time slider can be changed only while nearby-player display is checked.
        /// </summary>
        private void cBoxLandingOther_CheckedChanged(object sender, EventArgs e)
        {
            trBarNearly.Enabled = cBoxLandingOther.Checked;
        }

        /// <summary>
        /// The top value 13 shows "すべて", and any other value shows its number, e.g. 4 gives
        /// "フェーズ4".
        /// </summary>
        private void trBarElimPhase_ValueChanged(object sender, EventArgs e)
        {
            if (trBarElimPhase.Value == 13)
            {
                lblElimPhase.Text = "すべて";
            }
            else
            {
                lblElimPhase.Text = $"フェーズ{trBarElimPhase.Value}";
            }
        }
    }
}
