/*
 * Builds a preview by stacking a back image and three opacity-weighted layers into an overlay
 * bitmap, then cross-fades that overlay over the last shown image, the base. When layer 3 is wider
 * than 320 pixels it is read as a horizontal strip of frames, and the pane scrolls between them on
 * its own (timer2) or from the forward and back buttons. timer1 animates both the fade
 * (overlayingTransparency rising to 100) and the scroll (imageOffset easing to imageOffsetTarget),
 * repaints each step and disables itself once both settle. checkSubImages and updateAnimation both
 * read _Image3 and reset the scroll, so layer 3 must be set before either runs.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;

namespace FSX_GUI
{
    public class previewPane : UserControl
    {
        /// <summary>
        /// Layer opacities are percentages: drawImage divides them by 100 into the alpha scale, so
        /// 50 draws a layer at half strength.
        /// </summary>
        public int _ImageTransparency1 = 50;
        public int ImageTransparency1
        {
            get
            {
                return _ImageTransparency1;
            }
            set
            {
                _ImageTransparency1 = value;
            }
        }

        public int _ImageTransparency2 = 50;
        public int ImageTransparency2
        {
            get
            {
                return _ImageTransparency2;
            }
            set
            {
                _ImageTransparency2 = value;
            }
        }

        public int _ImageTransparency3 = 50;
        public int ImageTransparency3
        {
            get
            {
                return _ImageTransparency3;
            }
            set
            {
                _ImageTransparency3 = value;
            }
        }

        public float shownImageTransparency1 = 50;
        public float shownImageTransparency2 = 50;
        public float shownImageTransparency3 = 50;

        public System.Drawing.Bitmap _BackImage = new System.Drawing.Bitmap(320,180);
        public System.Drawing.Bitmap BackImage
        {
            get
            {
                return _BackImage;
            }
            set
            {
                _BackImage = value;
            }
        }

        public System.Drawing.Bitmap _Image1;
        public System.Drawing.Bitmap Image1
        {
            get
            {
                return _Image1;
            }
            set
            {
                _Image1 = value;
            }
        }

        public System.Drawing.Bitmap _Image2;
        public System.Drawing.Bitmap Image2
        {
            get
            {
                return _Image2;
            }
            set
            {
                _Image2 = value;
            }
        }

        public System.Drawing.Bitmap _Image3;
        public System.Drawing.Bitmap Image3
        {
            get
            {
                return _Image3;
            }
            set
            {
                _Image3 = value;
            }
        }

        /// <summary>
        /// subImageCount is the number of 320-pixel frames in layer 3; currentSubImage may go
        /// negative, where -1 means the last frame and -2 the one before it.
        /// </summary>
        public int subImageCount = 1;
        public int currentSubImage = 1;
        /// <summary>
        /// Scroll position in pixels: k*320 shows frame k, and a negative value counts back from
        /// the end, so -320 shows the last frame.
        /// </summary>
        public double imageOffset;
        public double imageOffsetTarget;

        /// <summary>
        /// The base is what the fade starts from and the overlay what it ends at; each holds a
        /// whole strip side by side when layer 3 has several frames.
        /// </summary>
        public Bitmap underlyingImage = new System.Drawing.Bitmap(320,180);
        public Bitmap overlayingImage = new System.Drawing.Bitmap(320,180);
        /// <summary>
        /// Overlay opacity in percent; exactly 100 marks a finished fade, which paint and
        /// updateAnimation test for.
        /// </summary>
        public float overlayingTransparency = 100;

        public previewPane()
        {
            InitializeComponent();
        }

        System.ComponentModel.IContainer components;
        System.Windows.Forms.PictureBox pictureBox1;
        FSX_GUI.playPauseButton playPauseButton1;
        System.Windows.Forms.Timer timer1;
        FSX_GUI.backwardButton backwardButton1;
        FSX_GUI.forwardButton forwardButton1;
        System.Windows.Forms.Timer timer2;

        public void changeInterval(int milliseconds)
        {
            timer2.Interval = milliseconds;
        }

        /// <summary>
        /// Toggling Enabled restarts the interval, so the next frame change comes a full period
        /// later; a paused pane is left alone.
        /// </summary>
        public void resetTimer()
        {
            if (playPauseButton1.Play)
            {
                timer2.Enabled = false;
                timer2.Enabled = true;
            }
        }

        /// <summary>
        /// Scales only the alpha channel by transparency/100 through a colour matrix. position is a
        /// source offset, not a destination: the control-sized rectangle starting at position in
        /// image is drawn at the graphics origin.
        /// </summary>
        public void drawImage(Bitmap image, Point position, float transparency, Graphics graphics)
        {
            float[][] matrix = { new float[] {1, 0, 0, 0, 0},
                                               new float[] {0, 1, 0, 0, 0},
                                               new float[] {0, 0, 1, 0, 0},
                                               new float[] {0, 0, 0, transparency/100, 0},
                                               new float[] {0, 0, 0, 0, 1}};
            ColorMatrix colorMatrix = new ColorMatrix(matrix);
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(image, new Rectangle(0, 0, Size.Width, Size.Height), position.X, position.Y, Size.Width, Size.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        /// <summary>
        /// Nothing is drawn until layer 3 exists. With one frame the base is drawn, then the
        /// overlay blended at the current fade, or drawn plainly once it reaches 100.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (_Image3 != null)
            {
                if (subImageCount == 1)
                {
                    if (underlyingImage != null)
                    {
                        e.Graphics.DrawImage(underlyingImage, new Point(0, 0));
                    }
                    if (overlayingImage != null)
                    {
                        if (overlayingTransparency != 100)
                        {
                            drawImage(overlayingImage, new Point(0, 0), overlayingTransparency, e.Graphics);
                        }
                        else
                        {
                            e.Graphics.DrawImage(overlayingImage, new Point(0, 0));
                        }
                    }
                }
                else
                {
                    // Strips are drawn twice, the second copy one strip width further right, so a
                    // scroll past either end still fills the view. With 3 frames and offset 0 the
                    // first copy starts at -960 and the second at 0, showing frame 0; at offset
                    // -320 the first copy starts at -640, showing frame 2.
                    if ((overlayingTransparency != 100) && (underlyingImage != null))
                    {
                        // Convert.ToInt16 rounds to the nearest integer and throws
                        // OverflowException beyond ±32767, which bounds strip width and offset.
                        e.Graphics.DrawImage(underlyingImage, new Point(Convert.ToInt16(-(imageOffset + subImageCount * 320)), 0));
                        e.Graphics.DrawImage(underlyingImage, new Point(Convert.ToInt16(-(imageOffset + subImageCount * 320)) + overlayingImage.Width, 0));
                    }

                    if (overlayingImage != null)
                    {
                        if (overlayingTransparency != 100)
                        {
                            // drawImage takes a source offset, hence the positive sign where plain
                            // DrawImage uses a negative destination; offset 0 with 3 frames reads
                            // from x 960, past the strip, and from x 0, frame 0.
                            drawImage(overlayingImage, new Point(Convert.ToInt16(imageOffset + subImageCount * 320), 0), overlayingTransparency, e.Graphics);
                            drawImage(overlayingImage, new Point(Convert.ToInt16(imageOffset + subImageCount * 320) - overlayingImage.Width, 0), overlayingTransparency, e.Graphics);
                        }
                        else
                        {
                            e.Graphics.DrawImage(overlayingImage, new Point(Convert.ToInt16(-(imageOffset + subImageCount * 320)), 0));
                            e.Graphics.DrawImage(overlayingImage, new Point(Convert.ToInt16(-(imageOffset + subImageCount * 320)) + overlayingImage.Width, 0));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a cross-fade to the current layers. If the previous fade had finished, the
        /// overlay becomes the base as it is, and the old base is disposed. Otherwise the
        /// half-faded overlay is first flattened onto the base, so the new fade starts from what is
        /// on screen. Clearing the offsets returns a strip to frame 0.
        /// </summary>
        public void updateAnimation()
        {
            // timer1 raises overlayingTransparency from the 0 set below back to 100; without it
            // the new image would stay invisible.
            timer1.Enabled = true;
            if (overlayingTransparency == 100)
            {
                underlyingImage.Dispose();
                underlyingImage = overlayingImage;
            }
            else
            {
                renderCurrentImage();
            }

            overlayingTransparency = 0;
            // Runs after the base is settled, because renderNextImage disposes the old overlay
            // only when it is not the base.
            renderNextImage();
            imageOffset = 0;
            imageOffsetTarget = 0;
            Refresh();
        }

        /// <summary>
        /// Blends from source offset 0, so only the leftmost control-sized region of a strip
        /// overlay reaches the base.
        /// </summary>
        public void renderCurrentImage()
        {
            Graphics g = Graphics.FromImage(underlyingImage);

            if (overlayingImage != null)
            {
                drawImage(overlayingImage, new Point(0, 0), overlayingTransparency, g);
            }
            g.Dispose();
        }

        /// <summary>
        /// Requires _Image3: the overlay is copied from it, so a strip keeps its full width, and it
        /// is drawn without a null check. Layer order is fixed: back image at full opacity, then
        /// layers 1, 2 and 3 at their own opacities, in every 320-pixel frame of a strip, each with
        /// its own frame of layer 3. An old overlay that is not the base is disposed.
        /// </summary>
        public void renderNextImage()
        {
            if (_Image3 != null)
            {
                // After updateAnimation hands the overlay over as the base, both fields name one
                // bitmap, and disposing it here would destroy the base.
                if (overlayingImage != underlyingImage) overlayingImage.Dispose();
                overlayingImage = new Bitmap(_Image3);
            }

            Graphics g = Graphics.FromImage(overlayingImage);

            // One pass per 320-pixel frame, counting a partial last frame: width 960 gives frames
            // 0 to 2, width 1000 gives 0 to 3.
            for (int frame = 0; frame * 320 < overlayingImage.Width; frame++)
            {
                g.ResetTransform();
                g.TranslateTransform(frame * 320, 0);
                if (_BackImage != null)
                {
                    g.DrawImage(_BackImage, new Point(0, 0));
                }
                if (_Image1 != null)
                {
                    drawImage(_Image1, new Point(0, 0), _ImageTransparency1, g);
                }
                if (_Image2 != null)
                {
                    drawImage(_Image2, new Point(0, 0), _ImageTransparency2, g);
                }
                // The transform and the source offset both move by frame*320, so frame k of layer
                // 3 lands on frame k of the overlay.
                drawImage(_Image3, new Point(frame * 320, 0), _ImageTransparency3, g);
            }
            g.Dispose();
        }

        /// <summary>
        /// pause and resume only touch timer2 while the play button is on, so a pane the user has
        /// paused stays paused.
        /// </summary>
        public void pause()
        {
            if (playPauseButton1.Play)
            {
                timer2.Enabled = false;
            }
        }

        public void resume()
        {
            if (playPauseButton1.Play)
            {
                timer2.Enabled = true;
            }
        }

        /// <summary>
        /// Requires _Image3. A width of exactly 320 means one frame: play, forward and back are
        /// disabled and auto-advance stops. Any other width sets the frame count by integer
        /// division, 1000 giving 3, and starts playing from frame 0.
        /// </summary>
        public void checkSubImages()
        {
            if (_Image3.Width == 320)
            {
                subImageCount = 1;
                currentSubImage = 0;
                playPauseButton1.Play = false;
                playPauseButton1.Enabled = false;
                playPauseButton1.updateAnimation();
                timer2.Enabled = false;
                forwardButton1.Enabled = false;
                backwardButton1.Enabled = false;
                imageOffsetTarget = 0;
                imageOffset = 0;
            }
            else
            {
                subImageCount = _Image3.Width / 320;
                currentSubImage = 0;
                playPauseButton1.Play = true;
                playPauseButton1.Enabled = true;
                playPauseButton1.updateAnimation();
                timer2.Enabled = true;
                forwardButton1.Enabled = true;
                backwardButton1.Enabled = true;
                imageOffsetTarget = 0;
                imageOffset = 0;
            }
        }

        /// <summary>
        /// Each tick moves the offset a quarter of the remaining distance (0 towards 320 goes 80,
        /// 140, 185) and the fade a fifth of its gap (0, 20, 36, 48.8).
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            bool animationRunning = false;
            // Comparing rounded values ends the scroll once it is within rounding of the target,
            // since the quarter steps never land exactly.
            if (Convert.ToInt16(imageOffset) != Convert.ToInt16(imageOffsetTarget))
            {
                imageOffset += (imageOffsetTarget - imageOffset) / 4;
                animationRunning = true;
            }

            if (overlayingTransparency < 100)
            {
                overlayingTransparency += (100 - overlayingTransparency) / 5;
                animationRunning = true;
            }

            // Snaps the fade to exactly 100 once within 1; the snapping tick still repaints, and
            // the next tick finds nothing to do and stops the timer.
            if((100 - overlayingTransparency) < 1)
            {
                overlayingTransparency = 100;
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

        /// <summary>
        /// Advances one frame per interval. From the last frame it wraps to frame 0 by first
        /// jumping the offset to -320, which shows that same last frame, so the ease to 0 keeps
        /// scrolling forward instead of sweeping back across the strip.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (currentSubImage < (subImageCount - 1))
            {
                currentSubImage++;
                imageOffsetTarget = currentSubImage * 320;
            }
            else
            {
                currentSubImage = 0;
                imageOffsetTarget = 0;
                imageOffset = -320;
                Refresh();
            }
            timer1.Enabled = true;
        } 

        /// <summary>
        /// timer2 follows the button's Play state as read during this click; timer1 is started so
        /// the pane repaints.
        /// </summary>
        private void playPauseButton1_Click(object sender, EventArgs e)
        {
            if (playPauseButton1.Play)
            {
                timer2.Enabled = true;
            }
            else
            {
                timer2.Enabled = false;
            }
            timer1.Enabled = true;
        }

        private void forwardButton1_Click(object sender, EventArgs e)
        {
            if (currentSubImage < (subImageCount - 1))
            {
                currentSubImage++;
                imageOffsetTarget = currentSubImage * 320;
            }
            else
            {
                currentSubImage = 0;
                imageOffsetTarget = 0;
                imageOffset = -320;
                Refresh();
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Steps back by snapping the offset to the current frame and easing to the previous one,
        /// letting currentSubImage reach -1 and -2. Past -2 it moves to the same picture under the
        /// positive index count-2 and targets count-3; with 3 frames, -2 becomes 1 and the view
        /// eases to frame 0.
        /// </summary>
        private void backwardButton1_Click(object sender, EventArgs e)
        {
            if (currentSubImage > (-2))
            {
                imageOffset = currentSubImage * 320;
                currentSubImage--;
                imageOffsetTarget = currentSubImage * 320;
            }
            else
            {
                currentSubImage = subImageCount - 2;
                imageOffset = currentSubImage * 320;
                currentSubImage = subImageCount - 3;
                imageOffsetTarget = currentSubImage * 320;
                Refresh();
            }
            timer1.Enabled = true;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(previewPane));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.forwardButton1 = new forwardButton();
            this.backwardButton1 = new backwardButton();
            this.playPauseButton1 = new playPauseButton();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(324, 184);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // forwardButton1
            // 
            this.forwardButton1.BackColor = System.Drawing.Color.Transparent;
            this.forwardButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("forwardButton1.BackgroundImage")));
            this.forwardButton1.Enabled = false;
            this.forwardButton1.Location = new System.Drawing.Point(184, 190);
            this.forwardButton1.MaximumSize = new System.Drawing.Size(30, 30);
            this.forwardButton1.MinimumSize = new System.Drawing.Size(30, 30);
            this.forwardButton1.Name = "forwardButton1";
            this.forwardButton1.Size = new System.Drawing.Size(30, 30);
            this.forwardButton1.TabIndex = 3;
            this.forwardButton1.Click += new System.EventHandler(this.forwardButton1_Click);
            // 
            // backwardButton1
            // 
            this.backwardButton1.BackColor = System.Drawing.Color.Transparent;
            this.backwardButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backwardButton1.BackgroundImage")));
            this.backwardButton1.Enabled = false;
            this.backwardButton1.Location = new System.Drawing.Point(112, 190);
            this.backwardButton1.MaximumSize = new System.Drawing.Size(30, 30);
            this.backwardButton1.MinimumSize = new System.Drawing.Size(30, 30);
            this.backwardButton1.Name = "backwardButton1";
            this.backwardButton1.Size = new System.Drawing.Size(30, 30);
            this.backwardButton1.TabIndex = 2;
            this.backwardButton1.Click += new System.EventHandler(this.backwardButton1_Click);
            // 
            // playPauseButton1
            // 
            this.playPauseButton1.BackColor = System.Drawing.Color.Transparent;
            this.playPauseButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("playPauseButton1.BackgroundImage")));
            this.playPauseButton1.Enabled = false;
            this.playPauseButton1.Location = new System.Drawing.Point(148, 190);
            this.playPauseButton1.MaximumSize = new System.Drawing.Size(30, 30);
            this.playPauseButton1.MinimumSize = new System.Drawing.Size(30, 30);
            this.playPauseButton1.Name = "playPauseButton1";
            this.playPauseButton1.Play = false;
            this.playPauseButton1.Size = new System.Drawing.Size(30, 30);
            this.playPauseButton1.TabIndex = 1;
            this.playPauseButton1.Click += new System.EventHandler(this.playPauseButton1_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // previewPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.forwardButton1);
            this.Controls.Add(this.backwardButton1);
            this.Controls.Add(this.playPauseButton1);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(324, 220);
            this.MinimumSize = new System.Drawing.Size(324, 220);
            this.Name = "previewPane";
            this.Size = new System.Drawing.Size(324, 220);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
