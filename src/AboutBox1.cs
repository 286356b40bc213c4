using System;
using System.Reflection;
using System.Windows.Forms;

namespace AdvancedMineseeker
{
    /// <summary>
    /// The About dialog, opened from Help > About.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            this.labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
