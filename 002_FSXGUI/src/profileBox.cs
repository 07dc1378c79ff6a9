/*
 * A 238x22 selector that shows the chosen profile's icon and name and opens a context menu of
 * profile files when clicked. The menu is built from the files in `_Path`, grouped by the class
 * value in each file's [profile] section. Picking an entry updates the text, file and icon fields
 * and raises `ProfileChanged`. A timer fades a pressed overlay with the mouse. It also cross-fades
 * the text and icon: the shown pair fades out, is swapped for `ButtonText` and `_Icon` at zero,
 * then fades back in.
 */
namespace FSX_GUI
{
    using Ini;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    public class profileBox : System.Windows.Forms.UserControl
    {
        // The pictures are read from the resources once, not on every paint.
        static readonly Bitmap normalImage = global::FSX_GUI.Properties.Resources.profileBox_normal;
        static readonly Bitmap depressedImage = global::FSX_GUI.Properties.Resources.profileBox_depressed;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(254)))));
            this.contextMenuStrip1.Font = new System.Drawing.Font("MS Reference Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // profileBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::FSX_GUI.Properties.Resources.profileBox_normal;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(57)))), ((int)(((byte)(99)))));
            this.MaximumSize = new System.Drawing.Size(238, 22);
            this.MinimumSize = new System.Drawing.Size(238, 22);
            this.Name = "profileBox";
            this.Size = new System.Drawing.Size(238, 22);
            this.Load += new System.EventHandler(this.profileBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.profileBox_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.profileBox_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.profileBox_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.profileBox_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;

        // event handler
        public event System.EventHandler ProfileChanged;

        /// <summary>
        /// Folder scanned by `updateList`. The menu text is cut from each full file name by
        /// dropping `_Path.Length` characters, so the path should match the folder prefix that
        /// Directory.GetFiles returns, including a trailing separator. For example, "C:\p\" with
        /// "C:\p\Night.pfl" gives "Night".
        /// </summary>
        public string _Path;

        /// <summary>
        /// Name of the selected profile as listed in the menu, without folder or extension.
        /// </summary>
        public string _File;

        /// <summary>
        /// Selected name capped for display elsewhere: names over 38 characters are cut to 35 (or
        /// 34 if that ends in a space) and "..." is added.
        /// </summary>
        public string _ActualText = "";

        /// <summary>
        /// Icon the control is fading toward; `shownIcon` is the one painted now.
        /// </summary>
        public Bitmap _Icon = global::FSX_GUI.Properties.Resources.fswcPreset;

        public Bitmap shownIcon = global::FSX_GUI.Properties.Resources.fswcPreset;

        /// <summary>
        /// Text painted now. It differs from `ButtonText` while the old text is fading out.
        /// </summary>
        public string shownText;

        public profileBox() {
            InitializeComponent();
        }

        /// <summary>
        /// Raised only after a menu choice, not by `setProfile`.
        /// </summary>
        protected virtual void OnProfileChanged(System.EventArgs e) {
            // invoke the event handler
            if (ProfileChanged != null) ProfileChanged(this,e);
        }

        public string Path {
            get { return _Path; }
            set { _Path = value; }
        }

        public string File {
            get { return _File; }
            set { _File = value; }
        }

        /// <summary>
        /// Setting the text starts the timer, which fades the new text in and stops at rest.
        /// </summary>
        public string ButtonText {
            get { return Text; }
            set { Text = value; timer1.Enabled = true; }
        }

        public string ActualText {
            get { return _ActualText; }
            set { _ActualText = value; }
        }

        public void updateAnimation() {
            timer1.Enabled = true;
        }

        public Bitmap Icon {
            get { return _Icon; }
            set { _Icon = value; }
        }

        /// <summary>
        /// Sets the profile from code without raising `ProfileChanged`. An icon string other than
        /// the four handled keeps the previous icon. For example, a 40-character name becomes 35
        /// characters plus "...", or 34 plus "..." when character 35 was a space.
        /// </summary>
        public void setProfile(string name, string icon) {
            ButtonText = name;
            _File = name;
            _ActualText = name;
            if (_ActualText.Length > 38) {
                _ActualText = _ActualText.Remove(35);
                if (_ActualText.EndsWith(" ")) {
                    _ActualText = _ActualText.Remove(34);
                }
                _ActualText += "...";
            }
            switch (icon) {
                case "fswc":
                    _Icon = global::FSX_GUI.Properties.Resources.fswcPreset;
                    break;
                case "integration":
                    _Icon = global::FSX_GUI.Properties.Resources.integrationPreset;
                    break;
                case "fsx":
                    _Icon = global::FSX_GUI.Properties.Resources.missionPreset;
                    break;
                case "user":
                    _Icon = global::FSX_GUI.Properties.Resources.userPreset;
                    break;
            }
        }

        public bool folderExists(string folderPath) {
            return System.IO.Directory.Exists(folderPath);
        }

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
        /// The brush alpha is twice `alpha`, because callers pass 0–100 opacities: 100 gives alpha
        /// 200, and values above 127 would exceed the 255 that Color.FromArgb accepts. The text box
        /// is 4 pixels shorter than `region`.
        /// </summary>
        public void drawText(string text, Font font, Color color, int alpha, Rectangle region, Graphics graphics) {
            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(2 * alpha, color.R, color.G, color.B))) {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                graphics.DrawString(text, font, textBrush, new Rectangle(region.X, region.Y, region.Width, region.Height - 4), format);
            }
        }

        /// <summary>
        /// Rebuilds the menu in four passes over the folder, one per class in the fixed order fswc,
        /// integration, fsx, user. Files with any other class are left out. A separator goes before
        /// the first entry of each later group and only if that group has an entry, so empty groups
        /// add nothing. A null `_Path` passes the first test but fails the existence check, leaving
        /// the menu unchanged.
        /// </summary>
        public void updateList() {
            if (_Path != "") {
                if (folderExists(_Path)) {
                    contextMenuStrip1.Items.Clear();
                    bool separator = false;
                    string[] fileNames = Directory.GetFiles(_Path);
                    int fileCount = fileNames.Length;
                    string fileName;
                    for (int i = 0; i < fileCount; i++) {
                        IniFile Configuration = new IniFile(fileNames[i]);
                        if (Configuration.IniReadValue("profile", "class") == "fswc") {
                            // Removes the first ".pfl" and then the folder prefix, turning a full
                            // path into the bare profile name.
                            fileName = fileNames[i].Remove(fileNames[i].IndexOf(".pfl"), 4);
                            fileName = fileName.Remove(0, _Path.Length);
                            contextMenuStrip1.Items.Add(fileName, global::FSX_GUI.Properties.Resources.fswcPreset);
                            contextMenuStrip1.Items[contextMenuStrip1.Items.Count-1].ForeColor = Color.FromArgb(49, 57, 99);
                        }
                    }
                    separator = true;
                    for (int i = 0; i < fileCount; i++) {
                        IniFile Configuration = new IniFile(fileNames[i]);
                        if (Configuration.IniReadValue("profile", "class") == "integration") {
                            if (separator) {
                                contextMenuStrip1.Items.Add(new ToolStripSeparator());
                                separator = false;
                            }
                            fileName = fileNames[i].Remove(fileNames[i].IndexOf(".pfl"), 4);
                            fileName = fileName.Remove(0, _Path.Length);
                            contextMenuStrip1.Items.Add(fileName, global::FSX_GUI.Properties.Resources.integrationPreset);
                            contextMenuStrip1.Items[contextMenuStrip1.Items.Count-1].ForeColor = Color.FromArgb(49, 57, 99);
                        }
                    }
                    separator = true;
                    for (int i = 0; i < fileCount; i++) {
                        IniFile Configuration = new IniFile(fileNames[i]);
                        if (Configuration.IniReadValue("profile", "class") == "fsx") {
                            if (separator) {
                                contextMenuStrip1.Items.Add(new ToolStripSeparator());
                                separator = false;
                            }
                            fileName = fileNames[i].Remove(fileNames[i].IndexOf(".pfl"), 4);
                            fileName = fileName.Remove(0, _Path.Length);
                            contextMenuStrip1.Items.Add(fileName, global::FSX_GUI.Properties.Resources.missionPreset);
                            contextMenuStrip1.Items[contextMenuStrip1.Items.Count-1].ForeColor = Color.FromArgb(49, 57, 99);
                        }
                    }
                    separator = true;
                    for (int i = 0; i < fileCount; i++) {
                        IniFile Configuration = new IniFile(fileNames[i]);
                        if (Configuration.IniReadValue("profile", "class") == "user") {
                            if (separator) {
                                contextMenuStrip1.Items.Add(new ToolStripSeparator());
                                separator = false;
                            }
                            fileName = fileNames[i].Remove(fileNames[i].IndexOf(".pfl"), 4);
                            fileName = fileName.Remove(0, _Path.Length);
                            contextMenuStrip1.Items.Add(fileName, global::FSX_GUI.Properties.Resources.userPreset);
                            contextMenuStrip1.Items[contextMenuStrip1.Items.Count-1].ForeColor = Color.FromArgb(49, 57, 99);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pressing sets the overlay target to full; releasing fades it away again.
        /// </summary>
        private void profileBox_MouseDown(object sender, MouseEventArgs e) {
            state = 1;
            timer1.Enabled = true;
        }

        private void profileBox_MouseUp(object sender, MouseEventArgs e) {
            state = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Draws the frame, then the pressed overlay, then the icon and text at the cross-fade
        /// opacity. The icon's source region starts at (-3, -3), which shifts the picture 3 pixels
        /// right and down. The text starts at (20, 4), past the icon.
        /// </summary>
        private void profileBox_Paint(object sender, PaintEventArgs e) {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            drawImage(normalImage, new Point(0, 0), 100, e.Graphics);
            drawImage(depressedImage, new Point(0, 0), transparency1, e.Graphics);
            drawImage(shownIcon, new Point(-3, -3), transparency2, e.Graphics);
            drawText(shownText, this.Font, this.ForeColor, transparency2, new Rectangle(new Point(20, 4), new Size(238, 22)), e.Graphics);
        }

        bool refreshVisual;

        public int state;
        public int transparency1;
        public int transparency2;

        /// <summary>
        /// The pressed overlay rises 20 per tick and falls 10 per tick. The text fade moves 10 per
        /// tick, so a change of text at full opacity takes ten ticks out and ten ticks back in.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            refreshVisual = false;
            switch (state) {
                case 0:
                    if (transparency1 > 0) {
                        transparency1 -= 10;
                        refreshVisual = true;
                    }
                    break;
                case 1:
                    if (transparency1 < 100) {
                        transparency1 += 20;
                        refreshVisual = true;
                    }
                    break;
            }
            // `refreshVisual` stays set while the texts differ, so the timer keeps running until
            // the swap below.
            if (ButtonText != shownText) {
                if (transparency2 > 0) {
                    transparency2 -= 10;
                }
                refreshVisual = true;
            }
            // The first tick also passes this test, because `transparency2` starts at 0, so the
            // initial text and icon are taken up without fading out.
            if (transparency2 == 0) {
                shownText = ButtonText;
                // The icon faded out is disposed, as nothing draws it again.
                if (shownIcon != _Icon) shownIcon.Dispose();
                shownIcon = _Icon;
            }
            if (ButtonText == shownText) {
                if (transparency2 < 100) {
                    transparency2 += 10;
                    refreshVisual = true;
                }
            }
            if (refreshVisual) {
                Refresh();
            } else {
                timer1.Enabled = false;
            }
        }

        private void profileBox_MouseClick(object sender, MouseEventArgs e) {
            // Opens the menu at the form's position plus the control's position, one pixel above
            // the control's bottom edge. It needs a `ParentForm`.
            contextMenuStrip1.Show(new Point(this.Location.X + this.ParentForm.Location.X, this.Location.Y + this.Height + this.ParentForm.Location.Y - 1));
        }

        /// <summary>
        /// Fills the menu and starts the fade to the default name. `_Icon` is set to a new Bitmap
        /// copy, which the disposal in `timer1_Tick` and the menu handler can release.
        /// </summary>
        private void profileBox_Load(object sender, EventArgs e) {
            updateList();
            ButtonText = "Default FSX";
            _Icon = new Bitmap(global::FSX_GUI.Properties.Resources.fswcPreset);
        }

        /// <summary>
        /// Menu entries without an image are ignored. The clicked text is the bare profile name.
        /// `_ActualText` is capped at 38 characters (35 kept), while `ButtonText` is capped tighter
        /// at 35 (33 kept) so it fits the 238-pixel box. For example, a 36-character name keeps
        /// `_ActualText` whole but shows 33 characters plus "...". Each `ButtonText` assignment
        /// restarts the timer.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            if (e.ClickedItem.Image != null) {
                _ActualText = e.ClickedItem.Text;
                if (_ActualText.Length > 38) {
                    _ActualText = _ActualText.Remove(35);
                    if (_ActualText.EndsWith(" ")) {
                        _ActualText = _ActualText.Remove(34);
                    }
                    _ActualText += "...";
                }
                ButtonText = e.ClickedItem.Text;
                if (ButtonText.Length > 35) {
                    ButtonText = ButtonText.Remove(33);
                    if (ButtonText.EndsWith(" ")) {
                        ButtonText = ButtonText.Remove(32);
                    }
                    ButtonText += "...";
                }
                _File = e.ClickedItem.Text;
                // The old icon is disposed unless it is still shown.
                if (_Icon != shownIcon) _Icon.Dispose();
                _Icon = new Bitmap(e.ClickedItem.Image);
                OnProfileChanged(new System.EventArgs());
            }
        }
    }
}
