/*
 * Runs the custom HTML output dialog, where the user sets a title, a placement range and which
 * statistic columns to include. The constructor builds an option object from the values stored in
 * OptionManager, and Load copies that object into the controls. Pressing the output button saves
 * the title and column choices back to OptionManager and writes all of the inputs, with the range
 * clamped, into the public options field. Because the designer gives that button DialogResult OK,
 * a caller can read options after the dialog closes. Both buttons can turn off future display of
 * the dialog.
 */
using System;

namespace FortniteReplayAnalyze
{
    public partial class FormCustomOutputHtml : Form
    {
        /// <summary>
        /// Load reads from this object, so a caller can change it after construction and before
        /// showing the form, and those values appear in the controls.
        /// </summary>
        public CustomOutputHtmlOption options;

        public FormCustomOutputHtml()
        {
            InitializeComponent();
            options = new CustomOutputHtmlOption();
        }


        /// <summary>
        /// Range boxes show the integers as text; they are parsed back only when the output button
        /// is pressed.
        /// </summary>
        private void FormCustomOutputHtml_Load(object sender, EventArgs e)
        {
            tBoxTitle.Text = options.title;
            cBoxCountVR.Checked = options.IsCountVR;
            cBoxAvgElim.Checked = options.IsAvgEliminations;
            cBoxAvgPlace.Checked = options.IsAvgPlacement;
            cBoxElimPoint.Checked = options.IsElimPoint;
            cBoxPlacePoint.Checked = options.IsPlacePoint;
            tBoxRangeStart.Text = options.PlacementRangeStart.ToString();
            tBoxRangeEnd.Text = options.PlacementRangeEnd.ToString();
        }

        /// <summary>
        /// Only the title and the five check boxes go to OptionManager; the placement range is kept
        /// in options alone.
        /// </summary>
        private void btnOutput_Click(object sender, EventArgs e)
        {
            OptionManager.SetHtmlTitle(tBoxTitle.Text);
            OptionManager.SetOutputHtmlOpsions(cBoxCountVR.Checked, cBoxAvgElim.Checked, cBoxAvgPlace.Checked, cBoxElimPoint.Checked, cBoxPlacePoint.Checked);
            options.title = tBoxTitle.Text;
            options.IsCountVR = cBoxCountVR.Checked;
            options.IsAvgEliminations = cBoxAvgElim.Checked;
            options.IsAvgPlacement = cBoxAvgPlace.Checked;
            options.IsElimPoint = cBoxElimPoint.Checked;
            options.IsPlacePoint = cBoxPlacePoint.Checked;
            // An unparsable start becomes 1; a parsed start is clamped to 1..100, so "0" gives 1
            // and "250" gives 100.
            if (!int.TryParse(tBoxRangeStart.Text, out int rangeStart))
            {
                options.PlacementRangeStart = 1;
            }
            else
            {
                options.PlacementRangeStart = rangeStart;
                if (options.PlacementRangeStart < 1)
                {
                    options.PlacementRangeStart = 1;
                }
                else
                if (options.PlacementRangeStart > 100)
                {
                    options.PlacementRangeStart = 100;
                }
            }
            // An unparsable end becomes 100 without comparing it to the start. A parsed end below
            // the start is raised to the start, and one above 100 is lowered to 100: with start
            // 10, "5" gives 10 and "300" gives 100.
            if (!int.TryParse(tBoxRangeEnd.Text, out int rangeEnd))
            {
                options.PlacementRangeEnd = 100;
            }
            else
            {
                options.PlacementRangeEnd = rangeEnd;
                if (options.PlacementRangeEnd < options.PlacementRangeStart)
                {
                    options.PlacementRangeEnd = options.PlacementRangeStart;
                }
                else
                if (options.PlacementRangeEnd > 100)
                {
                    options.PlacementRangeEnd = 100;
                }
            }

            // Turning off the dialog is stored whether the user outputs or cancels.
            if (cBoxDontDispOptions.Checked)
            {
                OptionManager.SetDisplayOutputHtmlOptions(false);
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (cBoxDontDispOptions.Checked)
            {
                OptionManager.SetDisplayOutputHtmlOptions(false);
            }
        }
    }

    public class CustomOutputHtmlOption
    {
        public string title;
        public bool IsCountVR { get; set; }
        public bool IsAvgEliminations { get; set; }
        public bool IsAvgPlacement { get; set; }
        public bool IsElimPoint { get; set; }
        public bool IsPlacePoint { get; set; }
        /// <summary>
        /// The form never sets this, so it stays 1 unless a caller changes it.
        /// </summary>
        public int targetMatch { get; set; } = 1;
        public int PlacementRangeStart { get; set; } = 1;
        public int PlacementRangeEnd { get; set; } = 100;

        /// <summary>
        /// The two range properties are not loaded here and keep their defaults of 1 and 100.
        /// </summary>
        public CustomOutputHtmlOption() 
        {
            title = OptionManager.GetHtmlTitle();
            IsCountVR = OptionManager.IsOutputHtmlVR();
            IsAvgEliminations = OptionManager.IsOutputHtmlAvgElim();
            IsAvgPlacement = OptionManager.IsOutputHtmlAvgPlace();
            IsElimPoint = OptionManager.IsOutputHtmlElimPoint();
            IsPlacePoint = OptionManager.IsOutputHtmlPlacePoint();
        }


    }



}
