/*
 * Draws a 31×24 button from three stacked pictures and fades between them. Mouse handlers set
 * state (0 away, 1 over, 2 pressed) and start timer1. Each tick nudges transparency1 (hover) and
 * transparency2 (pressed) and repaints, and the timer turns off once neither moved. Paint only
 * reads these values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace FSX_GUI
{
    public partial class minimizeButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Properties.Resources.minimizeButton_normal;
        static readonly Bitmap hoverImage = Properties.Resources.minimizeButton_hover;
        static readonly Bitmap depressedImage = Properties.Resources.minimizeButton_depressed;

        /// <summary>
        /// Chosen by the last mouse event; timer1_Tick maps it to fade directions.
        /// </summary>
        public int state;
        /// <summary>
        /// Opacity in percent of the hover layer; transparency2 is the pressed layer.
        /// </summary>
        public int transparency1;
        public int transparency2;
        public minimizeButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only alpha is scaled, by transparency/100; 100 leaves the picture as is. Source starts
        /// at position and fills the control's size.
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

        private void minimizeButton_MouseEnter(object sender, EventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void minimizeButton_MouseDown(object sender, MouseEventArgs e)
        {
            state = 2;
            timer1.Enabled = true;
        }

        private void minimizeButton_MouseUp(object sender, MouseEventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void minimizeButton_MouseLeave(object sender, EventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        private void minimizeButton_Paint(object sender, PaintEventArgs e)
        {
            // Opaque base first, so the two overlays blend on top of it.
            drawImage(normalImage, new Point(0, 0), 100f, e.Graphics);
            drawImage(hoverImage, new Point(0, 0), transparency1, e.Graphics);
            drawImage(depressedImage, new Point(0, 0), transparency2, e.Graphics);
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
                    // Steps up by 20 with no cap check after the add. From 0 this gives 20, 40, …,
                    // 100, and rising stops once the value is no longer below 100. Fading out goes
                    // 10 per tick.
                    if (transparency1 < 100) { transparency1+=20; refresh = true; }
                    if (transparency2 > 0) { transparency2-=10; refresh = true; }
                    break;
                case 2:
                    if (transparency1 < 100) { transparency1+=20; refresh = true; }
                    if (transparency2 < 100) { transparency2+=20; refresh = true; }
                    break;
            }
            // Refresh repaints synchronously; an idle tick disables the timer.
            if (refresh) {
                this.Refresh();
            } else {
                timer1.Enabled = false;
            }
        }
    }
}
