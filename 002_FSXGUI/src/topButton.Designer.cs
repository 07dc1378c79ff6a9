namespace FSX_GUI
{
    partial class topButton
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            // topButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.topButton_normal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.MaximumSize = new System.Drawing.Size(112, 22);
            this.MinimumSize = new System.Drawing.Size(112, 22);
            this.Name = "topButton";
            this.Size = new System.Drawing.Size(112, 22);
            this.MouseLeave += new System.EventHandler(this.topButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.topButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.topButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.topButton_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;



    }
}
