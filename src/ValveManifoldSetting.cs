using System;
using System.Windows.Forms;
using VC3PLUS.Properties;

namespace VC3PLUS
{
    /// <summary>
    /// Chooses the valve manifold size, kept in the settings and read when MainForm is built.
    /// </summary>
    public partial class ValveManifoldSetting : Form
    {
        public ValveManifoldSetting(MainForm main)
        {
            InitializeComponent();
        }

        private void ValveManifoldSetting_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                comboValves.SelectedItem = Settings.Default.ValveManifold.ToString();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Settings.Default.ValveManifold = int.Parse((string)comboValves.SelectedItem);
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
