/*
 * Draws a fixed 30-by-30 backward button that cross-fades between three pictures as the mouse
 * enters, presses, releases and leaves it. Each mouse handler only records a target look in state
 * and starts timer1. timer1_Tick then moves transparency1 (hover layer) and transparency2 (pressed
 * layer) one step toward that target per tick and repaints. Once neither value moves, it stops
 * itself. backwardButton_Paint stacks the layers through drawImage, using the two values as
 * opacity percentages.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace FSX_GUI
{
    public partial class backwardButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Properties.Resources.backwardButton_normal;
        static readonly Bitmap hoverImage = Properties.Resources.backwardButton_hover;
        static readonly Bitmap depressedImage = Properties.Resources.backwardButton_depressed;

        /// <summary>
        /// Target look the timer fades toward: 0 rest, 1 hover, 2 pressed; any other value makes
        /// timer1_Tick change nothing and stop the timer.
        /// </summary>
        public int state = 0;
        /// <summary>
        /// Opacity in percent of the hover layer (transparency1) and the pressed layer
        /// (transparency2); the timer moves them in steps of 10 between 0 and 100, so they stay
        /// multiples of 10 in that range while only the timer changes them.
        /// </summary>
        public int transparency1 = 0;
        public int transparency2 = 0;



        public backwardButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the area of image that starts at position and is the control's size, filling the
        /// control, with each pixel's alpha scaled by transparency/100: 100 leaves the picture as
        /// it is, 50 halves its opacity, 0 makes it invisible.
        /// </summary>
        public void drawImage(Bitmap image, Point position, float transparency, Graphics graphics)
        {
            // Identity colour matrix except the alpha entry, so red, green and blue pass through
            // unchanged.
            float[][] ptsArray ={ 
                new float[] {1, 0, 0, 0, 0},
                new float[] {0, 1, 0, 0, 0},
                new float[] {0, 0, 1, 0, 0},
                new float[] {0, 0, 0, transparency/ 100.0f, 0},
                new float[] {0, 0, 0, 0, 1} }; 
            ColorMatrix colorMatrix = new ColorMatrix(ptsArray);
            using (ImageAttributes imageAttrs = new ImageAttributes())
            {
                imageAttrs.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(image, new Rectangle(0, 0, this.Size.Width, this.Size.Height), position.X, position.Y, this.Size.Width, this.Size.Height, GraphicsUnit.Pixel, imageAttrs);
            }
        }




        /// <summary>
        /// Entering, pressing, releasing and leaving only set the target and wake the timer; the
        /// fade itself happens in timer1_Tick.
        /// </summary>
        private void backwardButton_MouseEnter(object sender, EventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void backwardButton_MouseDown(object sender, MouseEventArgs e)
        {
            state = 2;
            timer1.Enabled = true;
        }

        private void backwardButton_MouseUp(object sender, MouseEventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void backwardButton_MouseLeave(object sender, EventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        private void backwardButton_Paint(object sender, PaintEventArgs e)
        {
            // When the control is disabled nothing is drawn here, so only the background image set
            // in InitializeComponent shows.
            if (this.Enabled)
            {
                // The normal picture lies fully opaque underneath; hover and then pressed blend
                // over it at their current opacity, so pressed covers hover.
                drawImage(normalImage, new Point(0, 0), 100, e.Graphics);
                drawImage(hoverImage, new Point(0, 0), transparency1, e.Graphics);
                drawImage(depressedImage, new Point(0, 0), transparency2, e.Graphics);
            }
        }

        /// <summary>
        /// Falling values drop 10 per tick, while rising values climb 10 and then 10 more if still
        /// below 100. Fading in therefore takes half the ticks of fading out: from 0, hover reaches
        /// 100 in five ticks (20, 40, 60, 80, 100) but needs ten to fall back.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool somethingChanged = false;
            switch (state)
            {
                case 0:
                    if (transparency1 > 0)
                    {
                        transparency1 -= 10;
                        somethingChanged = true;
                    }
                    if (transparency2 > 0)
                    {
                        transparency2 -= 10;
                        somethingChanged = true;
                    }
                    break;
                case 1:
                    if (transparency1 < 100)
                    {
                        transparency1 += 10;
                        // The check stops the value passing 100: from 90 the first step gives 100
                        // and the second is skipped.
                        if (transparency1 < 100) transparency1 += 10;
                        somethingChanged = true;
                    }
                    if (transparency2 > 0)
                    {
                        transparency2 -= 10;
                        somethingChanged = true;
                    }
                    break;
                case 2:
                    if (transparency1 < 100)
                    {
                        transparency1 += 10;
                        if (transparency1 < 100) transparency1 += 10;
                        somethingChanged = true;
                    }
                    if (transparency2 < 100)
                    {
                        transparency2 += 10;
                        if (transparency2 < 100) transparency2 += 10;
                        somethingChanged = true;
                    }
                    break;
            }

            // Refresh repaints at once; when nothing moved, the target is reached and the timer
            // stays off until the next mouse event starts it.
            if (somethingChanged) this.Refresh();
            else
            {
                timer1.Enabled = false;
            }
        }
    }
}
