/*
 * Runs a settings window that reads its values from one key under HKEY_LOCAL_MACHINE, shows them
 * in controls, and writes each change back to that key as soon as the user makes it. Its main work
 * is swapping the shader file Terrain\Water20.fxh under fsxShaderPath: back up the current file
 * and write a replacement chosen by the version radio buttons, or put back the backup or a default
 * copy. Each swap also deletes the Terrain shader cache folder. The fswcShader flag, mirrored in
 * the registry, records whether the replacement is in place and decides which of the three shader
 * buttons are enabled. moreScreen_Load must run first, because it reads every path and calls
 * setLanguage, which creates the language file that all later captions, hints and message texts
 * are read from.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using FSX_GUI;
using Ini;

namespace FS_Water_Configurator_3 {
    public partial class moreScreen: Form {

        /// <summary>
        /// Start-up folder plus a trailing backslash until moreScreen_Load replaces it with the
        /// AppPath registry value. Every appPath + "Languages\" or "Shader Files\" concatenation
        /// below expects that value to end in a backslash too.
        /// </summary>
        public string appPath = Application.StartupPath + "\\";
        /// <summary>
        /// Folder paths edited in the four text boxes. Names such as "Terrain\Water20.fxh" are
        /// appended to them with no separator, so each is expected to end in a backslash, which the
        /// Leave handlers add.
        /// </summary>
        public string fsxAppPath, fsxCfgPath, fsxShaderCachePath, fsxShaderPath;
        /// <summary>
        /// fsxShaderVersion is 1 for the first radio button and 2 for the second; every test in
        /// this class checks only for 1, so any other stored number acts as the second.
        /// slideShowTimerIntervals mirrors the track bar and is saved only when Done is clicked.
        /// </summary>
        public int fsxShaderVersion, slideShowTimerIntervals;
        public bool firstRun;
        /// <summary>
        /// Current language name; it doubles as the .lng file name under Languages and the .gif
        /// flag name under Language Flags.
        /// </summary>
        public string language;
        /// <summary>
        /// True while the replacement shader is installed. Set is enabled only while it is false;
        /// the restore buttons follow the rules in each handler below.
        /// </summary>
        public bool fswcShader;
        /// <summary>
        /// Created by setLanguage and null before that, so every method that reads captions or
        /// messages through it depends on moreScreen_Load having run.
        /// </summary>
        IniFile languageFile;
        /// <summary>
        /// Screen position of the cursor when a drag started; MouseMove measures the cursor's
        /// movement from this point.
        /// </summary>
        public int mouseDragX, mouseDragY;
        /// <summary>
        /// Desktop location of the form when the drag started; copied into formDragX and formDragY.
        /// </summary>
        public Point formLocation;
        public int formDragX, formDragY;
        /// <summary>
        /// Set by a mouse-down in the top strip of the window and cleared on mouse-up; the
        /// MouseMove handlers move the form only while it is true.
        /// </summary>
        public bool dragWindow = false;

        /// <summary>
        /// Builds the controls only; settings and captions are filled in later by moreScreen_Load.
        /// </summary>
        public moreScreen() {
            InitializeComponent();
        }

        /// <summary>
        /// Reports whether the subkey opens under HKEY_LOCAL_MACHINE; a null from OpenSubKey counts
        /// as absent.
        /// </summary>
        public bool registryKeyExists(string registryKeyPath) {
            if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryKeyPath) == null) {
                return false;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// CreateSubKey creates the key, and any missing parent keys, or opens it if it already
        /// exists, so calling this twice is harmless.
        /// </summary>
        public void registryCreateKey(string registryKeyPath) {
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(registryKeyPath);
        }

        /// <summary>
        /// False when the key does not open or when GetValue returns null for the name. The key is
        /// closed only on the path where it was opened.
        /// </summary>
        public bool registryValueExists(string registryValuePath, string registryValueName) {
            bool registryValueExists = false;
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryValuePath);
            if (registryKey == null) {
                registryValueExists = false;
            }
            else {
                if (registryKey.GetValue(registryValueName) != null) registryValueExists = true;
                registryKey.Close();
            }
            return registryValueExists;
        }

        /// <summary>
        /// Returns the value as text through ToString, so values written by registrySetValue come
        /// back as, for example, "4" or "True". The key and the named value must both exist.
        /// </summary>
        public string registryGetValue(string registryValuePath, string registryValueName) {
            // The key is opened writable even though this method only reads from it.
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryValuePath, true);
            string registryValue = registryKey.GetValue(registryValueName).ToString();
            registryKey.Close();
            return registryValue;
        }

        /// <summary>
        /// Every caller in this class passes RegistryValueKind.String, so numbers and booleans are
        /// stored as their ToString text, e.g. 2 as "2" and true as "True". The key must already
        /// exist, because OpenSubKey does not create it.
        /// </summary>
        public void registrySetValue(string registryValuePath, string registryValueName, object registryValue, Microsoft.Win32.RegistryValueKind registryKind) {
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryValuePath, true);
            registryKey.SetValue(registryValueName, registryValue, registryKind);
            registryKey.Close();
        }

        public bool folderExists(string folderPath) {
            return System.IO.Directory.Exists(folderPath);
        }

        /// <summary>
        /// Checks the files inside the folder and its subfolders. An empty folder passes. A file
        /// fails when its attributes include ReadOnly.
        /// </summary>
        public bool folderAccessable(string folderPath) {
            bool accessable = true;
            // AllDirectories makes GetFiles include files in every nested subfolder. The folder
            // itself must exist, which every caller checks first with folderExists.
            string[] allFiles = System.IO.Directory.GetFiles(folderPath, "*", System.IO.SearchOption.AllDirectories);
            int loopCounter = 0, loopMax = allFiles.Length;
            // Checks every file without stopping at the first read-only one; only the combined
            // answer is returned.
            while (loopCounter < loopMax) {
                if ((new System.IO.FileInfo(allFiles[loopCounter]).Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) accessable = false;
                loopCounter++;
            }
            return accessable;
        }

        /// <summary>
        /// Joins folder and name with no separator, so folderPath must end in a backslash:
        /// "...\Terrain\" plus "Water20.fxh" gives "...\Terrain\Water20.fxh".
        /// </summary>
        public bool fileExists(string folderPath, string fileName) {
            return System.IO.File.Exists(folderPath + fileName);
        }

        /// <summary>
        /// Checked before each write of Water20.fxh or Water20.bak; when it returns false, the
        /// caller shows the shaderfail alert instead of writing.
        /// </summary>
        public bool fileAccessable(string folderPath, string fileName) {
            bool accessable = true;
            // Fails when the file exists and its attributes include ReadOnly, alone or together
            // with another flag such as Archive. A missing file passes, because it is created.
            if (fileExists(folderPath, fileName) && (new System.IO.FileInfo(folderPath + fileName).Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) accessable = false;
            return accessable;
        }

        /// <summary>
        /// Reads every setting from the program's 3.0 key, then copies the values into the
        /// controls. Each value must exist, since registryGetValue expects it. Assigning the four
        /// text boxes fires their TextChanged handlers, which write the same values straight back
        /// to the registry.
        /// </summary>
        private void moreScreen_Load(object sender, EventArgs e) {
            appPath = registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "AppPath");
            fsxAppPath = registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXAppPath");
            fsxCfgPath = registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXCFGPath");
            fsxShaderCachePath = registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXShaderCachePath");
            fsxShaderPath = registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXShaderPath");
            // The stored text is parsed as a 16-bit number: "2" becomes 2 and is then widened to
            // int.
            fsxShaderVersion = Convert.ToInt16(registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXShaderVersion"));
            slideShowTimerIntervals = Convert.ToInt16(registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "SlideShowTimerIntervals"));
            // Booleans are stored as "True" or "False" by the ToString calls in the shader
            // handlers and parsed back here.
            firstRun = Convert.ToBoolean(registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FirstRun"));
            language = registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "Language");
            fswcShader = Convert.ToBoolean(registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader"));
            // Each assignment fires the box's TextChanged handler, which copies the text into the
            // matching field and the registry again.
            textBox1.Text = fsxAppPath;
            textBox2.Text = fsxCfgPath;
            textBox3.Text = fsxShaderPath;
            textBox4.Text = fsxShaderCachePath;
            // The track bar gets the same value just read into slideShowTimerIntervals. On the
            // custom controls, updateAnimation is called after each change to their value, state
            // or text, here and throughout.
            trackBar1.Value = Convert.ToInt16(registryGetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "SlideShowTimerIntervals"));
            trackBar1.updateAnimation();
            // Version 1 checks the first radio button; any other number checks the second. Both
            // Checked values are set explicitly, because these custom radio buttons do not clear
            // each other.
            if (fsxShaderVersion == 1) {
                radioButton1.Checked = true;
                radioButton2.Checked = false;
            }
            else {
                radioButton1.Checked = false;
                radioButton2.Checked = true;
            }
            // With the replacement installed, only the two restore buttons are usable; with it
            // absent, only Set is.
            if (fswcShader) {
                mediumButton1.Enabled = false;
                mediumButton2.Enabled = true;
                mediumButton3.Enabled = true;
            }
            else {
                mediumButton1.Enabled = true;
                mediumButton2.Enabled = false;
                mediumButton3.Enabled = false;
            }
            languageBox1.ButtonText = language;
            // The flag path is built with backslashes and then converted to the platform's
            // directory separator, which on Windows leaves it unchanged. The file <language>.gif
            // must exist, e.g. Language Flags\English (UK).gif.
            languageBox1.Icon = new Bitmap((appPath + "Language Flags\\" + language + ".gif").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            // The language box gets its folder before updateList is called, so the list is built
            // from the Languages folder.
            languageBox1.Path = appPath + "Languages\\";
            languageBox1.updateList();
            languageBox1.updateAnimation();
            // setLanguage sets the translated captions before the updateAnimation calls that
            // follow, so those calls run with the new text.
            setLanguage(language);
            titleBar1.updateAnimation();
            radioButton1.updateAnimation();
            radioButton2.updateAnimation();
        }

        /// <summary>
        /// Loads &lt;appPath&gt;Languages\&lt;language&gt;.lng as an IniFile and reads each caption
        /// by section and key. For example, section "browse", key "text" gives the caption of all
        /// four Browse buttons. The file object stays in languageFile for later hints and messages,
        /// and Refresh repaints the form once every caption is set.
        /// </summary>
        public void setLanguage(string language) {
            languageFile = new IniFile(appPath + "Languages\\" + language + ".lng");
            bigButton1.ButtonText = languageFile.IniReadValue("done", "text");
            bigButton2.ButtonText = languageFile.IniReadValue("help", "text");
            radioButton1.ButtonText = languageFile.IniReadValue("version", "cleansp1");
            radioButton2.ButtonText = languageFile.IniReadValue("version", "sp2acceleration");
            label1.Text = languageFile.IniReadValue("groups", "version");
            label2.Text = languageFile.IniReadValue("groups", "shaderfile");
            label3.Text = languageFile.IniReadValue("groups", "programdirectories");
            label4.Text = languageFile.IniReadValue("language", "text");
            trackBar1.ButtonText = languageFile.IniReadValue("slideshowtimer", "text");
            mediumButton1.ButtonText = languageFile.IniReadValue("setshader", "text");
            mediumButton2.ButtonText = languageFile.IniReadValue("restorebackup", "text");
            mediumButton3.ButtonText = languageFile.IniReadValue("restoredefault", "text");
            label5.Text = languageFile.IniReadValue("programdirectories", "fsxpath");
            label6.Text = languageFile.IniReadValue("programdirectories", "fsxcfgpath");
            label7.Text = languageFile.IniReadValue("programdirectories", "fsxshaderpath");
            label8.Text = languageFile.IniReadValue("programdirectories", "fsxshadercachepath");
            smallButton1.ButtonText = languageFile.IniReadValue("browse", "text");
            smallButton2.ButtonText = languageFile.IniReadValue("browse", "text");
            smallButton3.ButtonText = languageFile.IniReadValue("browse", "text");
            smallButton4.ButtonText = languageFile.IniReadValue("browse", "text");
            titleBar1.ButtonText = languageFile.IniReadValue("moretitle", "text");
            // The window title and the drawn title bar share the moretitle entry.
            Text = languageFile.IniReadValue("moretitle", "text");
            Refresh();
        }

        /// <summary>
        /// Only the track bar value is saved here. The paths, version and language were already
        /// written when they changed.
        /// </summary>
        private void bigButton1_Click(object sender, EventArgs e) {
            slideShowTimerIntervals = trackBar1.Value;
            // Stored as text, e.g. 4 becomes "4", matching the Convert.ToInt16 parse in
            // moreScreen_Load.
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "SlideShowTimerIntervals", slideShowTimerIntervals.ToString(), Microsoft.Win32.RegistryValueKind.String);
            Close();
        }

        /// <summary>
        /// Unchecks the other radio button by hand and saves version 1. If the replacement shader
        /// is installed, it is rewritten from the sv1 variant so the installed file matches the
        /// chosen version; with fswcShader false, nothing else happens.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e) {
            radioButton2.Checked = false;
            radioButton2.updateAnimation();
            fsxShaderVersion = 1;
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXShaderVersion", fsxShaderVersion.ToString(), Microsoft.Win32.RegistryValueKind.String);
            if (fswcShader) {
                bool errorOccurred = false;
                // FileMode.Open does not create the file, so Water20.sv1.new must exist under
                // Shader Files. It is read as ASCII.
                System.IO.FileStream fileStream1 = new System.IO.FileStream(appPath + "Shader Files\\Water20.sv1.new", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
                string newShader = streamReader1.ReadToEnd();
                streamReader1.Close();
                string[] newShaderSplit;
                // With NewLine as CR LF, splitting and then appending NewLine after every piece
                // returns the text with one extra NewLine at the end: "a CR LF b" gives the pieces
                // "a" and "b" and is rebuilt as "a CR LF b CR LF". Every shader copy in this class
                // repeats this step.
                newShaderSplit = newShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                newShader = "";
                for (int loopCounter = 0; loopCounter < newShaderSplit.Length; loopCounter++) newShader = newShader + newShaderSplit[loopCounter] + Environment.NewLine;
                // A read-only Water20.fxh is not touched; a missing one passes the check and is
                // created by the writer.
                if (fileAccessable(fsxShaderPath + "Terrain\\", "Water20.fxh")) {
                    // Passing false for append overwrites the whole file, or creates it if it is
                    // absent.
                    System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(fsxShaderPath + "Terrain\\" + "Water20.fxh", false, System.Text.Encoding.ASCII);
                    streamWriter1.Write(newShader);
                    streamWriter1.Close();
                }
                else {
                    alertMessage alertMessage1 = new alertMessage();
                    alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                    alertMessage1.ShowDialog();
                    alertMessage1.Close();
                    errorOccurred = true;
                }
                // The cache step runs even when the shader write failed, and either failure sets
                // errorOccurred. The Terrain cache folder is deleted recursively, and only when no
                // file inside it is read-only.
                if (folderExists(fsxShaderCachePath + "Terrain")) {
                    if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                        System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                    }
                    else {
                        alertMessage alertMessage1 = new alertMessage();
                        alertMessage1.appPath = appPath;
                        alertMessage1.setFromLanguage(language);
                        alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                        alertMessage1.ShowDialog();
                        alertMessage1.Close();
                        errorOccurred = true;

                    }
                }
                // Only when both steps succeeded are the flag, the registry value and the buttons
                // updated. On failure they keep their old state, even if the shader file was
                // already written before the cache step failed.
                if (!errorOccurred) {
                    fswcShader = true;
                    registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader", fswcShader.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    infoMessage infoMessage1 = new infoMessage();
                    infoMessage1.appPath = appPath;
                    infoMessage1.setFromLanguage(language);
                    infoMessage1.text = languageFile.IniReadValue("messages", "applyshader");
                    infoMessage1.ShowDialog();
                    infoMessage1.Close();
                    mediumButton1.Enabled = false;
                    mediumButton2.Enabled = true;
                    mediumButton3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same steps as radioButton1_Click for version 2: it unchecks the first radio button,
        /// saves 2 and, when the replacement shader is installed, rewrites it from the sv2 variant
        /// with the same write, cache and error steps.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e) {
            radioButton1.Checked = false;
            radioButton1.updateAnimation();
            fsxShaderVersion = 2;
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXShaderVersion", fsxShaderVersion.ToString(), Microsoft.Win32.RegistryValueKind.String);
            if (fswcShader) {
                bool errorOccurred = false;
                // Water20.sv2.new must exist under Shader Files, because FileMode.Open does not
                // create it.
                System.IO.FileStream fileStream1 = new System.IO.FileStream(appPath + "Shader Files\\Water20.sv2.new", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
                string newShader = streamReader1.ReadToEnd();
                streamReader1.Close();
                string[] newShaderSplit;
                newShaderSplit = newShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                newShader = "";
                for (int loopCounter = 0; loopCounter < newShaderSplit.Length; loopCounter++) newShader = newShader + newShaderSplit[loopCounter] + Environment.NewLine;
                if (fileAccessable(fsxShaderPath + "Terrain\\", "Water20.fxh")) {
                    System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(fsxShaderPath + "Terrain\\" + "Water20.fxh", false, System.Text.Encoding.ASCII);
                    streamWriter1.Write(newShader);
                    streamWriter1.Close();
                }
                else {
                    alertMessage alertMessage1 = new alertMessage();
                    alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                    alertMessage1.ShowDialog();
                    alertMessage1.Close();
                    errorOccurred = true;
                }
                // Deleted only when no file inside is read-only; otherwise the cachefail alert is
                // shown and errorOccurred is set.
                if (folderExists(fsxShaderCachePath + "Terrain")) {
                    if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                        System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                    }
                    else {
                        alertMessage alertMessage1 = new alertMessage();
                        alertMessage1.appPath = appPath;
                        alertMessage1.setFromLanguage(language);
                        alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                        alertMessage1.ShowDialog();
                        alertMessage1.Close();
                        errorOccurred = true;
                    }
                }
                // Same success rule as the version 1 handler: the flag, the registry value and the
                // buttons change only when both steps succeeded.
                if (!errorOccurred) {
                    fswcShader = true;
                    registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader", fswcShader.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    infoMessage infoMessage1 = new infoMessage();
                    infoMessage1.appPath = appPath;
                    infoMessage1.setFromLanguage(language);
                    infoMessage1.text = languageFile.IniReadValue("messages", "applyshader");
                    infoMessage1.ShowDialog();
                    infoMessage1.Close();
                    mediumButton1.Enabled = false;
                    mediumButton2.Enabled = true;
                    mediumButton3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// By the time this runs, the language box already holds the newly picked name in
        /// ButtonText. That name is saved to the registry and then used to reload every caption.
        /// </summary>
        private void languageBox1_LanguageChanged(object sender, EventArgs e) {
            language = languageBox1.ButtonText;
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "Language", language, Microsoft.Win32.RegistryValueKind.String);
            setLanguage(language);
            titleBar1.updateAnimation();
            radioButton1.updateAnimation();
            radioButton2.updateAnimation();
        }

        /// <summary>
        /// Draws two grooves, each as a dark line with a lighter line one pixel right and one pixel
        /// down. One runs across from x 24 to 617 at y 358 and 359; the other runs down at x 405
        /// and 406 from y 366 to 410. The using block disposes both pens after each paint.
        /// </summary>
        private void moreScreen_Paint(object sender, PaintEventArgs e) {
            using (Pen darkPen = new Pen(Color.FromArgb(181, 189, 206)), lightPen = new Pen(Color.FromArgb(221, 229, 246))) {
                e.Graphics.DrawLine(darkPen, new Point(24, 358), new Point(616, 358));  // grouping line
                e.Graphics.DrawLine(lightPen, new Point(25, 359), new Point(617, 359));  // grouping line
                e.Graphics.DrawLine(darkPen, new Point(405, 366), new Point(405, 409));  // grouping line
                e.Graphics.DrawLine(lightPen, new Point(406, 367), new Point(406, 410));  // grouping line
            }
        }

        /// <summary>
        /// Reads the description key from the given section of the current language file, so each
        /// control's hint follows the selected language; languageFile must already be set.
        /// </summary>
        public void setStatusBarText(string group) {
                statusBar1.ButtonText = languageFile.IniReadValue(group, "description");
                statusBar1.updateAnimation();
        }

        /// <summary>
        /// Skips the update when the bar is already empty, so the many MouseMove calls leave it
        /// untouched.
        /// </summary>
        public void clearStatusBarText() {
            if (statusBar1.ButtonText !="") {
                statusBar1.ButtonText = "";
                statusBar1.updateAnimation();
            }
        }

        /// <summary>
        /// Each MouseEnter shows its control's hint, and the next MouseMove over the form or title
        /// bar clears it again.
        /// </summary>
        private void radioButton1_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("cleansp1");
        }

        private void radioButton2_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("sp2acceleration");
        }

        private void mediumButton1_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("setshader");
        }

        private void mediumButton2_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("restorebackup");
        }

        private void mediumButton3_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("restoredefault");
        }

        /// <summary>
        /// All four Browse buttons share the browse hint.
        /// </summary>
        private void smallButton1_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("browse");
        }

        private void smallButton2_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("browse");
        }

        private void smallButton3_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("browse");
        }

        private void smallButton4_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("browse");
        }

        private void languageBox1_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("language");
        }

        private void trackBar1_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("slideshowtimer");
        }

        private void bigButton2_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("help");
        }

        private void bigButton1_MouseEnter(object sender, EventArgs e) {
            setStatusBarText("done");
        }

        /// <summary>
        /// Starts a drag only when the cursor is less than 43 pixels below the form's top edge, in
        /// screen coordinates. With the form at Y 100, a press at Y 130 starts a drag and a press
        /// at Y 150 does not. Cursor and form positions are captured so that MouseMove can move the
        /// form by the cursor's offset.
        /// </summary>
        private void moreScreen_MouseDown(object sender, MouseEventArgs e) {
            if (Cursor.Position.Y < this.Location.Y + 43) {
                dragWindow = true;
                mouseDragX = Cursor.Position.X;
                mouseDragY = Cursor.Position.Y;
                formLocation = this.DesktopLocation;
                formDragX = formLocation.X;
                formDragY = formLocation.Y;
            }
            else {
                dragWindow = false;
            }
        }

        /// <summary>
        /// Ends any drag; later moves leave the form where it is.
        /// </summary>
        private void moreScreen_MouseUp(object sender, EventArgs e) {
            dragWindow = false;
        }

        /// <summary>
        /// While dragging, the form keeps its starting offset from the cursor. Started with the
        /// form at (200, 100) and the cursor at (250, 120), a cursor at (270, 115) places the form
        /// at (220, 95). Every move also clears the status bar and calls reset on each of the seven
        /// medium and small buttons.
        /// </summary>
        private void moreScreen_MouseMove(object sender, MouseEventArgs e) {
            if (dragWindow) {
                this.DesktopLocation = new Point(formDragX - (mouseDragX - Cursor.Position.X), formDragY - (mouseDragY - Cursor.Position.Y));
            }
            clearStatusBarText();
            mediumButton1.reset();
            mediumButton2.reset();
            mediumButton3.reset();
            smallButton1.reset();
            smallButton2.reset();
            smallButton3.reset();
            smallButton4.reset();
        }

        /// <summary>
        /// Same test as moreScreen_MouseDown. The title bar is its own control and receives the
        /// mouse events over it, so drags that start on it need these handlers.
        /// </summary>
        private void titleBar1_MouseDown(object sender, MouseEventArgs e) {
            if (Cursor.Position.Y < this.Location.Y + 43) {
                dragWindow = true;
                mouseDragX = Cursor.Position.X;
                mouseDragY = Cursor.Position.Y;
                formLocation = this.DesktopLocation;
                formDragX = formLocation.X;
                formDragY = formLocation.Y;
            }
            else {
                dragWindow = false;
            }
        }

        /// <summary>
        /// Ends a drag that was started on the title bar.
        /// </summary>
        private void titleBar1_MouseUp(object sender, EventArgs e) {
            dragWindow = false;
        }

        /// <summary>
        /// Same movement, status-bar and reset steps as moreScreen_MouseMove, for moves over the
        /// title bar.
        /// </summary>
        private void titleBar1_MouseMove(object sender, MouseEventArgs e) {
            if (dragWindow) {
                this.DesktopLocation = new Point(formDragX - (mouseDragX - Cursor.Position.X), formDragY - (mouseDragY - Cursor.Position.Y));
            }
            clearStatusBarText();
            mediumButton1.reset();
            mediumButton2.reset();
            mediumButton3.reset();
            smallButton1.reset();
            smallButton2.reset();
            smallButton3.reset();
            smallButton4.reset();
        }

        /// <summary>
        /// Copies the installed Water20.fxh into Shader Files\Water20.bak with the same newline
        /// step, then deletes the Terrain cache folder. The installed file must exist. Failures are
        /// shown only as alerts and nothing is returned, so mediumButton1_Click goes on with the
        /// replacement either way.
        /// </summary>
        public void backupShader() {
            System.IO.FileStream fileStream1 = new System.IO.FileStream(fsxShaderPath + "Terrain\\Water20.fxh", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
            string currentShader = streamReader1.ReadToEnd();
            streamReader1.Close();
            string[] currentShaderSplit;
            currentShaderSplit = currentShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            currentShader = "";
            for (int loopCounter = 0; loopCounter < currentShaderSplit.Length; loopCounter++) currentShader = currentShader + currentShaderSplit[loopCounter] + Environment.NewLine;
            // A read-only Water20.bak blocks the backup; a missing one is created.
            if (fileAccessable(appPath + "Shader Files\\", "Water20.bak")) {
                System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(appPath + "Shader Files\\" + "Water20.bak", false, System.Text.Encoding.ASCII);
                streamWriter1.Write(currentShader);
                streamWriter1.Close();
            }
            else {
                alertMessage alertMessage1 = new alertMessage();
                alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                alertMessage1.ShowDialog();
                alertMessage1.Close();
            }
            if (folderExists(fsxShaderCachePath + "Terrain")) {
                if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                    System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                }
                else {
                    alertMessage alertMessage1 = new alertMessage();
                    alertMessage1.appPath = appPath;
                    alertMessage1.setFromLanguage(language);
                    alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                    alertMessage1.ShowDialog();
                    alertMessage1.Close();
                }
            }
        }

        /// <summary>
        /// Runs only while the stock shader is in place. backupShader runs first, before the file
        /// is overwritten, so Water20.bak holds the earlier file for Restore Back-up. Version 1
        /// selects the sv1 replacement and any other number the sv2 one; both branches then write,
        /// clear the cache and, on success, set the flag and leave only the restore buttons
        /// enabled.
        /// </summary>
        private void mediumButton1_Click(object sender, EventArgs e) {
            if (!fswcShader) {
                backupShader();
                if (fsxShaderVersion == 1) {
                    bool errorOccurred = false;
                    System.IO.FileStream fileStream1 = new System.IO.FileStream(appPath + "Shader Files\\Water20.sv1.new", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
                    string newShader = streamReader1.ReadToEnd();
                    streamReader1.Close();
                    string[] newShaderSplit;
                    newShaderSplit = newShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    newShader = "";
                    for (int loopCounter = 0; loopCounter < newShaderSplit.Length; loopCounter++) newShader = newShader + newShaderSplit[loopCounter] + Environment.NewLine;
                    if (fileAccessable(fsxShaderPath + "Terrain\\", "Water20.fxh")) {
                        System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(fsxShaderPath + "Terrain\\" + "Water20.fxh", false, System.Text.Encoding.ASCII);
                        streamWriter1.Write(newShader);
                        streamWriter1.Close();
                    }
                    else {
                        alertMessage alertMessage1 = new alertMessage();
                        alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                        alertMessage1.ShowDialog();
                        alertMessage1.Close();
                        errorOccurred = true;
                    }
                    // backupShader has normally just deleted this folder, so folderExists is
                    // usually false here and the step is skipped.
                    if (folderExists(fsxShaderCachePath + "Terrain")) {
                        if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                            System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                        }
                        else {
                            alertMessage alertMessage1 = new alertMessage();
                            alertMessage1.appPath = appPath;
                            alertMessage1.setFromLanguage(language);
                            alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                            alertMessage1.ShowDialog();
                            alertMessage1.Close();
                            errorOccurred = true;
                        }
                    }
                    // The flag is saved as "True" and the Set button is disabled, which matches
                    // how moreScreen_Load sets the buttons on the next start.
                    if (!errorOccurred) {
                        fswcShader = true;
                        registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader", fswcShader.ToString(), Microsoft.Win32.RegistryValueKind.String);
                        infoMessage infoMessage1 = new infoMessage();
                        infoMessage1.appPath = appPath;
                        infoMessage1.setFromLanguage(language);
                        infoMessage1.text = languageFile.IniReadValue("messages", "applyshader");
                        infoMessage1.ShowDialog();
                        infoMessage1.Close();
                        mediumButton1.Enabled = false;
                        mediumButton2.Enabled = true;
                        mediumButton3.Enabled = true;
                    }
                }
                else {
                    // Same steps as the version 1 branch, using Water20.sv2.new.
                    bool errorOccurred = false;
                    System.IO.FileStream fileStream1 = new System.IO.FileStream(appPath + "Shader Files\\Water20.sv2.new", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
                    string newShader = streamReader1.ReadToEnd();
                    streamReader1.Close();
                    string[] newShaderSplit;
                    newShaderSplit = newShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    newShader = "";
                    for (int loopCounter = 0; loopCounter < newShaderSplit.Length; loopCounter++) newShader = newShader + newShaderSplit[loopCounter] + Environment.NewLine;
                    if (fileAccessable(fsxShaderPath + "Terrain\\", "Water20.fxh")) {
                        System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(fsxShaderPath + "Terrain\\" + "Water20.fxh", false, System.Text.Encoding.ASCII);
                        streamWriter1.Write(newShader);
                        streamWriter1.Close();
                    }
                    else {
                        alertMessage alertMessage1 = new alertMessage();
                        alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                        alertMessage1.ShowDialog();
                        alertMessage1.Close();
                        errorOccurred = true;
                    }
                    if (folderExists(fsxShaderCachePath + "Terrain")) {
                        if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                            System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                        }
                        else {
                            alertMessage alertMessage1 = new alertMessage();
                            alertMessage1.appPath = appPath;
                            alertMessage1.setFromLanguage(language);
                            alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                            alertMessage1.ShowDialog();
                            alertMessage1.Close();
                            errorOccurred = true;

                        }
                    }
                    if (!errorOccurred) {
                        fswcShader = true;
                        registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader", fswcShader.ToString(), Microsoft.Win32.RegistryValueKind.String);
                        infoMessage infoMessage1 = new infoMessage();
                        infoMessage1.appPath = appPath;
                        infoMessage1.setFromLanguage(language);
                        infoMessage1.text = languageFile.IniReadValue("messages", "applyshader");
                        infoMessage1.ShowDialog();
                        infoMessage1.Close();
                        mediumButton1.Enabled = false;
                        mediumButton2.Enabled = true;
                        mediumButton3.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Proceeds only after a yes answer. The backup written by backupShader is copied back over
        /// Water20.fxh with the same newline step, read-only check and cache deletion. On success
        /// the flag becomes false, Set is enabled again, Restore Back-up is disabled and Restore
        /// Default stays enabled.
        /// </summary>
        private void mediumButton2_Click(object sender, EventArgs e) {
            questionMessage questionMessage1 = new questionMessage();
            questionMessage1.appPath = appPath;
            questionMessage1.setFromLanguage(language);
            questionMessage1.text = languageFile.IniReadValue("messages", "restorebackup");
            questionMessage1.ShowDialog();
            if (questionMessage1.yes) {
                bool errorOccurred = false;
                // Water20.bak must exist; only backupShader writes it.
                System.IO.FileStream fileStream1 = new System.IO.FileStream(appPath + "Shader Files\\Water20.bak", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
                string originalShader = streamReader1.ReadToEnd();
                streamReader1.Close();
                string[] originalShaderSplit;
                // Each copy adds one trailing NewLine, so a file that has been backed up and then
                // restored ends with two more NewLines than it started with.
                originalShaderSplit = originalShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                originalShader = "";
                for (int loopCounter = 0; loopCounter < originalShaderSplit.Length; loopCounter++) originalShader = originalShader + originalShaderSplit[loopCounter] + Environment.NewLine;
                if (fileAccessable(fsxShaderPath + "Terrain\\", "Water20.fxh")) {
                    System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(fsxShaderPath + "Terrain\\" + "Water20.fxh", false, System.Text.Encoding.ASCII);
                    streamWriter1.Write(originalShader);
                    streamWriter1.Close();
                }
                else {
                    alertMessage alertMessage1 = new alertMessage();
                    alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                    alertMessage1.ShowDialog();
                    alertMessage1.Close();
                    errorOccurred = true;
                }
                if (folderExists(fsxShaderCachePath + "Terrain")) {
                    if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                        System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                    }
                    else {
                        alertMessage alertMessage1 = new alertMessage();
                        alertMessage1.appPath = appPath;
                        alertMessage1.setFromLanguage(language);
                        alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                        alertMessage1.ShowDialog();
                        alertMessage1.Close();
                        errorOccurred = true;
                    }
                }
                // Saved as "False", so on the next start moreScreen_Load enables Set and disables
                // both restore buttons.
                if (!errorOccurred) {
                    fswcShader = false;
                    registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader", fswcShader.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    infoMessage infoMessage1 = new infoMessage();
                    infoMessage1.appPath = appPath;
                    infoMessage1.setFromLanguage(language);
                    infoMessage1.text = languageFile.IniReadValue("messages", "restorebackupsuccess");
                    infoMessage1.ShowDialog();
                    infoMessage1.Close();
                    mediumButton1.Enabled = true;
                    mediumButton2.Enabled = false;
                    mediumButton3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// After a yes answer, writes back the default shader from the .dft file that matches
        /// fsxShaderVersion: sv1 for 1, sv2 for any other number. On success both restore buttons
        /// are disabled and Set is enabled, the same state moreScreen_Load gives when fswcShader is
        /// false.
        /// </summary>
        private void mediumButton3_Click(object sender, EventArgs e) {
            questionMessage questionMessage1 = new questionMessage();
            questionMessage1.appPath = appPath;
            questionMessage1.setFromLanguage(language);
            questionMessage1.text = languageFile.IniReadValue("messages", "restoreoriginal");
            questionMessage1.ShowDialog();
            if (questionMessage1.yes) {
                if (fsxShaderVersion == 1) {
                    bool errorOccurred = false;
                    // Water20.sv1.dft must exist under Shader Files.
                    System.IO.FileStream fileStream1 = new System.IO.FileStream(appPath + "Shader Files\\Water20.sv1.dft", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
                    string originalShader = streamReader1.ReadToEnd();
                    streamReader1.Close();
                    string[] originalShaderSplit;
                    originalShaderSplit = originalShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    originalShader = "";
                    for (int loopCounter = 0; loopCounter < originalShaderSplit.Length; loopCounter++) originalShader = originalShader + originalShaderSplit[loopCounter] + Environment.NewLine;
                    if (fileAccessable(fsxShaderPath + "Terrain\\", "Water20.fxh")) {
                        System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(fsxShaderPath + "Terrain\\" + "Water20.fxh", false, System.Text.Encoding.ASCII);
                        streamWriter1.Write(originalShader);
                        streamWriter1.Close();
                    }
                    else {
                        alertMessage alertMessage1 = new alertMessage();
                        alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                        alertMessage1.ShowDialog();
                        alertMessage1.Close();
                        errorOccurred = true;
                    }
                    if (folderExists(fsxShaderCachePath + "Terrain")) {
                        if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                            System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                        }
                        else {
                            alertMessage alertMessage1 = new alertMessage();
                            alertMessage1.appPath = appPath;
                            alertMessage1.setFromLanguage(language);
                            alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                            alertMessage1.ShowDialog();
                            alertMessage1.Close();
                            errorOccurred = true;
                        }
                    }
                    // Flag, registry value and buttons change only when both the write and the
                    // cache step succeeded.
                    if (!errorOccurred) {
                        fswcShader = false;
                        registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader", fswcShader.ToString(), Microsoft.Win32.RegistryValueKind.String);
                        infoMessage infoMessage1 = new infoMessage();
                        infoMessage1.appPath = appPath;
                        infoMessage1.setFromLanguage(language);
                        infoMessage1.text = languageFile.IniReadValue("messages", "restoreoriginalsuccess");
                        infoMessage1.ShowDialog();
                        infoMessage1.Close();
                        mediumButton1.Enabled = true;
                        mediumButton2.Enabled = false;
                        mediumButton3.Enabled = false;
                    }
                }
                else {
                    // Default for version 2; otherwise the same steps as the branch above.
                    bool errorOccurred = false;
                    System.IO.FileStream fileStream1 = new System.IO.FileStream(appPath + "Shader Files\\Water20.sv2.dft", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader streamReader1 = new System.IO.StreamReader(fileStream1, System.Text.Encoding.ASCII);
                    string originalShader = streamReader1.ReadToEnd();
                    streamReader1.Close();
                    string[] originalShaderSplit;
                    originalShaderSplit = originalShader.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    originalShader = "";
                    for (int loopCounter = 0; loopCounter < originalShaderSplit.Length; loopCounter++) originalShader = originalShader + originalShaderSplit[loopCounter] + Environment.NewLine;
                    if (fileAccessable(fsxShaderPath + "Terrain\\", "Water20.fxh")) {
                        System.IO.StreamWriter streamWriter1 = new System.IO.StreamWriter(fsxShaderPath + "Terrain\\" + "Water20.fxh", false, System.Text.Encoding.ASCII);
                        streamWriter1.Write(originalShader);
                        streamWriter1.Close();
                    }
                    else {
                        alertMessage alertMessage1 = new alertMessage();
                        alertMessage1.text = languageFile.IniReadValue("messages", "shaderfail");
                        alertMessage1.ShowDialog();
                        alertMessage1.Close();
                        errorOccurred = true;
                    }
                    if (folderExists(fsxShaderCachePath + "Terrain")) {
                        if (folderAccessable(fsxShaderCachePath + "Terrain")) {
                            System.IO.Directory.Delete(fsxShaderCachePath + "Terrain", true);
                        }
                        else {
                            alertMessage alertMessage1 = new alertMessage();
                            alertMessage1.appPath = appPath;
                            alertMessage1.setFromLanguage(language);
                            alertMessage1.text = languageFile.IniReadValue("messages", "cachefail");
                            alertMessage1.ShowDialog();
                            alertMessage1.Close();
                            errorOccurred = true;
                        }
                    }
                    if (!errorOccurred) {
                        fswcShader = false;
                        registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSWCShader", fswcShader.ToString(), Microsoft.Win32.RegistryValueKind.String);
                        infoMessage infoMessage1 = new infoMessage();
                        infoMessage1.appPath = appPath;
                        infoMessage1.setFromLanguage(language);
                        infoMessage1.text = languageFile.IniReadValue("messages", "restoreoriginalsuccess");
                        infoMessage1.ShowDialog();
                        infoMessage1.Close();
                        mediumButton1.Enabled = true;
                        mediumButton2.Enabled = false;
                        mediumButton3.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fires on every change to the text, including each keystroke and the assignments made by
        /// moreScreen_Load, the Browse buttons and the Leave handler, and saves the current text
        /// each time. The field is updated first, so later shader operations use the new path.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e) {
            fsxAppPath = textBox1.Text;
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXAppPath", fsxAppPath, Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// Same rule for the CFG path, saved as FSXCFGPath.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e) {
            fsxCfgPath = textBox2.Text;
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXCFGPath", fsxCfgPath, Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// Same rule for the shader folder; every read and write of Terrain\Water20.fxh is built
        /// from this value.
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e) {
            fsxShaderPath = textBox3.Text;
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXShaderPath", fsxShaderPath, Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// Same rule for the shader cache folder, whose Terrain subfolder the shader operations
        /// delete.
        /// </summary>
        private void textBox4_TextChanged(object sender, EventArgs e) {
            fsxShaderCachePath = textBox4.Text;
            registrySetValue("Software\\Brightwave Labs\\FS Water Configurator\\3.0\\", "FSXShaderCachePath", fsxShaderCachePath, Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// Reset clears the previous selection, so an empty SelectedPath after ShowDialog means no
        /// folder was chosen and the box keeps its text. Otherwise the chosen path goes into the
        /// box, which fires TextChanged and saves it. A trailing backslash is added only when the
        /// box's Leave event fires.
        /// </summary>
        private void smallButton1_Click(object sender, EventArgs e) {
            folderBrowserDialog1.Reset();
            folderBrowserDialog1.ShowDialog();
            if (folderBrowserDialog1.SelectedPath != "") textBox1.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Same as smallButton1_Click, for the CFG path box.
        /// </summary>
        private void smallButton2_Click(object sender, EventArgs e) {
            folderBrowserDialog1.Reset();
            folderBrowserDialog1.ShowDialog();
            if (folderBrowserDialog1.SelectedPath != "") textBox2.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Same as smallButton1_Click, for the shader path box.
        /// </summary>
        private void smallButton3_Click(object sender, EventArgs e) {
            folderBrowserDialog1.Reset();
            folderBrowserDialog1.ShowDialog();
            if (folderBrowserDialog1.SelectedPath != "") textBox3.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Same as smallButton1_Click, for the shader cache path box.
        /// </summary>
        private void smallButton4_Click(object sender, EventArgs e) {
            folderBrowserDialog1.Reset();
            folderBrowserDialog1.ShowDialog();
            if (folderBrowserDialog1.SelectedPath != "") textBox4.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// Opens the introduction page in the English (UK) help folder through Process.Start. A
        /// Win32Exception shows its message only for the one error code tested, and a
        /// Win32Exception with any other code shows nothing. Any other exception shows its message
        /// in a message box.
        /// </summary>
        public void showHelp() {
            string url = appPath + "\\Help Files\\English (UK)\\introduction.htm";
            try {
                System.Diagnostics.Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception noBrowser) {
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception theProblem) { MessageBox.Show(theProblem.Message); }
        }

        /// <summary>
        /// Help always opens the English (UK) pages, whatever language is selected.
        /// </summary>
        private void bigButton2_Click(object sender, EventArgs e) {
            showHelp();
        }

        /// <summary>
        /// Adds the trailing backslash that the path concatenations rely on: "...\ShadersHLSL"
        /// becomes "...\ShadersHLSL\". The change fires TextChanged, which saves the corrected
        /// path. An empty box becomes a single backslash.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e) {
            if (!textBox1.Text.EndsWith("\\")) textBox1.Text += "\\";
        }

        /// <summary>
        /// Same trailing-backslash rule for the CFG path box.
        /// </summary>
        private void textBox2_Leave(object sender, EventArgs e) {
            if (!textBox2.Text.EndsWith("\\")) textBox2.Text += "\\";
        }

        /// <summary>
        /// Same trailing-backslash rule for the shader path box.
        /// </summary>
        private void textBox3_Leave(object sender, EventArgs e) {
            if (!textBox3.Text.EndsWith("\\")) textBox3.Text += "\\";
        }

        /// <summary>
        /// Same trailing-backslash rule for the shader cache path box.
        /// </summary>
        private void textBox4_Leave(object sender, EventArgs e) {
            if (!textBox4.Text.EndsWith("\\")) textBox4.Text += "\\";
        }

    }

}
