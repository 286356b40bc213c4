namespace AdvancedMineseeker
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblRules = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRules
            // 
            this.lblRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRules.Location = new System.Drawing.Point(0, 0);
            this.lblRules.Name = "lblRules";
            this.lblRules.Padding = new System.Windows.Forms.Padding(8);
            this.lblRules.Size = new System.Drawing.Size(360, 480);
            this.lblRules.TabIndex = 0;
            this.lblRules.Text = "Left-click a covered square to uncover it. The number within it tells how many of its eight neighbours hold a mine. A square with no adjacent mines uncovers its neighbours as well.\r\n\r\n" +
                "Right-click a covered square to flag it as a mine, and right-click it again to remove the flag. The Mines counter shows the mines left less the flags placed.\r\n\r\n" +
                "Uncovering a mine ends the game. You win when every square that holds no mine is uncovered.\r\n\r\n" +
                "Advanced games give you energy (up to 10000) that refills over time, and three tools:\r\n\r\n" +
                "Sensor (2000 energy): click the Sensor, then a square. The 3x3 block around it is shown for 2 seconds.\r\n\r\n" +
                "Radar (8000 energy): click the Radar. It sweeps the board from left to right and shows each column for about a second.\r\n\r\n" +
                "EMP (400 energy): click the EMP, then a square. A mine is flagged, a safe square is uncovered.";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 480);
            this.Controls.Add(this.lblRules);
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Rules";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRules;
    }
}
