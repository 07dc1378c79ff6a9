namespace FSX_GUI
{
    using System.Diagnostics.CodeAnalysis;
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1633:FileMustHaveHeader", Justification = "Reviewed. Suppression is OK here.")]
    partial class internetButton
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            // internetButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.internetButton_normal;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(33, 31);
            this.MinimumSize = new System.Drawing.Size(33, 31);
            this.Name = "internetButton";
            this.Size = new System.Drawing.Size(33, 31);
            this.MouseLeave += new System.EventHandler(this.internetButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.internetButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.internetButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.internetButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.internetButton_MouseEnter);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
    }
}
