/*
 * A box that lists language files from a folder in a context menu and shows the chosen language's
 * name and flag. updateList fills the menu from Path, and a click on the box opens it. Picking an
 * entry that has a flag sets ButtonText, ActualText and Icon and raises LanguageChanged. The timer
 * fades the pressed picture with the mouse button. It also fades the shown text and icon out to
 * zero, swaps in the new ones and fades them back in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;
using FSX_GUI.Properties;
using System.IO;

namespace FSX_GUI
{
    public class languageBox : UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = Resources.languageBox_normal;
        static readonly Bitmap depressedImage = Resources.languageBox_depressed;

        /// <summary>
        /// _Path must be non-empty and exist for updateList to do anything. _ActualText keeps the
        /// chosen name cut to at most 63 characters.
        /// </summary>
        public string _Path = "", _ActualText = "";

        /// <summary>
        /// _Icon is the chosen flag and shownIcon is the one painted. They differ from a menu
        /// choice until the fade-out reaches zero.
        /// </summary>
        public Bitmap _Icon;

        /// <summary>
        /// state is 1 while the mouse button is down and 0 after. transparency1 is the pressed
        /// picture's opacity, and transparency2 is the opacity of the shown text and icon, in
        /// percent.
        /// </summary>
        public int state, transparency1, transparency2;

        public string shownText;

        public Bitmap shownIcon;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        public languageBox()
        {
            InitializeComponent();
        }

        public event EventHandler LanguageChanged;

        protected virtual void OnLanguageChanged(EventArgs e)
        {
            if (LanguageChanged != null)
                LanguageChanged(this, e);
        }

        /// <summary>
        /// The two parts are joined as they are, so folderPath must end with a separator.
        /// </summary>
        public bool fileExists(string folderPath, string fileName)
        {
            return File.Exists(folderPath + fileName);
        }

        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        public string ButtonText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string ActualText
        {
            get { return _ActualText; }
            set { _ActualText = value; }
        }

        public Bitmap Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        public bool folderExists(string folderPath)
        {
            return Directory.Exists(folderPath);
        }

        /// <summary>
        /// Setting ButtonText or Icon from outside does not start the timer. Calling this
        /// afterwards lets the tick fade the new values in.
        /// </summary>
        public void updateAnimation()
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Alpha is scaled by transparency / 100. A position of (-3, -3) places the image 3 pixels
        /// right of and below the top left corner.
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

        /// <summary>
        /// The brush alpha is twice the given value, so 0 to 100 maps to 0 to 200. The region loses
        /// 4 pixels of height at the bottom.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics)
        {
            using (StringFormat strFormat = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B)))
            {
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Near;
                graphics.DrawString(text, font, textBrush, new Rectangle(region.X, region.Y, region.Width, region.Height-4), strFormat);
            }
        }

        /// <summary>
        /// Path must be set. Each item is the file's name without ".lng". For example, Path
        /// "X\Languages\" with file "X\Languages\English.lng" gives the item "English". Its flag is
        /// looked for as English.gif in Path with every "Languages" replaced by "Language Flags".
        /// </summary>
        public void updateList()
        {
            if (_Path != "" && folderExists(_Path) == true)
            {
                // Clearing happens only after the folder is found, so a missing folder leaves the
                // old entries in place.
                this.contextMenuStrip1.Items.Clear();
                string[] files = Directory.GetFiles(_Path);
                foreach (string file in files)
                {
                    // Any name containing ".lng" counts, and its first occurrence is removed:
                    // X\Languages\a.lng.bak gives the item "a.bak".
                    if (file.IndexOf(".lng") < 0)
                    {
                        continue;
                    }
                    string fixedFile = file.Remove(file.IndexOf(".lng"), 4);
                    fixedFile = System.IO.Path.GetFileName(fixedFile);
                    if (fileExists(_Path.Replace("Languages", "Language Flags") + @"\", fixedFile + ".gif"))
                    {
                        // Only entries with a flag get an image, and the click handler accepts
                        // only entries with an image.
                        this.contextMenuStrip1.Items.Add(fixedFile, new Bitmap((_Path.Replace("Languages", "Language Flags") + @"\" + fixedFile + ".gif").Replace('\\', System.IO.Path.DirectorySeparatorChar)));
                    }
                    else
                    {
                        this.contextMenuStrip1.Items.Add(fixedFile);
                    }
                    this.contextMenuStrip1.Items[this.contextMenuStrip1.Items.Count - 1].ForeColor = Color.FromArgb(49, 57, 99);
                }
            }
        }

        private void languageBox_MouseDown(object sender, MouseEventArgs e)
        {
            state = 1;
            timer1.Enabled = true;
        }

        private void languageBox_MouseUp(object sender, MouseEventArgs e)
        {
            state = 0;
            timer1.Enabled = true;
        }

        private void languageBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            drawImage(normalImage, new Point(0, 0), 100, e.Graphics);
            drawImage(depressedImage, new Point(0, 0), transparency1, e.Graphics);
            if (shownIcon != null)
            {
                drawImage(shownIcon, new Point(-3, -3), transparency2, e.Graphics);
            }
            drawText(shownText, Font, ForeColor, transparency2, new Rectangle(new Point(20,4), new Size(238, 22)), e.Graphics);
        }

        /// <summary>
        /// State 1 raises transparency1 by 20 per tick while it is below 100, and state 0 lowers it
        /// by 10. While ButtonText differs from shownText, transparency2 falls by 10 per tick. At 0
        /// the new text and icon are taken, then it rises by 10 back to 100. From 100, a change
        /// takes 10 ticks out and 10 ticks in.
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

                    break;

                case 1:

                    if (transparency1 < 100)
                    {
                        transparency1 += 20;
                        animationRunning = true;
                    }

                    break;
            }

            if (ButtonText != shownText)
            {
                if (transparency2 > 0)
                {
                    transparency2 -= 10;
                }

                animationRunning = true;
            }

            if (transparency2 == 0)
            {
                shownText = ButtonText;
                // The icon faded out is disposed, as nothing draws it again.
                if (shownIcon != _Icon && shownIcon != null) shownIcon.Dispose();
                shownIcon = _Icon;
            }

            if (ButtonText == shownText)
            {
                if (transparency2 < 100)
                {
                    transparency2 += 10;
                    animationRunning = true;
                }
            }

            if (animationRunning == true)
            {
                this.Refresh();
            }
            else
            {
                timer1.Enabled = false;
            }
        }

        private void languageBox_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens at the box's left edge, one pixel above its bottom edge, by adding
            // the form's location to the control's. ParentForm must not be null.
            this.contextMenuStrip1.Show(new Point(this.Location.X + this.ParentForm.Location.X, this.Location.Y + this.Height + this.ParentForm.Location.Y - 1));
        }

        /// <summary>
        /// The list is built on load, so Path must be set by then, or updateList must be called
        /// again later.
        /// </summary>
        private void languageBox_Load(object sender, EventArgs e)
        {
            updateList();
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Image != null)
            {
                _ActualText = e.ClickedItem.Text;

                // A name longer than 63 characters keeps 60, or 59 when the 60th is a space, and
                // gets "..." added.
                if (_ActualText.Length > 63)
                {
                    _ActualText = _ActualText.Remove(60);
                    if (_ActualText.EndsWith(" "))
                    {
                        _ActualText = _ActualText.Remove(59);
                    }
                    _ActualText += "...";
                }
                
                ButtonText = e.ClickedItem.Text;

                // A longer cut is needed for display. A 40-character name shows as its first 32
                // characters plus "...", 35 in all.
                if (ButtonText.Length > 34)
                {
                    ButtonText = ButtonText.Remove(32);
                    if (ButtonText.EndsWith(" "))
                    {
                        ButtonText = ButtonText.Remove(31);
                    }
                    ButtonText += "...";
                }

                // A new Bitmap is made so the icon is separate from the menu's image. The old icon
                // is disposed unless it is still shown. The event fires after the text and icon are
                // set, so handlers read the new values.
                if (_Icon != shownIcon && _Icon != null) _Icon.Dispose();
                _Icon = new Bitmap(e.ClickedItem.Image);
                OnLanguageChanged(new System.EventArgs());
            }
            // Running the timer here starts the fade over to the new choice. An entry without an
            // image only gets this step.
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(254, 255, 254);
            this.contextMenuStrip1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // languageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.languageBox_normal;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ForeColor = System.Drawing.Color.FromArgb(49, 57, 99);
            this.MaximumSize = new System.Drawing.Size(192, 22);
            this.MinimumSize = new System.Drawing.Size(192, 22);
            this.Name = "languageBox";
            this.Size = new System.Drawing.Size(192, 22);
            this.Load += new System.EventHandler(this.languageBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.languageBox_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.languageBox_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageBox_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.languageBox_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
