/*
 * Draws a 360×36 slider with a caption row on top and a track 13 px lower, holding an integer from
 * 0 to Range. Clicks beside the thumb step the value by one, and grabbing the thumb drags it. Each
 * handler sets ThumbXTarget and starts timer1, and the tick eases the drawn ThumbX toward it and
 * fades the pressed look. ValueChanged is raised only on mouse up, and only when the value differs
 * from the value at mouse down. When Value or Range is set from outside, updateAnimation has to be
 * called for the thumb to move.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace FSX_GUI
{
    public partial class trackBar : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Properties.Resources.trackBar_normal;
        static readonly Bitmap depressedImage = Properties.Resources.trackBar_depressed;
        static readonly Bitmap amountImage = Properties.Resources.trackBar_amount;
        static readonly Bitmap thumbNormalImage = Properties.Resources.trackBarThumb_normal;
        static readonly Bitmap thumbDepressedImage = Properties.Resources.trackBarThumb_depressed;

        /// <summary>
        /// Value captured at each mouse down; MouseUp compares against it to decide whether to
        /// raise ValueChanged.
        /// </summary>
        public int previousValue = 50;
        public int _Value = 50;
        public int _Range = 100;
        public Boolean _Percentage = true;
        public Boolean _Double = false;
        /// <summary>
        /// True between a mouse down on the thumb and the next mouse up; while set, the tick jumps
        /// instead of easing.
        /// </summary>
        public Boolean Drag = false;
        /// <summary>
        /// Where the thumb is drawn, in pixels from the track start; ThumbXTarget is where it is
        /// heading.
        /// </summary>
        public double ThumbX;
        /// <summary>
        /// ThumbXTarget and mouse x saved when a drag begins; the drag offset is measured from
        /// these.
        /// </summary>
        public double ThumbXDrag;
        public double ThumbXTarget;
        public int MouseDragX;
        /// <summary>
        /// 1 while the mouse button is down, 0 after release; drives the fade of the pressed
        /// pictures.
        /// </summary>
        public int state;
        public int transparency1;
        public trackBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised from MouseUp only, never from the Value setter.
        /// </summary>
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>
        /// Only stores the number: no range check, no repaint, no event. Follow it with
        /// updateAnimation.
        /// </summary>
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        public int Range
        {
            get { return _Range; }
            set { _Range = value; }
        }
        public Boolean Percentage
        {
            get { return _Percentage; }
            set { _Percentage = value; }
        }
        public Boolean Double
        {
            get { return _Double; }
            set { _Double = value; }
        }
        public string ButtonText {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Range 100 uses 3.43 px per step; any other range uses 38.111111111111114 px per step.
        /// Both give 343 px at full travel, the drag clamp, for Range 100 and 9 respectively.
        /// </summary>
        public void updateAnimation()
        {
            if (_Range == 100) {
                ThumbXTarget = 3.43 * _Value;
            } else {
                ThumbXTarget = 38.111111111111114 * _Value;
            }
            timer1.Enabled = true;
        }
        
        /// <summary>
        /// Alpha is scaled by transparency/100. position is a source offset, so a negative value
        /// shifts the picture right or down on the control: (0, -13) draws it 13 px lower.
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
        /// Text goes at the top-left; brush alpha is 2 * alpha, so alpha above 127 is out of range
        /// for Color.FromArgb.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat stringFormat = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
            {
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Near;
                graphics.DrawString(text, font, textBrush, new Rectangle(region.X, region.Y, region.Width, region.Height - 4), stringFormat);
            }
        }

        /// <summary>
        /// ThumbX starts at 171.5, which is 3.43 × 50, the default value's spot. The tick then
        /// eases it to the real target, but only once something enables timer1.
        /// </summary>
        private void trackBar_Load(object sender, EventArgs e)
        {
            if (_Range == 100) {
                ThumbX = 171.5;
                ThumbXTarget = 3.43 * _Value;
            } else {
                ThumbX = 171.5;
                ThumbXTarget = 38.111111111111114 * _Value;
            }
        }

        private void trackBar_MouseDown(object sender, MouseEventArgs e)
        {
            previousValue = _Value;
            // Only the track row reacts; clicks in the caption strip above y 13 only restart the
            // timer.
            if (e.Y >= 13) {
                state = 1;
                // A 9 px band from ThumbXTarget+4 to ThumbXTarget+13 is the thumb grip. Right of
                // it adds one, left of it subtracts one. Example: target 171.5 → grip 175.5–184.5,
                // so x 190 raises the value.
                if (e.X >= ThumbXTarget + 4) {
                    if (e.X <= ThumbXTarget + 13) {
                        Drag = true;
                        MouseDragX = e.X;
                        ThumbXDrag = ThumbXTarget;
                    } else if (_Value < _Range) {
                        _Value++;
                        if (_Range == 100) {
                            ThumbXTarget = 3.43 * _Value;
                        } else {
                            ThumbXTarget = 38.111111111111114 * _Value;
                        }
                    }
                } else {
                    if (_Value > 0) {
                        _Value--;
                        if (_Range == 100) {
                            ThumbXTarget = 3.43 * _Value;
                        } else {
                            ThumbXTarget = 38.111111111111114 * _Value;
                        }
                    }
                }
            }
            timer1.Enabled = true;
        }
        private void trackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (Drag == true) {
                // Follows the mouse by its distance from the grab point. Example: grab at x 180
                // with target 171.5, move to 200 → target 191.5.
                ThumbXTarget = ThumbXDrag - (MouseDragX - e.X);
                if (_Range == 100) {
                    // Convert.ToInt16 rounds to nearest with halves to even: 191.5 / 3.43 ≈ 55.8 →
                    // 56.
                    _Value = Convert.ToInt16(ThumbXTarget / 3.43);
                } else {
                    _Value = Convert.ToInt16(ThumbXTarget / 38.111111111111114);
                }
                // Value and target are clamped separately, after the value has been taken from the
                // unclamped target.
                if (_Value > _Range) {
                    _Value = _Range;
                }
                if (_Value < 0) {
                    _Value = 0;
                }
                if (ThumbXTarget > 343) {
                    ThumbXTarget = 343;
                }
                if (ThumbXTarget < 0) {
                    ThumbXTarget = 0;
                }
                timer1.Enabled = true;
            }
        }
        private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            state = 0;
            Drag = false;
            // Snaps the thumb to the exact spot of the rounded value, e.g. 56 → 192.08 instead of
            // the dragged 191.5.
            if (_Range == 100) {
                ThumbXTarget = 3.43 * _Value;
            } else {
                ThumbXTarget = 38.111111111111114 * _Value;
            }
            timer1.Enabled = true;
            if (previousValue != _Value) {
                OnValueChanged(new EventArgs());
            }
        }
        
        private void trackBar_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Both track pictures are shifted 13 px down to leave the caption row free.
            drawImage(normalImage, new Point(0, -13), 100, e.Graphics);
            drawImage(depressedImage, new Point(0, -13), transparency1, e.Graphics);

            using (TextureBrush mask = new TextureBrush(amountImage))
            {
                // The filled part spans from x 9 to just past the thumb: ThumbX 171.5 rounds to
                // 172 and gives width 174.
                e.Graphics.FillRectangle(mask, 9, 21, Convert.ToInt16(ThumbX) + 2, 7);
            }

            // Source offset -ThumbX-4 moves the thumb right; -171.5 rounds to -172, so the thumb
            // sits 176 px in.
            drawImage(thumbNormalImage, new Point(Convert.ToInt16(-ThumbX) - 4, -13), 100, e.Graphics);
            drawImage(thumbDepressedImage, new Point(Convert.ToInt16(-ThumbX) - 4, -13), transparency1, e.Graphics);

            // Double shows twice the value; without Percentage the shown number is one higher.
            // Value 50, Double, Percentage → "… 100%". Value 3, neither flag → "… 4".
            if (_Double) {
            if (_Percentage) {
                drawText(ButtonText + " " + Convert.ToString(_Value * 2) + "%", this.Font, Color.FromArgb(0, 49, 90), 100, new Rectangle(0, 0, this.Size.Width, this.Size.Height), e.Graphics);
            } else {
                drawText(ButtonText + " " + Convert.ToString(_Value * 2 + 1), this.Font, Color.FromArgb(0, 49, 90), 100, new Rectangle(0, 0, this.Size.Width, this.Size.Height), e.Graphics);
            }
            } else {
            if (_Percentage) {
                drawText(ButtonText + " " + Convert.ToString(_Value) + "%", this.Font, Color.FromArgb(0, 49, 90), 100, new Rectangle(0, 0, this.Size.Width, this.Size.Height), e.Graphics);
            } else {
                drawText(ButtonText + " " + Convert.ToString(_Value + 1), this.Font, Color.FromArgb(0, 49, 90), 100, new Rectangle(0, 0, this.Size.Width, this.Size.Height), e.Graphics);
            }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Boolean refresh = false;
            // Within half a pixel the thumb lands exactly on the target; the easing step below
            // then adds nothing.
            if (ThumbX - ThumbXTarget < 0.5 && ThumbX - ThumbXTarget > -0.5) {
                ThumbX = ThumbXTarget;
            }
            // Compared after rounding, so the timer can stop while ThumbX is still under a pixel
            // off the exact target.
            if (Convert.ToInt16(ThumbX) != Convert.ToInt16(ThumbXTarget)) {
                refresh = true;
            }
            switch (state) {
                case 0:
                    if (transparency1 > 0) { transparency1 -= 10; refresh = true; }
                    break;
                case 1:
                    // Rises 20 per tick and stops once the value is no longer below 100; case 2
                    // changes nothing.
                    if (transparency1 < 100) { transparency1 += 20; refresh = true; }
                    break;
                case 2:
                    break;
            }

            if (!Drag) {
                // Covers a fifth of the remaining gap per tick: from 0 toward 100 it goes 20, 36,
                // 48.8 and so on.
                ThumbX += (ThumbXTarget - ThumbX) / 5;
            } else {
                // During a drag the thumb follows exactly, and refresh stays true, so the timer
                // keeps running until MouseUp.
                ThumbX = ThumbXTarget;
                refresh = true;
            }

            if (refresh) {
                this.Refresh();
            } else {
                timer1.Enabled = false;
            }
        }
    }
}
