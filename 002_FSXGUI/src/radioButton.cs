/*
 * A 512 by 19 radio-style row with its text at the left, fading a hover highlight and a check
 * mark. Mouse enter and leave set state, a click sets the checked flag, and each starts the timer.
 * Each tick steps the hover opacity toward state and the check opacity toward _Checked, repaints,
 * and stops the timer once both have settled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using FSX_GUI.Properties;

namespace FSX_GUI
{
    public class radioButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Resources.radioButton_normal;
        static readonly Bitmap depressedImage = Resources.radioButton_depressed;
        static readonly Bitmap checkedImage = Resources.radioButton_checked;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// _Checked is what the check mark fades toward. Writing it or Checked from outside needs
        /// updateAnimation to start the fade.
        /// </summary>
        public bool _Checked;

        /// <summary>
        /// state is 1 while the mouse is over the control and 0 otherwise. transparency1 is the
        /// hover opacity and transparency2 the check mark opacity, both in percent.
        /// </summary>
        public int state, transparency1, transparency2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer lives in the components container that Dispose frees. Equal minimum and
        /// maximum sizes fix the row at 512 by 19.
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
            // radioButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.radioButton_normal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F);
            this.ForeColor = System.Drawing.Color.FromArgb(57, 90, 99);
            this.MaximumSize = new System.Drawing.Size(512, 19);
            this.MinimumSize = new System.Drawing.Size(512, 19);
            this.Name = "radioButton";
            this.Size = new System.Drawing.Size(512, 19);
            this.MouseLeave += new System.EventHandler(this.radioButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.radioButton_Paint);
            this.Click += new System.EventHandler(this.radioButton_Click);
            this.MouseEnter += new System.EventHandler(this.radioButton_MouseEnter);
            this.ResumeLayout(false);
        }

        public radioButton()
        {
            InitializeComponent();
        }

        public string ButtonText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public bool Checked
        {
            get { return _Checked; }
            set { _Checked = value; }
        }

        public void updateAnimation()
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Draws the control-sized area of image from position over the whole control with alpha
        /// scaled by transparency / 100. At 0 nothing shows.
        /// </summary>
        public void drawImage(Bitmap image, Point position, float transparency, Graphics graphics)
        {
            float[][] ptsArray ={
                                    new float[] {1, 0, 0, 0, 0},
                                    new float[] {0, 1, 0, 0, 0},
                                    new float[] {0, 0, 1, 0, 0},
                                    new float[] {0, 0, 0, transparency / 100, 0},
                                    new float[] {0, 0, 0, 0, 1}
                               };
            ColorMatrix colorMatrix = new ColorMatrix(ptsArray);
            using (ImageAttributes imageAttributes = new ImageAttributes())
            {
                imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(image, new Rectangle(0, 0, this.Size.Width, this.Size.Height),
                                  position.X, position.Y, this.Size.Width, this.Size.Height, GraphicsUnit.Pixel,
                                  imageAttributes);
            }
        }

        /// <summary>
        /// Text is left-aligned and centred vertically in the region less 4 pixels. With the region
        /// at (22, 1) and the control 19 high, it is centred 8.5 pixels from the top. Alpha 100
        /// gives a brush alpha of 200.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat strFormat = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
            {
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                graphics.DrawString(text,font,textBrush, new Rectangle(region.X,region.Y,region.Width,region.Height-4), strFormat);
            }
        }

        private void radioButton_MouseEnter(object sender, EventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void radioButton_MouseLeave(object sender, EventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// The normal picture is drawn at the hover opacity, so at rest only the background image
        /// shows. The depressed picture is laid over the text at the same opacity, and the check
        /// mark goes on top.
        /// </summary>
        private void radioButton_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            drawImage(normalImage, new Point(0, 0), transparency1, e.Graphics);
            drawText(ButtonText, Font, Color.FromArgb(57, 90, 99), 100, new Rectangle(new Point(22, 1), Size), e.Graphics);
            drawImage(depressedImage, new Point(0, 0), transparency1, e.Graphics);
            drawImage(checkedImage, new Point(0, 0), transparency2, e.Graphics);
        }

        /// <summary>
        /// Hover and check rise by 20 per tick, capped at 100 by the second guard, and fall by 10.
        /// The check follows _Checked whatever state is.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool animationRunning = false;

            switch (state)
            {
                case 0:

                    if (transparency1 > 0)
                    {
                        transparency1 -= 10;
                        animationRunning = true;
                    }

                    break;

                case 1:

                    if (transparency1 < 100)
                    {
                        transparency1 += 10;
                        if (transparency1 < 100)
                        {
                            transparency1 += 10;
                        }
                        animationRunning = true;
                    }

                    break;
            }

            if (_Checked == false)
            {
                if (transparency2 > 0)
                {
                    transparency2 -= 10;
                    animationRunning = true;
                }
            }
            else
            {
                if (transparency2 < 100)
                {
                    transparency2 += 10;
                    if (transparency2 < 100)
                    {
                        transparency2 += 10;
                    }
                    animationRunning = true;
                }
            }

            if (animationRunning == true)
            {
                this.Refresh();
            }
            else
            {
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// A click only ever checks. Clearing the mark needs _Checked or Checked set to false and
        /// updateAnimation called.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            _Checked = true;
            timer1.Enabled = true;
        }
    }
}
