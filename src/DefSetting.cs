using System;
using System.Windows.Forms;

namespace MaterialEstimateTool
{
    public partial class DefSetting : Form
    {
        private Calculation calc = new Calculation();

        public DefSetting()
        {
            InitializeComponent();
        }

        private void DefSetting_Load(object sender, EventArgs e)
        {
            textBoxSectionalArea.Text = ValueText(Properties.Settings.Default.sectionalArea);
            textBoxAverageHeight.Text = ValueText(Properties.Settings.Default.averageHeight);
            textBoxBreastHeight.Text = ValueText(Properties.Settings.Default.breastHeight);

            // The list order is that of settingList, so the selected index is the treeKind setting.
            foreach (tree item in calc.settingList)
            {
                comboBoxTreeKind.Items.Add(item.name);
            }
            comboBoxTreeKind.SelectedIndex = Properties.Settings.Default.treeKind;
            comboBoxArea.SelectedIndex = Properties.Settings.Default.area;
        }

        /// <summary>
        /// 0 is "not set" for these settings, so it is shown as an empty box.
        /// </summary>
        private static string ValueText(double value)
        {
            return value != 0 ? value.ToString() : "";
        }

        /// <summary>
        /// An empty box gives 0; false when the text is not a number.
        /// </summary>
        private static bool TryParseValue(string text, out double value)
        {
            value = 0;
            return text.Trim().Length == 0 || double.TryParse(text, out value);
        }

        private void comboBoxTreeKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The regions belong to the selected species, and none is selected after a change.
            comboBoxArea.Items.Clear();
            if (comboBoxTreeKind.SelectedIndex != -1)
            {
                foreach (area item in calc.settingList[comboBoxTreeKind.SelectedIndex].areas)
                {
                    comboBoxArea.Items.Add(item.name);
                }
            }
            comboBoxArea.SelectedIndex = -1;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double sectionalArea, averageHeight, breastHeight;
            if (!TryParseValue(textBoxSectionalArea.Text, out sectionalArea)
                || !TryParseValue(textBoxAverageHeight.Text, out averageHeight)
                || !TryParseValue(textBoxBreastHeight.Text, out breastHeight))
            {
                MessageBox.Show(this, "数値を入力してください。");
                return;
            }

            Properties.Settings.Default.sectionalArea = sectionalArea;
            Properties.Settings.Default.averageHeight = averageHeight;
            Properties.Settings.Default.breastHeight = breastHeight;
            Properties.Settings.Default.treeKind = comboBoxTreeKind.SelectedIndex;
            Properties.Settings.Default.area = comboBoxArea.SelectedIndex;
            Properties.Settings.Default.Save();

            // The main window follows the new factor with its band width and painted bands.
            ((Form1)Owner).settingChanged();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
