using System;
using System.Windows.Forms;

namespace AdvancedMineseeker
{
    /// <summary>
    /// The rules window, opened from Help > Rules... beside the main window.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
