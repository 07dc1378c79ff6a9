/*
 * Shows a line of bold status text that fades out, switches to the new Text and fades back in,
 * driven by updateAnimation and a timer that stops itself once shownText matches Text at full
 * opacity. Paint draws shownText in ForeColor at the opacity held in transparency1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FSX_GUI
{
    public class statusBar : UserControl
    {
        private System.ComponentModel.IContainer components;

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
            // statusBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(57)))), ((int)(((byte)(99)))));
            this.Name = "statusBar";
            this.Size = new System.Drawing.Size(300, 30);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.statusBar_Paint);
            this.ResumeLayout(false);
        }

        public string shownText;
        public int transparency1;
        private System.Windows.Forms.Timer timer1;

        public statusBar()
        {
            InitializeComponent();
        }

        public string ButtonText
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Needed after each Text change, since nothing else in the class enables the timer.
        /// </summary>
        public void updateAnimation()
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// alpha is a 0 to 100 scale, doubled to 0 to 200 of 255; text starts at the top-left of a
        /// box 4 pixels shorter than region.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                graphics.DrawString(text, font, textBrush,
                    new Rectangle(region.X, region.Y, region.Width, region.Height - 4), format);
            }
        }

        private void statusBar_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            drawText(shownText, this.Font, this.ForeColor, transparency1,
                new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)), e.Graphics);
        }

        /// <summary>
        /// Each tick moves transparency1 by 10. Going out, only an exact 0 swaps in the new text,
        /// which a start at a multiple of 10 reaches; the swap tick then rises to 10 at once, and
        /// the tick after reaching 100 stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool animationRunning = false;
            if (ButtonText != shownText)
            {
                if (transparency1 > 0)
                {
                    transparency1 -= 10;
                }
                animationRunning = true;
            }

            if (transparency1 == 0)
            {
                shownText = ButtonText;
            }

            if (ButtonText == shownText)
            {
                if (transparency1 < 100)
                {
                    transparency1 += 10;
                    animationRunning = true;
                }
            }
            if (animationRunning)
            {
                Refresh();
            }
            else
            {
                timer1.Enabled = false;
            }
        }
    }
}
