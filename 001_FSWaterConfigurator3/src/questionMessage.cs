/*
 * A Yes/No dialog built on the alert: the designer's OK button becomes Yes, and a second button,
 * No, is added in code. The caller reads yes once the dialog has closed.
 */
using System;

namespace FS_Water_Configurator_3 {
    /// <summary>
    /// Asks with Yes and No; both close it and only Yes sets yes.
    /// </summary>
    public class questionMessage: alertMessage {

        public bool yes;
        FSX_GUI.bigButton bigButton2;

        public questionMessage() {
            titleSection = "question";
            buttonSection = "yes";
            titleBar1.ButtonText = "Question";
            Text = titleBar1.ButtonText;
            bigButton1.ButtonText = "Yes";
            // The base class already wires its own handler to this button, and that handler closes
            // the form; this adds a second handler that records the answer.
            bigButton1.Click += new EventHandler(this.bigButton1_Click);
            bigButton2 = new FSX_GUI.bigButton();
            bigButton2.ButtonText = "No";
            bigButton2.Location = new System.Drawing.Point(140, 180);
            bigButton2.Name = "bigButton2";
            bigButton2.Click += new EventHandler(this.bigButton2_Click);
            Controls.Add(bigButton2);
        }

        public override void setFromLanguage(string language) {
            // The base call must come first, because it assigns languageFile, which the No caption
            // is then read from.
            base.setFromLanguage(language);
            bigButton2.ButtonText = languageFile.IniReadValue("no", "text");
        }

        private void bigButton1_Click(object sender, EventArgs e) {
            yes = true;
        }

        private void bigButton2_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
