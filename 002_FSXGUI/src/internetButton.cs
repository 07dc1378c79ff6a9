/*
 * Gives a fixed-size 33 by 31 button that fades between its normal, hover and pressed pictures
 * instead of switching them at once. The mouse handlers set only a target state and start the 1 ms
 * timer. Each tick moves two opacity percentages toward that target and repaints. The paint
 * handler layers the three bitmaps at those opacities. The timer switches itself off once a tick
 * changes nothing.
 */
namespace FSX_GUI
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using Properties;

    public partial class internetButton : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Resources.internetButton_normal;
        static readonly Bitmap hoverImage = Resources.internetButton_hover;
        static readonly Bitmap depressedImage = Resources.internetButton_depressed;

        /// <summary>
        /// Target look picked by the mouse handlers: 0 when the pointer has left, 1 when it is over
        /// the button or released, 2 while pressed.
        /// </summary>
        public int state;

        /// <summary>
        /// Opacity percentage (0 to 100) used for the normal and hover layers.
        /// </summary>
        public int transparency1;

        /// <summary>
        /// Opacity percentage (0 to 100) used for the pressed layer.
        /// </summary>
        public int transparency2;

        public internetButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Draws the image over the whole control with its alpha scaled by transparency/100, so 0
        /// is invisible and 100 is fully opaque.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Forms.UserControl.#set_BackgroundImageLayout(System.Windows.Forms.ImageLayout)", Justification = "Reviewed. Suppression is OK here.")]
        public void drawImage(Bitmap image, Point position, float transparency, Graphics graphics)
        {
            // Identity colour matrix except the alpha row, which multiplies each pixel's alpha by
            // transparency / 100, e.g. 40 gives 0.4.
            var matrix = new float[][] { new float[] { 1, 0, 0, 0, 0 }, new float[] { 0, 1, 0, 0, 0 }, new float[] { 0, 0, 1, 0, 0 }, new float[] { 0, 0, 0, transparency / 100, 0 }, new float[] { 0, 0, 0, 0, 1 } };
            var colorMatrix = new ColorMatrix(matrix);
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                // The source rectangle starts at position and takes the control's own width and
                // height, so only that part of the bitmap is shown, unscaled.
                graphics.DrawImage(image, new Rectangle(0, 0, this.Size.Width, this.Size.Height), position.X, position.Y, this.Size.Width, this.Size.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification = "Reviewed. Suppression is OK here.")]
        private void internetButton_MouseEnter(object sender, EventArgs e)
        {
            // Every mouse handler re-enables the timer, so a fade resumes even if an earlier one
            // had finished and stopped it.
            this.state = 1;
            this.timer1.Enabled = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification = "Reviewed. Suppression is OK here.")]
        private void internetButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.state = 2;
            this.timer1.Enabled = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification = "Reviewed. Suppression is OK here.")]
        private void internetButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.state = 1;
            this.timer1.Enabled = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification = "Reviewed. Suppression is OK here.")]
        private void internetButton_MouseLeave(object sender, EventArgs e)
        {
            this.state = 0;
            this.timer1.Enabled = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification = "Reviewed. Suppression is OK here.")]
        private void internetButton_Paint(object sender, PaintEventArgs e)
        {
            // Order sets stacking: the pressed layer is painted last, so it ends up on top of the
            // hover layer.
            this.drawImage(normalImage, new Point(0, 0), this.transparency1, e.Graphics);
            this.drawImage(hoverImage, new Point(0, 0), this.transparency1, e.Graphics);
            this.drawImage(depressedImage, new Point(0, 0), this.transparency2, e.Graphics);
        }

        [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly", Justification = "Reviewed. Suppression is OK here.")]
        private void timer1_Tick(object sender, EventArgs e)
        {
            var redraw = false;

            // Fading in moves up to 20 points per tick and fading out moves 10, so the button
            // brightens faster than it dims.
            switch (this.state)
            {
                case 0:
                    if (this.transparency1 > 0)
                    {
                        this.transparency1 -= 10;
                        redraw = true;
                    }

                    if (this.transparency2 > 0)
                    {
                        this.transparency2 -= 10;
                        redraw = true;
                    }

                    break;
                case 1:
                    if (this.transparency1 < 100)
                    {
                        this.transparency1 += 10;

                        // The second step is checked again so the value stops at 100: from 90 one
                        // step gives 100 and the second is skipped, while from 80 both steps reach
                        // 100.
                        if (this.transparency1 < 100)
                        {
                            this.transparency1 += 10;
                        }

                        redraw = true;
                    }

                    if (this.transparency2 > 0)
                    {
                        this.transparency2 -= 10;
                        redraw = true;
                    }

                    break;
                case 2:
                    if (this.transparency1 < 100)
                    {
                        this.transparency1 += 10;

                        if (this.transparency1 < 100)
                        {
                            this.transparency1 += 10;
                        }

                        redraw = true;
                    }

                    if (this.transparency2 < 100)
                    {
                        this.transparency2 += 10;

                        if (this.transparency2 < 100)
                        {
                            this.transparency2 += 10;
                        }

                        redraw = true;
                    }

                    break;
            }

            // Refresh repaints right away with the new opacities; when a tick changes neither
            // value, the fade is done and the timer is stopped.
            if (redraw)
            {
                this.Refresh();
            }
            else
            {
                this.timer1.Enabled = false;
            }
        }
    }
}
