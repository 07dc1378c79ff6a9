using System;
using System.Windows.Forms;
using Ini;

namespace FS_Water_Configurator_3 {
    /// <summary>
    /// Shows text with an OK button that closes it. Its captions stay as the designer set them
    /// unless setFromLanguage reads them from a language file.
    /// </summary>
    public partial class alertMessage: Form {

        public string text, appPath;
        protected string titleSection = "alert", buttonSection = "ok";
        protected IniFile languageFile;

        public alertMessage() {
            InitializeComponent();
        }

        public virtual void setFromLanguage(string language) {
            languageFile = new IniFile(appPath + "Languages\\" + language + ".lng");
            titleBar1.ButtonText = languageFile.IniReadValue(titleSection, "title");
            Text = titleBar1.ButtonText;
            bigButton1.ButtonText = languageFile.IniReadValue(buttonSection, "text");
        }

        private void alertMessage_Load(object sender, EventArgs e) {
            descriptionPanel1.ButtonText = text;
            descriptionPanel1.updateAnimation();
            titleBar1.updateAnimation();
        }

        private void bigButton1_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
