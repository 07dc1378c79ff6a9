namespace FSX_GUI
{
    partial class trackBar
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
            // trackBar
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            this.MaximumSize = new System.Drawing.Size(360, 36);
            this.MinimumSize = new System.Drawing.Size(360, 36);
            this.Name = "trackBar";
            this.Size = new System.Drawing.Size(360, 36);
            this.Load += new System.EventHandler(this.trackBar_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.trackBar_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
    }
}
