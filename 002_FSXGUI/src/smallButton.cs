/*
 * A 75x22 text button whose normal, hover and pressed looks are cross-faded over timer ticks. The
 * mouse handlers and `reset` set the target `state` and start `timer1`. Each tick moves the hover
 * and pressed opacities one step toward that target and repaints, and the timer stops once nothing
 * moves. Paint always draws a pale copy of the text, then, only while enabled, stacks each state's
 * image with its own text at that state's opacity.
 */
namespace FSX_GUI
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    public class smallButton : System.Windows.Forms.UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = global::FSX_GUI.Properties.Resources.smallButton_normal;
        static readonly Bitmap hoverImage = global::FSX_GUI.Properties.Resources.smallButton_hover;
        static readonly Bitmap depressedImage = global::FSX_GUI.Properties.Resources.smallButton_depressed;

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
            // smallButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.smallButton_disabled;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximumSize = new System.Drawing.Size(75, 22);
            this.MinimumSize = new System.Drawing.Size(75, 22);
            this.Name = "smallButton";
            this.Size = new System.Drawing.Size(75, 22);
            this.MouseLeave += new System.EventHandler(this.smallButton_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.smallButton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.smallButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.smallButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.smallButton_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Started by the mouse handlers and `reset`, and stopped by `timer1_Tick` when a tick
        /// changes no opacity.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        public smallButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the profile selector, setting the text does not start the timer; it shows on the
        /// next repaint.
        /// </summary>
        public string ButtonText {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Returns the button to its normal look without a mouse event; the overlays then fade out
        /// at 10 per tick.
        /// </summary>
        public void reset() {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Copies a control-sized region of `image` starting at `position`, with alpha scaled by
        /// `transparency` percent: 100 is opaque and 0 invisible.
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
        /// Text is centred both ways in `region` less 4 pixels of height. The brush alpha is twice
        /// `alpha`, so 100 gives 200, and inputs above 127 would go past the 255 limit of
        /// Color.FromArgb.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics) {
            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2*alpha, color.R, color.G, color.B))) {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                graphics.DrawString(text, font, textBrush, new Rectangle(region.X, region.Y, region.Width, region.Height - 4), format);
            }
        }

        private void smallButton_MouseEnter(object sender, EventArgs e) {
            state = 1;
            timer1.Enabled = true;
        }

        private void smallButton_MouseDown(object sender, MouseEventArgs e) {
            state = 2;
            timer1.Enabled = true;
        }

        private void smallButton_MouseUp(object sender, MouseEventArgs e) {
            state = 1;
            timer1.Enabled = true;
        }

        private void smallButton_MouseLeave(object sender, EventArgs e) {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// When the control is disabled, only the pale text over the disabled background is drawn.
        /// </summary>
        private void smallButton_Paint(object sender, PaintEventArgs e) {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // draw "normal" text over disabled image (embossed effect)
            drawText(ButtonText, this.Font, Color.FromArgb(153, 158, 187), 100, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            // draw full images
            if (Enabled) {
            drawImage(normalImage, new Point(0, 0), 100, e.Graphics);
            drawText(ButtonText, this.Font, Color.FromArgb(90, 99, 107), 100, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            // Each text is drawn straight after its own image, so a fully faded-in layer covers
            // the text below and shows its own colour on top.
            drawImage(hoverImage, new Point(0, 0), transparency1, e.Graphics);
            drawText(ButtonText, this.Font, Color.Black, transparency1, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            drawImage(depressedImage, new Point(0, 0), transparency2, e.Graphics);
            drawText(ButtonText, this.Font, Color.FromArgb(66, 74, 107), transparency2, new Rectangle(new Point(0, 0), this.Size), e.Graphics);
            }
        }

        bool refreshVisual;

        public int state;
        public int transparency1;
        public int transparency2;

        /// <summary>
        /// Fading in moves up to 20 per tick, with the second step of 10 taken only below 100;
        /// fading out moves 10 per tick. For example, from normal, a press brings both opacities to
        /// 100 in five ticks, and releasing to hover then lowers `transparency2` over ten ticks
        /// while `transparency1` stays at 100.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            refreshVisual = false;
            switch (state) {
                case 0://back to "normal" state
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
            // Once nothing moved, the look has settled and the timer stops until the next mouse
            // event or `reset`.
            if (refreshVisual) {
                Refresh();
            } else {
                timer1.Enabled = false;
            }
        }
    }
}
