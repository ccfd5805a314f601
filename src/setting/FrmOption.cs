/*
 * Settings > Settings: edits the user settings that no window keeps by itself. The controls start
 * from the stored values; OK stores and saves them, Cancel leaves them as they were.
 */
using System;
using System.Windows.Forms;
using StoryDiagram.Properties;

namespace StoryDiagram.setting
{
    public partial class FrmOption : Form
    {
        /// <summary>
        /// The constructor fills each control from its stored setting once InitializeComponent has
        /// built them. The combo boxes take the stored number as an item index, so the order of
        /// each combo's items and the meaning of each stored number must stay in step.
        /// </summary>
        public FrmOption()
        {
            InitializeComponent();
            textFolder.Text = Settings.Default.defaultFolder;
            comboListDoubleClick.SelectedIndex = Settings.Default.listDoubleClick;
            comboToolbar.SelectedIndex = Settings.Default.diagramToolbar;
            comboPersonDoubleClick.SelectedIndex = Settings.Default.personDoubleClick;
            comboNoImage.SelectedIndex = Settings.Default.noImageDefault;
            checkPersonMinimum.Checked = Settings.Default.personMinimum;
            buttonFocusColor.BackColor = Settings.Default.personFocusColor;
        }

        private void ButtonFocusColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the button's current color. Until OK, that button's BackColor is
            // the only place the chosen color lives; closing the color dialog without OK leaves it
            // unchanged.
            ColorDialog cd = new ColorDialog() { Color = buttonFocusColor.BackColor };
            if (cd.ShowDialog() == DialogResult.OK)
            {
                buttonFocusColor.BackColor = cd.Color;
            }
        }

        /// <summary>
        /// Each control goes back into the same setting the constructor read it from, so any
        /// setting added to one side must also be added to the other.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Settings.Default.defaultFolder = textFolder.Text;
            Settings.Default.listDoubleClick = comboListDoubleClick.SelectedIndex;
            Settings.Default.diagramToolbar = comboToolbar.SelectedIndex;
            Settings.Default.personDoubleClick = comboPersonDoubleClick.SelectedIndex;
            Settings.Default.noImageDefault = comboNoImage.SelectedIndex;
            Settings.Default.personMinimum = checkPersonMinimum.Checked;
            Settings.Default.personFocusColor = buttonFocusColor.BackColor;
            // Save writes the values to the user settings file. Without it they would last only
            // for this run, and the tests that reload settings would get the old values back.
            Settings.Default.Save();
        }
    }
}
