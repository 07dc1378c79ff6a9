/*
 * Draws a 30x30 play/pause button by stacking six bitmaps, each with its own opacity, and
 * cross-fades between them. The mouse handlers set `state` (0 normal, 1 hover, 2 pressed) and
 * start `timer1`. Each tick moves the five opacity fields one step toward the targets set by
 * `state` and `_Play`, then repaints. The timer stops itself on the first tick that changes
 * nothing. When the control is disabled, Paint draws no layer, so only the disabled background
 * image shows.
 */
namespace FSX_GUI
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    public class playPauseButton : System.Windows.Forms.UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap playNormalImage = global::FSX_GUI.Properties.Resources.playButton_normal;
        static readonly Bitmap playHoverImage = global::FSX_GUI.Properties.Resources.playButton_hover;
        static readonly Bitmap playDepressedImage = global::FSX_GUI.Properties.Resources.playButton_depressed;
        static readonly Bitmap pauseNormalImage = global::FSX_GUI.Properties.Resources.pauseButton_normal;
        static readonly Bitmap pauseHoverImage = global::FSX_GUI.Properties.Resources.pauseButton_hover;
        static readonly Bitmap pauseDepressedImage = global::FSX_GUI.Properties.Resources.pauseButton_depressed;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            // playPauseButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.playButton_disabled;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(30, 30);
            this.MinimumSize = new System.Drawing.Size(30, 30);
            this.Name = "playPauseButton";
            this.Size = new System.Drawing.Size(30, 30);
            this.MouseLeave += new System.EventHandler(this.playPauseButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.playPauseButton_Paint);
            this.Click += new System.EventHandler(this.playPauseButton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.playPauseButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.playPauseButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.playPauseButton_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Drives every fade. Each mouse handler and `updateAnimation` switch it on, and
        /// `timer1_Tick` switches it off once a tick leaves all opacities unchanged.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        public playPauseButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses whether the pause layers fade in (true) or out (false). Neither this field nor
        /// the `Play` setter starts the timer, so a change only shows once `updateAnimation` or a
        /// mouse event runs it.
        /// </summary>
        public bool _Play;

        public bool Play {
            get { return _Play; }
            set { _Play = value; }
        }

        /// <summary>
        /// Draws `image` with its alpha scaled by `transparency` percent through a colour matrix:
        /// 100 draws it unchanged, 50 at half opacity, 0 invisibly. A control-sized region starting
        /// at `position` in the image is copied to the whole control.
        /// </summary>
        public void drawImage(Bitmap image, Point position, float transparency, Graphics graphics) {
            float[][] ptsArray ={
                                        new float[] {1, 0, 0, 0, 0},
                                        new float[] {0, 1, 0, 0, 0},
                                        new float[] {0, 0, 1, 0, 0},
                                        new float[] {0, 0, 0, transparency/100, 0},
                                        new float[] {0, 0, 0, 0, 1}};
            ColorMatrix clrMatrix = new ColorMatrix(ptsArray);
            using (ImageAttributes imgAttributes = new ImageAttributes()) {
                imgAttributes.SetColorMatrix(clrMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(image, new Rectangle(0, 0, Size.Width, Size.Height), position.X, position.Y, Size.Width, Size.Height, GraphicsUnit.Pixel, imgAttributes);
            }
        }

        /// <summary>
        /// Like the other three mouse handlers, this only sets the target state and starts the
        /// timer; the visible change happens step by step in `timer1_Tick`.
        /// </summary>
        private void playPauseButton_MouseEnter(object sender, EventArgs e) {
            state = 1;
            timer1.Enabled = true;
        }

        private void playPauseButton_MouseDown(object sender, MouseEventArgs e) {
            state = 2;
            timer1.Enabled = true;
        }

        private void playPauseButton_MouseUp(object sender, MouseEventArgs e) {
            state = 1;
            timer1.Enabled = true;
        }

        private void playPauseButton_MouseLeave(object sender, EventArgs e) {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Restarts the fades from outside, for example after `Play` or an opacity field was set
        /// directly.
        /// </summary>
        public void updateAnimation() {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Layers are drawn bottom to top: play normal at full opacity, play hover, play pressed,
        /// pause normal, then the pause hover and pause pressed layers.
        /// </summary>
        private void playPauseButton_Paint(object sender, PaintEventArgs e) {
            if (Enabled) {
                drawImage(playNormalImage, new Point(0, 0), 100, e.Graphics);
                drawImage(playHoverImage, new Point(0, 0), transparency1, e.Graphics);
                drawImage(playDepressedImage, new Point(0, 0), transparency2, e.Graphics);
                drawImage(pauseNormalImage, new Point(0, 0), transparency3, e.Graphics);
                // The pause highlights are scaled by `transparency3`, so they fade together with
                // the pause icon. For example, `transparency4` 80 and `transparency3` 50 give
                // 80*50/100 = 40, with integer division done before the conversion.
                drawImage(pauseHoverImage, new Point(0, 0), Convert.ToInt16(transparency4*transparency3/100), e.Graphics);
                drawImage(pauseDepressedImage, new Point(0, 0), Convert.ToInt16(transparency5 * transparency3 / 100), e.Graphics);
            }
        }

        bool refreshVisual;

        /// <summary>
        /// `state` is the target look: 0 normal, 1 hover, 2 pressed. `transparency1` and
        /// `transparency2` are the play hover and pressed opacities, `transparency3` the pause
        /// icon, and `transparency4` and `transparency5` the pause hover and pressed opacities, all
        /// in percent.
        /// </summary>
        public int state;
        public int transparency1;
        public int transparency2;
        public int transparency3;
        public int transparency4;
        public int transparency5;

        private void timer1_Tick(object sender, EventArgs e) {
            refreshVisual = false;
            switch (state) {
                case 0://back to "normal" state
                    // Fading out moves 10 per tick. Fading in moves up to 20 per tick in two steps
                    // of 10, and the second step runs only while the value is still below 100. So
                    // from 0 the values go 20, 40 … 100, and from 90 a single step stops at 100.
                    if (transparency1 > 0) {
                        transparency1 -= 10;
                        refreshVisual = true;
                    }
                    if (transparency2 > 0) {
                        transparency2 -= 10;
                        refreshVisual = true;
                    }
                    break;
                case 1://mouse enter or mouse up, go to "hover" state
                    if (transparency1 < 100) {
                        transparency1 += 10;
                        if (transparency1 < 100) {
                            transparency1 += 10;
                        }
                        refreshVisual = true;
                    }
                    if (transparency2 > 0) {
                        transparency2 -= 10;
                        refreshVisual = true;
                    }
                    break;
                case 2://mouse down, go to "pressed" state
                    if (transparency1 < 100) {
                        transparency1 += 10;
                        if (transparency1 < 100) {
                            transparency1 += 10;
                        }
                        refreshVisual = true;
                    }
                    if (transparency2 < 100) {
                        transparency2 += 10;
                        if (transparency2 < 100) {
                            transparency2 += 10;
                        }
                        refreshVisual = true;
                    }
                    break;
            }
            // Applies the same steps to the pause-layer highlights, so they track the mouse even
            // while the pause icon is hidden and are already correct when it fades in.
            switch (state) {
                case 0://back to "normal" state
                    if (transparency4 > 0) {
                        transparency4 -= 10;
                        refreshVisual = true;
                    }
                    if (transparency5 > 0) {
                        transparency5 -= 10;
                        refreshVisual = true;
                    }
                    break;
                case 1://mouse enter or mouse up, go to "hover" state
                    if (transparency4 < 100) {
                        transparency4 += 10;
                        if (transparency4 < 100) {
                            transparency4 += 10;
                        }
                        refreshVisual = true;
                    }
                    if (transparency5 > 0) {
                        transparency5 -= 10;
                        refreshVisual = true;
                    }
                    break;
                case 2://mouse down, go to "pressed" state
                    if (transparency4 < 100) {
                        transparency4 += 10;
                        if (transparency4 < 100) {
                            transparency4 += 10;
                        }
                        refreshVisual = true;
                    }
                    if (transparency5 < 100) {
                        transparency5 += 10;
                        if (transparency5 < 100) {
                            transparency5 += 10;
                        }
                        refreshVisual = true;
                    }
                    break;
            }
            // The pause icon fades in by 20 per tick when `_Play` is true and fades out by 10 per
            // tick otherwise. From 0 it takes five ticks to reach 100 and ten ticks to fall back.
            if (_Play) {
                if (transparency3 < 100) {
                    transparency3 += 20;
                    refreshVisual = true;
                }
            } else {
                if (transparency3 > 0) {
                    transparency3 -= 10;
                    refreshVisual = true;
                }
            }
            // `Refresh` repaints at once, so each tick is shown before the next. When no value
            // moved, the animation has settled and the timer is switched off until the next event.
            if (refreshVisual) {
                Refresh();
            } else {
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Click only flips the flag; the fade to the other icon runs on the next tick the mouse
        /// handlers start.
        /// </summary>
        private void playPauseButton_Click(object sender, EventArgs e) {
            if (_Play) {
                _Play = false;
            } else {
                _Play = true;
            }
        }
    }
}
