namespace FS_Water_Configurator_3 {

    partial class moreScreen {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(moreScreen));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bigButton2 = new FSX_GUI.bigButton();
            this.languageBox1 = new FSX_GUI.languageBox();
            this.trackBar1 = new FSX_GUI.trackBar();
            this.mediumButton3 = new FSX_GUI.mediumButton();
            this.mediumButton2 = new FSX_GUI.mediumButton();
            this.mediumButton1 = new FSX_GUI.mediumButton();
            this.radioButton2 = new FSX_GUI.radioButton();
            this.radioButton1 = new FSX_GUI.radioButton();
            this.bigButton1 = new FSX_GUI.bigButton();
            this.statusBar1 = new FSX_GUI.statusBar();
            this.titleBar1 = new FSX_GUI.titleBar();
            this.label5 = new System.Windows.Forms.Label();
            this.smallButton1 = new FSX_GUI.smallButton();
            this.smallButton2 = new FSX_GUI.smallButton();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.smallButton3 = new FSX_GUI.smallButton();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.smallButton4 = new FSX_GUI.smallButton();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(45, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Version";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(45, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Shader File";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(213, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "Program Directories";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(57, 90, 90);
            this.label4.Location = new System.Drawing.Point(419, 367);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "Language:";
            // 
            // textBox1
            // 
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(37, 70, 79);
            this.textBox1.Location = new System.Drawing.Point(216, 182);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 21);
            this.textBox1.TabIndex = 15;
            this.textBox1.Text = "C:\\Program Files\\Microsoft Games\\Microsoft Flight Simulator X\\";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // bigButton2
            // 
            this.bigButton2.BackColor = System.Drawing.Color.Transparent;
            this.bigButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bigButton2.BackgroundImage")));
            this.bigButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bigButton2.ButtonText = "Help";
            this.bigButton2.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigButton2.Location = new System.Drawing.Point(388, 435);
            this.bigButton2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 9);
            this.bigButton2.MaximumSize = new System.Drawing.Size(98, 31);
            this.bigButton2.MinimumSize = new System.Drawing.Size(98, 31);
            this.bigButton2.Name = "bigButton2";
            this.bigButton2.Size = new System.Drawing.Size(98, 31);
            this.bigButton2.TabIndex = 14;
            this.bigButton2.Click += new System.EventHandler(this.bigButton2_Click);
            this.bigButton2.MouseEnter += new System.EventHandler(this.bigButton2_MouseEnter);
            // 
            // languageBox1
            // 
            this.languageBox1.ActualText = "";
            this.languageBox1.BackColor = System.Drawing.Color.Transparent;
            this.languageBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("languageBox1.BackgroundImage")));
            this.languageBox1.ButtonText = "English (UK)";
            this.languageBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.languageBox1.ForeColor = System.Drawing.Color.FromArgb(49, 57, 99);
            this.languageBox1.Icon = ((System.Drawing.Bitmap)(resources.GetObject("languageBox1.Icon")));
            this.languageBox1.Location = new System.Drawing.Point(422, 383);
            this.languageBox1.MaximumSize = new System.Drawing.Size(192, 22);
            this.languageBox1.MinimumSize = new System.Drawing.Size(192, 22);
            this.languageBox1.Name = "languageBox1";
            this.languageBox1.Path = "";
            this.languageBox1.Size = new System.Drawing.Size(192, 22);
            this.languageBox1.TabIndex = 12;
            this.languageBox1.LanguageChanged += new System.EventHandler(this.languageBox1_LanguageChanged);
            this.languageBox1.MouseEnter += new System.EventHandler(this.languageBox1_MouseEnter);
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.Color.Transparent;
            this.trackBar1.ButtonText = "Slideshow Cycle Intervals (Seconds):";
            this.trackBar1.Double = false;
            this.trackBar1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            this.trackBar1.Location = new System.Drawing.Point(31, 371);
            this.trackBar1.MaximumSize = new System.Drawing.Size(360, 36);
            this.trackBar1.MinimumSize = new System.Drawing.Size(360, 36);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Percentage = false;
            this.trackBar1.Range = 9;
            this.trackBar1.Size = new System.Drawing.Size(360, 36);
            this.trackBar1.TabIndex = 11;
            this.trackBar1.Value = 4;
            this.trackBar1.MouseEnter += new System.EventHandler(this.trackBar1_MouseEnter);
            // 
            // mediumButton3
            // 
            this.mediumButton3.BackColor = System.Drawing.Color.Transparent;
            this.mediumButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mediumButton3.BackgroundImage")));
            this.mediumButton3.ButtonText = "Restore Default";
            this.mediumButton3.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.4F, System.Drawing.FontStyle.Bold);
            this.mediumButton3.Location = new System.Drawing.Point(57, 286);
            this.mediumButton3.MaximumSize = new System.Drawing.Size(100, 36);
            this.mediumButton3.MinimumSize = new System.Drawing.Size(100, 36);
            this.mediumButton3.Name = "mediumButton3";
            this.mediumButton3.Size = new System.Drawing.Size(100, 36);
            this.mediumButton3.TabIndex = 10;
            this.mediumButton3.Click += new System.EventHandler(this.mediumButton3_Click);
            this.mediumButton3.MouseEnter += new System.EventHandler(this.mediumButton3_MouseEnter);
            // 
            // mediumButton2
            // 
            this.mediumButton2.BackColor = System.Drawing.Color.Transparent;
            this.mediumButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mediumButton2.BackgroundImage")));
            this.mediumButton2.ButtonText = "Restore Back-up";
            this.mediumButton2.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.4F, System.Drawing.FontStyle.Bold);
            this.mediumButton2.Location = new System.Drawing.Point(57, 230);
            this.mediumButton2.MaximumSize = new System.Drawing.Size(100, 36);
            this.mediumButton2.MinimumSize = new System.Drawing.Size(100, 36);
            this.mediumButton2.Name = "mediumButton2";
            this.mediumButton2.Size = new System.Drawing.Size(100, 36);
            this.mediumButton2.TabIndex = 9;
            this.mediumButton2.Click += new System.EventHandler(this.mediumButton2_Click);
            this.mediumButton2.MouseEnter += new System.EventHandler(this.mediumButton2_MouseEnter);
            // 
            // mediumButton1
            // 
            this.mediumButton1.BackColor = System.Drawing.Color.Transparent;
            this.mediumButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mediumButton1.BackgroundImage")));
            this.mediumButton1.ButtonText = "Set FSWC Shader";
            this.mediumButton1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.4F, System.Drawing.FontStyle.Bold);
            this.mediumButton1.Location = new System.Drawing.Point(57, 174);
            this.mediumButton1.MaximumSize = new System.Drawing.Size(100, 36);
            this.mediumButton1.MinimumSize = new System.Drawing.Size(100, 36);
            this.mediumButton1.Name = "mediumButton1";
            this.mediumButton1.Size = new System.Drawing.Size(100, 36);
            this.mediumButton1.TabIndex = 8;
            this.mediumButton1.Click += new System.EventHandler(this.mediumButton1_Click);
            this.mediumButton1.MouseEnter += new System.EventHandler(this.mediumButton1_MouseEnter);
            // 
            // radioButton2
            // 
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButton2.BackgroundImage")));
            this.radioButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radioButton2.ButtonText = "Flight Simulator X - Service Pack 2/Acceleration";
            this.radioButton2.Checked = false;
            this.radioButton2.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            this.radioButton2.ForeColor = System.Drawing.Color.FromArgb(57, 90, 90);
            this.radioButton2.Location = new System.Drawing.Point(48, 106);
            this.radioButton2.MaximumSize = new System.Drawing.Size(512, 19);
            this.radioButton2.MinimumSize = new System.Drawing.Size(512, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(512, 19);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            this.radioButton2.MouseEnter += new System.EventHandler(this.radioButton2_MouseEnter);
            // 
            // radioButton1
            // 
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButton1.BackgroundImage")));
            this.radioButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radioButton1.ButtonText = "Flight Simulator X - RTM/Service Pack 1";
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            this.radioButton1.ForeColor = System.Drawing.Color.FromArgb(57, 90, 99);
            this.radioButton1.Location = new System.Drawing.Point(48, 80);
            this.radioButton1.MaximumSize = new System.Drawing.Size(512, 19);
            this.radioButton1.MinimumSize = new System.Drawing.Size(512, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(512, 19);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            this.radioButton1.MouseEnter += new System.EventHandler(this.radioButton1_MouseEnter);
            // 
            // bigButton1
            // 
            this.bigButton1.BackColor = System.Drawing.Color.Transparent;
            this.bigButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bigButton1.BackgroundImage")));
            this.bigButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bigButton1.ButtonText = "Done";
            this.bigButton1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigButton1.Location = new System.Drawing.Point(499, 435);
            this.bigButton1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 9);
            this.bigButton1.MaximumSize = new System.Drawing.Size(98, 31);
            this.bigButton1.MinimumSize = new System.Drawing.Size(98, 31);
            this.bigButton1.Name = "bigButton1";
            this.bigButton1.Size = new System.Drawing.Size(98, 31);
            this.bigButton1.TabIndex = 5;
            this.bigButton1.Click += new System.EventHandler(this.bigButton1_Click);
            this.bigButton1.MouseEnter += new System.EventHandler(this.bigButton1_MouseEnter);
            // 
            // statusBar1
            // 
            this.statusBar1.BackColor = System.Drawing.Color.Transparent;
            this.statusBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusBar1.ButtonText = "";
            this.statusBar1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.statusBar1.ForeColor = System.Drawing.Color.FromArgb(49, 57, 99);
            this.statusBar1.Location = new System.Drawing.Point(48, 432);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(304, 32);
            this.statusBar1.TabIndex = 4;
            // 
            // titleBar1
            // 
            this.titleBar1.BackColor = System.Drawing.Color.Transparent;
            this.titleBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.titleBar1.ButtonText = "FSWC - More Functions";
            this.titleBar1.Font = new System.Drawing.Font("MS Reference Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleBar1.ForeColor = System.Drawing.Color.FromArgb(0, 17, 49);
            this.titleBar1.Location = new System.Drawing.Point(55, 13);
            this.titleBar1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.titleBar1.Name = "titleBar1";
            this.titleBar1.Size = new System.Drawing.Size(404, 30);
            this.titleBar1.TabIndex = 3;
            this.titleBar1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleBar1_MouseMove);
            this.titleBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleBar1_MouseDown);
            this.titleBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleBar1_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(49, 57, 99);
            this.label5.Location = new System.Drawing.Point(213, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(142, 15);
            this.label5.TabIndex = 16;
            this.label5.Text = "Flight Simulator X Path:";
            // 
            // smallButton1
            // 
            this.smallButton1.BackColor = System.Drawing.Color.Transparent;
            this.smallButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smallButton1.BackgroundImage")));
            this.smallButton1.ButtonText = "Browse";
            this.smallButton1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.smallButton1.Location = new System.Drawing.Point(523, 182);
            this.smallButton1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.smallButton1.MaximumSize = new System.Drawing.Size(75, 22);
            this.smallButton1.MinimumSize = new System.Drawing.Size(75, 22);
            this.smallButton1.Name = "smallButton1";
            this.smallButton1.Size = new System.Drawing.Size(75, 22);
            this.smallButton1.TabIndex = 17;
            this.smallButton1.Click += new System.EventHandler(this.smallButton1_Click);
            this.smallButton1.MouseEnter += new System.EventHandler(this.smallButton1_MouseEnter);
            // 
            // smallButton2
            // 
            this.smallButton2.BackColor = System.Drawing.Color.Transparent;
            this.smallButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smallButton2.BackgroundImage")));
            this.smallButton2.ButtonText = "Browse";
            this.smallButton2.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.smallButton2.Location = new System.Drawing.Point(523, 225);
            this.smallButton2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.smallButton2.MaximumSize = new System.Drawing.Size(75, 22);
            this.smallButton2.MinimumSize = new System.Drawing.Size(75, 22);
            this.smallButton2.Name = "smallButton2";
            this.smallButton2.Size = new System.Drawing.Size(75, 22);
            this.smallButton2.TabIndex = 20;
            this.smallButton2.Click += new System.EventHandler(this.smallButton2_Click);
            this.smallButton2.MouseEnter += new System.EventHandler(this.smallButton2_MouseEnter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(49, 57, 99);
            this.label6.Location = new System.Drawing.Point(213, 207);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(170, 15);
            this.label6.TabIndex = 19;
            this.label6.Text = "Flight Simulator X CFG Path:";
            // 
            // textBox2
            // 
            this.textBox2.ForeColor = System.Drawing.Color.FromArgb(37, 70, 79);
            this.textBox2.Location = new System.Drawing.Point(216, 225);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(300, 21);
            this.textBox2.TabIndex = 18;
            this.textBox2.Text = "C:\\Documents and Settings\\Administrator\\Application Data\\Microsoft\\FSX\\";
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.Leave += new System.EventHandler(this.textBox2_Leave);
            // 
            // smallButton3
            // 
            this.smallButton3.BackColor = System.Drawing.Color.Transparent;
            this.smallButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smallButton3.BackgroundImage")));
            this.smallButton3.ButtonText = "Browse";
            this.smallButton3.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.smallButton3.Location = new System.Drawing.Point(523, 269);
            this.smallButton3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.smallButton3.MaximumSize = new System.Drawing.Size(75, 22);
            this.smallButton3.MinimumSize = new System.Drawing.Size(75, 22);
            this.smallButton3.Name = "smallButton3";
            this.smallButton3.Size = new System.Drawing.Size(75, 22);
            this.smallButton3.TabIndex = 23;
            this.smallButton3.Click += new System.EventHandler(this.smallButton3_Click);
            this.smallButton3.MouseEnter += new System.EventHandler(this.smallButton3_MouseEnter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(49, 57, 99);
            this.label7.Location = new System.Drawing.Point(213, 251);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(187, 15);
            this.label7.TabIndex = 22;
            this.label7.Text = "Flight Simulator X Shader Path:";
            // 
            // textBox3
            // 
            this.textBox3.ForeColor = System.Drawing.Color.FromArgb(37, 70, 79);
            this.textBox3.Location = new System.Drawing.Point(216, 269);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(300, 21);
            this.textBox3.TabIndex = 21;
            this.textBox3.Text = "C:\\Program Files\\Microsoft Games\\Microsoft Flight Simulator X\\ShadersHLSL\\";
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.textBox3.Leave += new System.EventHandler(this.textBox3_Leave);
            // 
            // smallButton4
            // 
            this.smallButton4.BackColor = System.Drawing.Color.Transparent;
            this.smallButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smallButton4.BackgroundImage")));
            this.smallButton4.ButtonText = "Browse";
            this.smallButton4.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.smallButton4.Location = new System.Drawing.Point(523, 312);
            this.smallButton4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.smallButton4.MaximumSize = new System.Drawing.Size(75, 22);
            this.smallButton4.MinimumSize = new System.Drawing.Size(75, 22);
            this.smallButton4.Name = "smallButton4";
            this.smallButton4.Size = new System.Drawing.Size(75, 22);
            this.smallButton4.TabIndex = 26;
            this.smallButton4.Click += new System.EventHandler(this.smallButton4_Click);
            this.smallButton4.MouseEnter += new System.EventHandler(this.smallButton4_MouseEnter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(247, 255, 247);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(49, 57, 99);
            this.label8.Location = new System.Drawing.Point(213, 294);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(227, 15);
            this.label8.TabIndex = 25;
            this.label8.Text = "Flight Simulator X Shader Cache Path:";
            // 
            // textBox4
            // 
            this.textBox4.ForeColor = System.Drawing.Color.FromArgb(37, 70, 79);
            this.textBox4.Location = new System.Drawing.Point(216, 312);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(300, 21);
            this.textBox4.TabIndex = 24;
            this.textBox4.Text = "C:\\Documents and Settings\\Administrator\\Local Data\\Application Data\\Microsoft\\FSX\\Shaders\\";
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBox4.Leave += new System.EventHandler(this.textBox4_Leave);
            // 
            // moreScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 53, 138);
            this.BackgroundImage = global::FS_Water_Configurator_3.Properties.Resources.moreScreen_background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.smallButton4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.smallButton3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.smallButton2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.smallButton1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.bigButton2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.languageBox1);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.mediumButton3);
            this.Controls.Add(this.mediumButton2);
            this.Controls.Add(this.mediumButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.bigButton1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.titleBar1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "moreScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FSWC - More Functions";
            this.TransparencyKey = System.Drawing.Color.FromArgb(0, 53, 138);
            this.Load += new System.EventHandler(this.moreScreen_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.moreScreen_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.moreScreen_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.moreScreen_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.moreScreen_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private FSX_GUI.titleBar titleBar1;
        private FSX_GUI.statusBar statusBar1;
        private FSX_GUI.bigButton bigButton1;
        private FSX_GUI.radioButton radioButton1;
        private FSX_GUI.radioButton radioButton2;
        private FSX_GUI.mediumButton mediumButton1;
        private FSX_GUI.mediumButton mediumButton2;
        private FSX_GUI.mediumButton mediumButton3;
        private FSX_GUI.trackBar trackBar1;
        private FSX_GUI.languageBox languageBox1;
        private System.Windows.Forms.Label label4;
        private FSX_GUI.bigButton bigButton2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label5;
        private FSX_GUI.smallButton smallButton1;
        private FSX_GUI.smallButton smallButton2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox2;
        private FSX_GUI.smallButton smallButton3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox3;
        private FSX_GUI.smallButton smallButton4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }

}
