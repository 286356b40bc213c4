namespace AdvancedMineseeker
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.quickGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basicMineseekerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beginnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intermediateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advanced22x2299MinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedMineseekerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beginner9x910MinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intermediate16x1655MinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advanced22x22110MinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grandMaster50x50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.campaignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theSensorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theRadarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theEMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.heapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mazeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theGreatOutdoorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUsingPower = new System.Windows.Forms.Label();
            this.bEMP = new System.Windows.Forms.Button();
            this.bRadar = new System.Windows.Forms.Button();
            this.bSensor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pbEnergy = new System.Windows.Forms.ProgressBar();
            this.lblMines = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quickGameToolStripMenuItem,
            this.campaignToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(684, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // quickGameToolStripMenuItem
            // 
            this.quickGameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.basicMineseekerToolStripMenuItem,
            this.advancedMineseekerToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.quickGameToolStripMenuItem.Name = "quickGameToolStripMenuItem";
            this.quickGameToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.quickGameToolStripMenuItem.Text = "Quick Game";
            // 
            // basicMineseekerToolStripMenuItem
            // 
            this.basicMineseekerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beginnerToolStripMenuItem,
            this.intermediateToolStripMenuItem,
            this.advanced22x2299MinesToolStripMenuItem});
            this.basicMineseekerToolStripMenuItem.Name = "basicMineseekerToolStripMenuItem";
            this.basicMineseekerToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.basicMineseekerToolStripMenuItem.Text = "Basic Minesweeper";
            // 
            // beginnerToolStripMenuItem
            // 
            this.beginnerToolStripMenuItem.Name = "beginnerToolStripMenuItem";
            this.beginnerToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.beginnerToolStripMenuItem.Text = "Beginner (9x9, 10 mines)";
            this.beginnerToolStripMenuItem.Click += new System.EventHandler(this.beginnerToolStripMenuItem_Click);
            // 
            // intermediateToolStripMenuItem
            // 
            this.intermediateToolStripMenuItem.Name = "intermediateToolStripMenuItem";
            this.intermediateToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.intermediateToolStripMenuItem.Text = "Intermediate (16x16, 40 mines)";
            this.intermediateToolStripMenuItem.Click += new System.EventHandler(this.intermediateToolStripMenuItem_Click);
            // 
            // advanced22x2299MinesToolStripMenuItem
            // 
            this.advanced22x2299MinesToolStripMenuItem.Name = "advanced22x2299MinesToolStripMenuItem";
            this.advanced22x2299MinesToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.advanced22x2299MinesToolStripMenuItem.Text = "Advanced (22x22, 99 mines)";
            this.advanced22x2299MinesToolStripMenuItem.Click += new System.EventHandler(this.advanced22x2299MinesToolStripMenuItem_Click);
            // 
            // advancedMineseekerToolStripMenuItem
            // 
            this.advancedMineseekerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beginner9x910MinesToolStripMenuItem,
            this.intermediate16x1655MinesToolStripMenuItem,
            this.advanced22x22110MinesToolStripMenuItem,
            this.grandMaster50x50ToolStripMenuItem});
            this.advancedMineseekerToolStripMenuItem.Name = "advancedMineseekerToolStripMenuItem";
            this.advancedMineseekerToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.advancedMineseekerToolStripMenuItem.Text = "Advanced Mineseeker";
            // 
            // beginner9x910MinesToolStripMenuItem
            // 
            this.beginner9x910MinesToolStripMenuItem.Name = "beginner9x910MinesToolStripMenuItem";
            this.beginner9x910MinesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.beginner9x910MinesToolStripMenuItem.Text = "Beginner (9x9, 10 mines)";
            this.beginner9x910MinesToolStripMenuItem.Click += new System.EventHandler(this.beginner9x910MinesToolStripMenuItem_Click);
            // 
            // intermediate16x1655MinesToolStripMenuItem
            // 
            this.intermediate16x1655MinesToolStripMenuItem.Name = "intermediate16x1655MinesToolStripMenuItem";
            this.intermediate16x1655MinesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.intermediate16x1655MinesToolStripMenuItem.Text = "Intermediate (16x16, 55 mines)";
            this.intermediate16x1655MinesToolStripMenuItem.Click += new System.EventHandler(this.intermediate16x1655MinesToolStripMenuItem_Click);
            // 
            // advanced22x22110MinesToolStripMenuItem
            // 
            this.advanced22x22110MinesToolStripMenuItem.Name = "advanced22x22110MinesToolStripMenuItem";
            this.advanced22x22110MinesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.advanced22x22110MinesToolStripMenuItem.Text = "Advanced (22x22, 110 mines)";
            this.advanced22x22110MinesToolStripMenuItem.Click += new System.EventHandler(this.advanced22x22110MinesToolStripMenuItem_Click);
            // 
            // grandMaster50x50ToolStripMenuItem
            // 
            this.grandMaster50x50ToolStripMenuItem.Name = "grandMaster50x50ToolStripMenuItem";
            this.grandMaster50x50ToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.grandMaster50x50ToolStripMenuItem.Text = "Grand Master (50x50, 500 mines) ";
            this.grandMaster50x50ToolStripMenuItem.Click += new System.EventHandler(this.grandMaster50x50ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // campaignToolStripMenuItem
            // 
            this.campaignToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.theSensorsToolStripMenuItem,
            this.theRadarToolStripMenuItem,
            this.theEMPToolStripMenuItem,
            this.roadToolStripMenuItem,
            this.heapsToolStripMenuItem,
            this.mazeToolStripMenuItem,
            this.theGreatOutdoorsToolStripMenuItem});
            this.campaignToolStripMenuItem.Name = "campaignToolStripMenuItem";
            this.campaignToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.campaignToolStripMenuItem.Text = "Campaign";
            // 
            // theSensorsToolStripMenuItem
            // 
            this.theSensorsToolStripMenuItem.Name = "theSensorsToolStripMenuItem";
            this.theSensorsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.theSensorsToolStripMenuItem.Text = "1. The Sensors (tutorial)";
            this.theSensorsToolStripMenuItem.Click += new System.EventHandler(this.theSensorsToolStripMenuItem_Click);
            // 
            // theRadarToolStripMenuItem
            // 
            this.theRadarToolStripMenuItem.Name = "theRadarToolStripMenuItem";
            this.theRadarToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.theRadarToolStripMenuItem.Text = "2. The Radar (tutorial)";
            this.theRadarToolStripMenuItem.Click += new System.EventHandler(this.theRadarToolStripMenuItem_Click);
            // 
            // theEMPToolStripMenuItem
            // 
            this.theEMPToolStripMenuItem.Name = "theEMPToolStripMenuItem";
            this.theEMPToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.theEMPToolStripMenuItem.Text = "3. The EMP (tutorial)";
            this.theEMPToolStripMenuItem.Click += new System.EventHandler(this.theEMPToolStripMenuItem_Click);
            // 
            // roadToolStripMenuItem
            // 
            this.roadToolStripMenuItem.Name = "roadToolStripMenuItem";
            this.roadToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.roadToolStripMenuItem.Text = "4. Road";
            this.roadToolStripMenuItem.Click += new System.EventHandler(this.roadToolStripMenuItem_Click);
            // 
            // heapsToolStripMenuItem
            // 
            this.heapsToolStripMenuItem.Name = "heapsToolStripMenuItem";
            this.heapsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.heapsToolStripMenuItem.Text = "5. Heaps";
            this.heapsToolStripMenuItem.Click += new System.EventHandler(this.heapsToolStripMenuItem_Click);
            // 
            // mazeToolStripMenuItem
            // 
            this.mazeToolStripMenuItem.Name = "mazeToolStripMenuItem";
            this.mazeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.mazeToolStripMenuItem.Text = "6. Maze";
            this.mazeToolStripMenuItem.Click += new System.EventHandler(this.mazeToolStripMenuItem_Click);
            // 
            // theGreatOutdoorsToolStripMenuItem
            // 
            this.theGreatOutdoorsToolStripMenuItem.Name = "theGreatOutdoorsToolStripMenuItem";
            this.theGreatOutdoorsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.theGreatOutdoorsToolStripMenuItem.Text = "7. The Great Outdoors";
            this.theGreatOutdoorsToolStripMenuItem.Click += new System.EventHandler(this.theGreatOutdoorsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rulesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // rulesToolStripMenuItem
            // 
            this.rulesToolStripMenuItem.Name = "rulesToolStripMenuItem";
            this.rulesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.rulesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.rulesToolStripMenuItem.Text = "Rules...";
            this.rulesToolStripMenuItem.Click += new System.EventHandler(this.rulesToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblUsingPower);
            this.panel1.Controls.Add(this.bEMP);
            this.panel1.Controls.Add(this.bRadar);
            this.panel1.Controls.Add(this.bSensor);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pbEnergy);
            this.panel1.Controls.Add(this.lblMines);
            this.panel1.Controls.Add(this.lblTime);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 616);
            this.panel1.TabIndex = 2;
            // 
            // lblUsingPower
            // 
            this.lblUsingPower.AutoSize = true;
            this.lblUsingPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsingPower.Location = new System.Drawing.Point(513, 91);
            this.lblUsingPower.Name = "lblUsingPower";
            this.lblUsingPower.Size = new System.Drawing.Size(0, 20);
            this.lblUsingPower.TabIndex = 9;
            // 
            // bEMP
            // 
            this.bEMP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bEMP.Enabled = false;
            this.bEMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEMP.Image = global::AdvancedMineseeker.Properties.Resources.EMP;
            this.bEMP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bEMP.Location = new System.Drawing.Point(509, 296);
            this.bEMP.Name = "bEMP";
            this.bEMP.Size = new System.Drawing.Size(162, 72);
            this.bEMP.TabIndex = 8;
            this.bEMP.Text = "EMP  ";
            this.bEMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bEMP.UseVisualStyleBackColor = true;
            this.bEMP.Click += new System.EventHandler(this.bEMP_Click);
            // 
            // bRadar
            // 
            this.bRadar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRadar.Enabled = false;
            this.bRadar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bRadar.Image = global::AdvancedMineseeker.Properties.Resources.Radar;
            this.bRadar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bRadar.Location = new System.Drawing.Point(509, 218);
            this.bRadar.Name = "bRadar";
            this.bRadar.Size = new System.Drawing.Size(162, 72);
            this.bRadar.TabIndex = 7;
            this.bRadar.Text = "Radar  ";
            this.bRadar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bRadar.UseVisualStyleBackColor = true;
            this.bRadar.Click += new System.EventHandler(this.bRadar_Click);
            // 
            // bSensor
            // 
            this.bSensor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSensor.Enabled = false;
            this.bSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSensor.Image = global::AdvancedMineseeker.Properties.Resources.Sensor;
            this.bSensor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSensor.Location = new System.Drawing.Point(509, 140);
            this.bSensor.Name = "bSensor";
            this.bSensor.Size = new System.Drawing.Size(162, 72);
            this.bSensor.TabIndex = 6;
            this.bSensor.Text = "Sensor  ";
            this.bSensor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bSensor.UseVisualStyleBackColor = true;
            this.bSensor.Click += new System.EventHandler(this.bSensor_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(513, 461);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Energy (advanced only):";
            // 
            // pbEnergy
            // 
            this.pbEnergy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbEnergy.Location = new System.Drawing.Point(509, 480);
            this.pbEnergy.Maximum = 10000;
            this.pbEnergy.Name = "pbEnergy";
            this.pbEnergy.Size = new System.Drawing.Size(158, 23);
            this.pbEnergy.TabIndex = 4;
            // 
            // lblMines
            // 
            this.lblMines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMines.AutoSize = true;
            this.lblMines.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMines.Location = new System.Drawing.Point(509, 37);
            this.lblMines.Name = "lblMines";
            this.lblMines.Size = new System.Drawing.Size(81, 24);
            this.lblMines.TabIndex = 3;
            this.lblMines.Text = "Mines: 0";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(509, 13);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(87, 24);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "Time: 0 s";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.lblInfo);
            this.panel2.Location = new System.Drawing.Point(3, 509);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(668, 100);
            this.panel2.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(668, 100);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Welcome to Advanced Minesweeper!\r\nStart by choosing an option in the menu.\r\n";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 500);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 662);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Advanced Minesweeper";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem quickGameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem basicMineseekerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedMineseekerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem campaignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theSensorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rulesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem beginnerToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem intermediateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advanced22x2299MinesToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblMines;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theRadarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theEMPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem roadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem heapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mazeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theGreatOutdoorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beginner9x910MinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intermediate16x1655MinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advanced22x22110MinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grandMaster50x50ToolStripMenuItem;
        private System.Windows.Forms.Button bSensor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar pbEnergy;
        private System.Windows.Forms.Button bEMP;
        private System.Windows.Forms.Button bRadar;
        private System.Windows.Forms.Label lblUsingPower;
    }
}
