/*
 * Draws a fixed 98-by-31 button with a centred caption that cross-fades between normal, hover and
 * pressed pictures and caption colours as the mouse moves over and presses it. The mouse handlers
 * and reset only set the target in state and start timer1. timer1_Tick steps transparency1 and
 * transparency2 toward that target and repaints, stopping the timer once neither moves.
 * bigButton_Paint stacks image and caption layers through drawImage and drawText, using those two
 * values as opacity percentages.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace FSX_GUI
{
    public partial class bigButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Properties.Resources.bigButton_normal;
        static readonly Bitmap hoverImage = Properties.Resources.bigButton_hover;
        static readonly Bitmap depressedImage = Properties.Resources.bigButton_depressed;

        /// <summary>
        /// Target look the timer fades toward: 0 rest, 1 hover, 2 pressed; any other value makes
        /// timer1_Tick change nothing and stop.
        /// </summary>
        public int state = 0;
        /// <summary>
        /// Opacity in percent of the hover layer (transparency1) and pressed layer (transparency2),
        /// moved by the timer in steps of 10 between 0 and 100.
        /// </summary>
        public int transparency1 = 0;
        public int transparency2 = 0;

        public bigButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caption painted by bigButton_Paint; it reads and writes the control's Text.
        /// </summary>
        public string ButtonText {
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
        /// Fades the button back to its resting look just as MouseLeave does, for callers that need
        /// this without a mouse event.
        /// </summary>
        public void reset()
        {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Draws the control-sized area of image starting at position, filling the control, with
        /// alpha scaled by transparency/100: 100 leaves it opaque, 0 makes it invisible.
        /// </summary>
        public void drawImage(Bitmap image, Point position, float transparency, Graphics graphics)
        {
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
        /// Draws text centred in region with the brush alpha set to twice alpha: 100 gives 200 of
        /// 255, 50 gives 100, 0 is invisible. Color.FromArgb throws above 255, so alpha must stay
        /// between 0 and 127.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                Rectangle squeezed = new Rectangle(region.X, region.Y, region.Width, region.Height - 4);
                using (Brush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
                    graphics.DrawString(text, font, textBrush, squeezed, format);
            }
        }




        private void bigButton_MouseEnter(object sender, EventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void bigButton_MouseDown(object sender, MouseEventArgs e)
        {
            state = 2;
            timer1.Enabled = true;
        }

        private void bigButton_MouseUp(object sender, MouseEventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void bigButton_MouseLeave(object sender, EventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        private void bigButton_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The normal layer uses transparency1 like hover, so at rest it is invisible and the
            // background image from InitializeComponent shows, while the grey caption is always
            // drawn at alpha 200. Each image comes before its caption, so later images partly
            // cover earlier captions, leaving black text on hover and blue-grey text when pressed.
            drawImage(normalImage, new Point(0, 0), transparency1, e.Graphics);
            drawText(ButtonText, this.Font, Color.FromArgb(90, 99, 107), 100, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            drawImage(hoverImage, new Point(0, 0), transparency1, e.Graphics);
            drawText(ButtonText, this.Font, Color.Black, transparency1, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            drawImage(depressedImage, new Point(0, 0), transparency2, e.Graphics);
            drawText(ButtonText, this.Font, Color.FromArgb(66, 74, 107), transparency2, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
        }

        /// <summary>
        /// Falling values drop 10 per tick, rising ones climb up to 20. From rest, hover reaches
        /// 100 in five ticks (20, 40, 60, 80, 100) and takes ten to fade back.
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
                        // From 90 the first step already gives 100, so the second is skipped and
                        // the value never passes 100.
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

            // Refresh repaints at once; a tick with no movement means the target is reached, so
            // the timer stops until reset or a mouse event restarts it.
            if (somethingChanged) this.Refresh();
            else
            {
                timer1.Enabled = false;
            }
        }
    }
}
