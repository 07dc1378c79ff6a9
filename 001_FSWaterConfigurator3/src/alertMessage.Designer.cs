namespace FS_Water_Configurator_3 {

    partial class alertMessage {

        private void InitializeComponent() {
            this.titleBar1 = new FSX_GUI.titleBar();
            this.descriptionPanel1 = new FSX_GUI.descriptionPanel();
            this.bigButton1 = new FSX_GUI.bigButton();
            this.SuspendLayout();
            // 
            // titleBar1
            // 
            this.titleBar1.ButtonText = "Alert";
            this.titleBar1.Font = new System.Drawing.Font("MS Reference Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.titleBar1.ForeColor = System.Drawing.Color.FromArgb(0, 17, 49);
            this.titleBar1.Location = new System.Drawing.Point(18, 12);
            this.titleBar1.Name = "titleBar1";
            this.titleBar1.Size = new System.Drawing.Size(324, 30);
            this.titleBar1.TabIndex = 0;
            // 
            // descriptionPanel1
            // 
            this.descriptionPanel1.Location = new System.Drawing.Point(18, 44);
            this.descriptionPanel1.Name = "descriptionPanel1";
            this.descriptionPanel1.TabIndex = 1;
            // 
            // bigButton1
            // 
            this.bigButton1.ButtonText = "OK";
            this.bigButton1.Location = new System.Drawing.Point(244, 180);
            this.bigButton1.Name = "bigButton1";
            this.bigButton1.TabIndex = 2;
            this.bigButton1.Click += new System.EventHandler(this.bigButton1_Click);
            // 
            // alertMessage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(221, 229, 246);
            this.ClientSize = new System.Drawing.Size(360, 224);
            this.ControlBox = false;
            this.Controls.Add(this.titleBar1);
            this.Controls.Add(this.descriptionPanel1);
            this.Controls.Add(this.bigButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "alertMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alert";
            this.Load += new System.EventHandler(this.alertMessage_Load);
            this.ResumeLayout(false);
        }

        protected FSX_GUI.titleBar titleBar1;
        protected FSX_GUI.descriptionPanel descriptionPanel1;
        protected FSX_GUI.bigButton bigButton1;
    }

}
