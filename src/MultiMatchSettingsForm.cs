/*
 * Shows the multi-match settings as a dialog. On load it copies the current OptionManager values
 * into the radio buttons and the check box, and clicking OK writes the selections back. Cancel
 * writes nothing, so the stored options stay as they were.
 */
namespace FortniteReplayAnalyze
{
    public partial class MultiMatchSettingsForm : Form
    {
        public MultiMatchSettingsForm()
        {
            InitializeComponent();
        }

        private void MultiMatchSettingsForm_Load(object sender, EventArgs e)
        {
            // Any stored elimination type other than TEAM selects the per-player option.
            if (OptionManager.GetEliminationScoreType() == OptionManager.EliminationScore.TEAM)
            {
                rBtnTeamElimination.Checked = true;
            }
            else
            {
                rBtnPersonalElimination.Checked = true;
            }
            // If the stored value matches no case, the designer's default (standard output) stays
            // checked. The case strings must match those written in the OK handler.
            switch (OptionManager.GetOutputHtmlType())
            {
                case "Standard":
                    rBtnStandardHtml.Checked = true;
                    break;
                case "Custom":
                    rBtnHtmlCustomCSS.Checked = true;
                    break;
                case "HTMLOnly":
                    rBtnHtmlTagOnly.Checked = true;
                    break;
                default:
                    break;
            }
            // An unknown colour mode likewise keeps the designer's dark default.
            switch (OptionManager.GetHtmlTableColorMode())
            {
                case "dark":
                    rBtnHtmlDark.Checked = true;
                    break;
                case "light":
                    rBtnHtmlLight.Checked = true;
                    break;
                default:
                    break;
            }
            cBoxDisplayCustomOptions.Checked = OptionManager.IsDisplayOutputHtmlOptions();
        }

        /// <summary>
        /// This runs before the dialog closes with the OK result set on the button, so the settings
        /// are saved by the time the caller sees OK.
        /// </summary>
        private void btnMultiSettingsOK_Click(object sender, EventArgs e)
        {
            // トーナメントポイント
            if (rBtnTeamElimination.Checked)
            {
                OptionManager.SetEliminationScoreType(OptionManager.EliminationScore.TEAM);
            }
            else if (rBtnPersonalElimination.Checked)
            {
                OptionManager.SetEliminationScoreType(OptionManager.EliminationScore.PERSONAL);
            }

            // HTML出力タイプ
            if (rBtnStandardHtml.Checked)
            {
                OptionManager.SetOutputHtmlType("Standard");
            }
            else if (rBtnHtmlCustomCSS.Checked)
            {
                OptionManager.SetOutputHtmlType("Custom");
            }
            else if (rBtnHtmlTagOnly.Checked)
            {
                OptionManager.SetOutputHtmlType("HTMLOnly");
            }
            // The colour mode is saved whichever output type was chosen.
            if (rBtnHtmlDark.Checked)
            {
                OptionManager.SetHtmlTableColorMode("dark");
            }
            else if (rBtnHtmlLight.Checked)
            {
                OptionManager.SetHtmlTableColorMode("light");
            }
            OptionManager.SetDisplayOutputHtmlOptions(cBoxDisplayCustomOptions.Checked);
        }
    }
}
