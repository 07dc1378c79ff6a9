/*
 * A 30 by 30 button that cross-fades between a normal, a hover and a pressed picture as the mouse
 * enters, presses, releases and leaves. The mouse handlers only set state and start the timer.
 * Each timer tick moves the two opacities one step toward the targets for that state and repaints,
 * and the timer switches itself off once nothing moved. When the control is disabled, Paint draws
 * nothing, so only the background image, the disabled picture, shows.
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
    public class forwardButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Resources.forwardButton_normal;
        static readonly Bitmap hoverImage = Resources.forwardButton_hover;
        static readonly Bitmap depressedImage = Resources.forwardButton_depressed;

        /// <summary>
        /// state is 0 when the mouse is outside, 1 when it hovers and 2 when it presses.
        /// transparency1 and transparency2 are the hover and pressed layer opacities in percent.
        /// They stay multiples of 10 between 0 and 100 while only the tick changes them.
        /// </summary>
        public int state, transparency1, transparency2;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;

        public forwardButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the control-sized area of image that starts at position over the whole control,
        /// one pixel to one pixel, with alpha multiplied by transparency / 100. At 100 the image is
        /// drawn as it is, at 40 it is drawn at 40 percent and at 0 it is invisible.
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

        private void forwardButton_MouseEnter(object sender, EventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void forwardButton_MouseDown(object sender, MouseEventArgs e)
        {
            state = 2;
            timer1.Enabled = true;
        }

        private void forwardButton_MouseUp(object sender, MouseEventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void forwardButton_MouseLeave(object sender, EventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Layers go bottom to top: the normal picture fully opaque, the hover picture over it and
        /// the pressed picture over both.
        /// </summary>
        private void forwardButton_Paint(object sender, PaintEventArgs e)
        {
            if (this.Enabled)
            {
                drawImage(normalImage, new Point(0, 0), 100, e.Graphics);
                drawImage(hoverImage, new Point(0, 0), transparency1, e.Graphics);
                drawImage(depressedImage, new Point(0, 0), transparency2, e.Graphics);
            }
        }

        /// <summary>
        /// State 0 lowers both layers by 10. State 1 raises hover by 20 and lowers pressed by 10.
        /// State 2 raises both by 20. A rise is made of two guarded steps of 10, so it stops at
        /// 100: from 0 hover reaches 100 in 5 ticks, and 90 becomes 100, not 110.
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

            // Refresh repaints at once, so each step is seen before the next tick.
            if (animationRunning == true)
            {
                this.Refresh();
            }
            else
            {
                timer1.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created in the components container, so Dispose frees it. Its 1 ms interval
        /// makes the steps come as fast as the timer allows. Equal minimum and maximum sizes keep
        /// the control at 30 by 30.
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
            // forwardButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.forwardButton_disabled;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(30, 30);
            this.MinimumSize = new System.Drawing.Size(30, 30);
            this.Name = "forwardButton";
            this.Size = new System.Drawing.Size(30, 30);
            this.MouseLeave += new System.EventHandler(this.forwardButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.forwardButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.forwardButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.forwardButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.forwardButton_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
