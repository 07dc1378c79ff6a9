/*
 * Draws a fixed 100×36 button with a centred caption and cross-fades between its normal, hover and
 * pressed looks. Mouse handlers and reset only set state and start timer1. The tick walks
 * transparency1 and transparency2 toward the state's targets and repaints until both settle. Paint
 * layers each picture with a caption in its own colour, so every text layer fades together with
 * its picture. While the control is disabled, only the designer background and a pale caption are
 * drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace FSX_GUI
{
    public partial class mediumButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Properties.Resources.mediumButton_normal;
        static readonly Bitmap hoverImage = Properties.Resources.mediumButton_hover;
        static readonly Bitmap depressedImage = Properties.Resources.mediumButton_depressed;

        /// <summary>
        /// 0 away, 1 hovered, 2 pressed; read only by timer1_Tick.
        /// </summary>
        public int state;
        /// <summary>
        /// Percent opacity of the hover layer; transparency2 is the pressed layer. Starting from 0,
        /// the tick keeps both at multiples of 10 between 0 and 100.
        /// </summary>
        public int transparency1;
        public int transparency2;
        public mediumButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores straight into Text, so the caption is whatever Text holds.
        /// </summary>
        public string ButtonText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        
        /// <summary>
        /// Fades both overlays back out without any mouse event, as MouseLeave would.
        /// </summary>
        public void reset()
        {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Multiplies only the alpha channel by transparency/100, e.g. 40 draws the picture at 40%
        /// opacity. position offsets the source within the picture.
        /// </summary>
        public void drawImage(Bitmap image, Point position, float transparency, Graphics graphics)
        {
            float[][] newColorMatrix = {
                new float[] {1, 0, 0, 0, 0},
                new float[] {0, 1, 0, 0, 0},
                new float[] {0, 0, 1, 0, 0},
                new float[] {0, 0, 0, transparency / 100f, 0},
                new float[] {0, 0, 0, 0, 1}};
            ColorMatrix matrixEffect = new ColorMatrix(newColorMatrix);
            using (ImageAttributes imageAttributes = new ImageAttributes())
            {
                imageAttributes.SetColorMatrix(matrixEffect, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(image, new Rectangle(0, 0, this.Size.Width, this.Size.Height), position.X, position.Y, this.Size.Width, this.Size.Height, GraphicsUnit.Pixel, imageAttributes);
            }
        }
        /// <summary>
        /// Brush alpha is 2 * alpha, so 100 gives 200 and 50 gives 100. Color.FromArgb accepts only
        /// 0–255, so alpha must stay within 0–127.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat stringFormat = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
            {
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                // Keeps the text 4 px from each side and 4 px above the bottom, centred in what is
                // left.
                graphics.DrawString(text, font, textBrush, new Rectangle(region.X + 4, region.Y, region.Width - 8, region.Height - 4), stringFormat);
            }
        }

        private void mediumButton_MouseEnter(object sender, EventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void mediumButton_MouseDown(object sender, MouseEventArgs e)
        {
            state = 2;
            timer1.Enabled = true;
        }

        private void mediumButton_MouseUp(object sender, MouseEventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void mediumButton_MouseLeave(object sender, EventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        private void mediumButton_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Drawn first in every case; when enabled, the layers below are painted over it.
            drawText(ButtonText, Font, Color.FromArgb(153, 158, 187), 100, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            if (this.Enabled == true) {
                drawImage(normalImage, new Point(0, 0), 100, e.Graphics);
                // Each picture is followed by its caption at the same opacity, so the text changes
                // colour along with the face.
                drawText(ButtonText, Font, Color.FromArgb(90, 99, 107), 100, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
                drawImage(hoverImage, new Point(0, 0), transparency1, e.Graphics);
                drawText(ButtonText, Font, Color.Black, transparency1, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
                drawImage(depressedImage, new Point(0, 0), transparency2, e.Graphics);
                drawText(ButtonText, Font, Color.FromArgb(66, 74, 107), transparency2, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Boolean refresh = false;
            switch(state) {
                case 0:
                    if (transparency1 > 0) { transparency1-=10; refresh = true; }
                    if (transparency2 > 0) { transparency2-=10; refresh = true; }
                    break;
                case 1:
                    // The second add stops at 100: from 90 the value reaches 100, not 110. Fading
                    // out goes 10 per tick.
                    if (transparency1 < 100) { transparency1+=10; if (transparency1 < 100) { transparency1+=10; } refresh = true; }
                    if (transparency2 > 0) { transparency2-=10; refresh = true; }
                    break;
                case 2:
                    if (transparency1 < 100) { transparency1+=10; if (transparency1 < 100) { transparency1+=10; } refresh = true; }
                    if (transparency2 < 100) { transparency2+=10; if (transparency2 < 100) { transparency2+=10; } refresh = true; }
                    break;
            }
            // No change means both layers are at rest, so the timer stops until a handler or reset
            // starts it again.
            if (refresh) {
                this.Refresh();
            } else {
                timer1.Enabled = false;
            }
        }
    }
}
