/*
 * A 146 by 22 button that paints its own text and cross-fades between normal, hover and pressed
 * looks. Mouse handlers and reset only set state and start the timer. Each tick moves the hover
 * and pressed opacities one step toward the targets of that state, repaints, and stops the timer
 * when nothing moved. Paint always draws the disabled picture and text. If the button is enabled,
 * it then lays the normal, hover and pressed pictures, each with its own text colour, at their
 * opacities.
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
    public class longButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap disabledImage = Resources.longButton_disabled;
        static readonly Bitmap normalImage = Resources.longButton_normal;
        static readonly Bitmap hoverImage = Resources.longButton_hover;
        static readonly Bitmap depressedImage = Resources.longButton_depressed;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// state is 0 at rest, 1 when hovered and 2 when pressed. transparency1 and transparency2
        /// are the hover and pressed opacities in percent.
        /// </summary>
        public int state, transparency1, transparency2;

        /// <summary>
        /// Disposing the components container frees the timer created in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes keep the control at 146 by 22. The 1 ms timer interval
        /// lets fade steps come as fast as the timer allows.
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
            // longButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.longButton_disabled;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(146, 22);
            this.MinimumSize = new System.Drawing.Size(146, 22);
            this.Name = "longButton";
            this.Size = new System.Drawing.Size(146, 22);
            this.MouseLeave += new System.EventHandler(this.longButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.longButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.longButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.longButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.longButton_MouseEnter);
            this.ResumeLayout(false);
        }

        public longButton()
        {
            InitializeComponent();
        }

        public string ButtonText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Puts the button back in its resting state from outside. On the following ticks both
        /// layers fall by 10 until they reach 0.
        /// </summary>
        public void reset()
        {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Draws the control-sized area of image from position onto the whole control, one pixel to
        /// one pixel, with alpha scaled by transparency / 100. At 50 the image is drawn half as
        /// opaque.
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
        /// Text is centred both ways in the region less 4 pixels at the bottom. On the 22-pixel
        /// button it is centred on row 9 rather than 11. The brush alpha is twice the given one, so
        /// 100 gives 200.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat strFormat = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
            {
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;
                graphics.DrawString(text, font, textBrush, new Rectangle(region.X, region.Y, region.Width, region.Height-4), strFormat);
            }
        }

        private void longButton_MouseEnter(object sender, EventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void longButton_MouseDown(object sender, MouseEventArgs e)
        {
            state = 2;
            timer1.Enabled = true;
        }

        private void longButton_MouseUp(object sender, MouseEventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void longButton_MouseLeave(object sender, EventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Each picture is followed by text in its own colour at the same opacity, so the text
        /// changes colour along with the picture beneath it. When the button is disabled, only the
        /// bottom pair is drawn.
        /// </summary>
        private void longButton_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            drawImage(disabledImage, new Point(0, 0), 100, e.Graphics);
            drawText(ButtonText, Font, Color.FromArgb(153, 158, 187), 100, new Rectangle(new Point(0, 0), Size), e.Graphics);

            if (this.Enabled == true)
            {
                drawImage(normalImage, new Point(0, 0), 100, e.Graphics);
                drawText(ButtonText, Font, Color.FromArgb(90, 99, 107), 100, new Rectangle(new Point(0, 0), Size), e.Graphics);
                drawImage(hoverImage, new Point(0, 0), transparency1, e.Graphics);
                drawText(ButtonText, Font, Color.FromArgb(0, 0, 0), transparency1, new Rectangle(new Point(0, 0), Size), e.Graphics);
                drawImage(depressedImage, new Point(0, 0), transparency2, e.Graphics);
                drawText(ButtonText, Font, Color.FromArgb(66, 74, 107), transparency2, new Rectangle(new Point(0, 0), Size), e.Graphics);
            }
        }

        /// <summary>
        /// A rise is made of two guarded steps of 10, so a value stops at 100: from 0, hover
        /// reaches 100 in 5 ticks, and 90 becomes 100, not 110. A fall is 10 per tick, so fading
        /// out takes twice as many ticks.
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

                    if (transparency2 > 0)
                    {
                        transparency2 -= 10;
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

                    if (transparency2 > 0)
                    {
                        transparency2 -= 10;
                        animationRunning = true;
                    }

                    break;

                case 2:

                    if (transparency1 < 100)
                    {
                        transparency1 += 10;
                        if (transparency1 < 100)
                        {
                            transparency1 += 10;
                        }
                        animationRunning = true;
                    }

                    if (transparency2 < 100)
                    {
                        transparency2 += 10;
                        if (transparency2 < 100)
                        {
                            transparency2 += 10;
                        }
                        animationRunning = true;
                    }

                    break;
            }

            // Refresh repaints at once. With nothing moved, the timer is switched off until a
            // handler or reset starts it again.
            if (animationRunning == true)
            {
                this.Refresh();
            }
            else
            {
                timer1.Enabled = false;
            }
        }
    }
}
