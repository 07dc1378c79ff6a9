namespace FSX_GUI
{
    partial class closeButton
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
            // closeButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.closeButton_normal;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(31, 24);
            this.MinimumSize = new System.Drawing.Size(31, 24);
            this.Name = "closeButton";
            this.Size = new System.Drawing.Size(31, 24);
            this.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.closeButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.closeButton_MouseEnter);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
    }
}
