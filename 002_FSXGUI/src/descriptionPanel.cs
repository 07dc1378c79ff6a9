/*
 * Cross-fades a fixed-size block of text whenever its Text changes. updateAnimation starts a timer
 * whose ticks fade the painted string out, swap in the new one and fade it back in, repainting
 * each step; the timer disables itself on the first tick with nothing to change, so each new Text
 * needs another updateAnimation call. Paint draws shownText, not Text, at the opacity held in
 * transparency1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FSX_GUI
{
    public class descriptionPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        public string shownText;
        public int transparency1;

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
            // descriptionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximumSize = new System.Drawing.Size(324, 130);
            this.MinimumSize = new System.Drawing.Size(324, 130);
            this.Name = "descriptionPanel";
            this.Size = new System.Drawing.Size(324, 130);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.descriptionPanel_Paint);
            this.ResumeLayout(false);
        }

        public descriptionPanel()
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

        public void updateAnimation()
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// alpha runs 0 to 100 and is doubled, so full opacity is 200 of 255; the text is
        /// left-aligned and vertically centred in a box 4 pixels shorter than region.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                graphics.DrawString(text, font, textBrush,
                    new Rectangle(region.X, region.Y, region.Width, region.Height - 4), format);
            }
        }

        private void descriptionPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            drawText(shownText, this.Font, Color.FromArgb(0, 49, 90), transparency1,
                new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)), e.Graphics);
        }

        /// <summary>
        /// From 100 with a new Text, ten ticks step down to 0; that same tick swaps shownText and,
        /// now matching, goes straight back up to 10, so nothing is painted at 0. Nine more ticks
        /// reach 100, and the tick after that stops the timer.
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
