namespace FSX_GUI
{
    partial class mediumButton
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // mediumButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.mediumButton_disabled;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.4F, System.Drawing.FontStyle.Bold);
            this.MaximumSize = new System.Drawing.Size(100, 36);
            this.MinimumSize = new System.Drawing.Size(100, 36);
            this.Name = "mediumButton";
            this.Size = new System.Drawing.Size(100, 36);
            this.MouseLeave += new System.EventHandler(this.mediumButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.mediumButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mediumButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mediumButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.mediumButton_MouseEnter);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
    }
}
