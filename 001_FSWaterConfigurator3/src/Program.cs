/*
 * Builds the settings window, fills in any registry values it will read, then runs it. The
 * defaults come from the window itself, so the window must exist before they are written, and they
 * must be written before it runs.
 */
using System;
using System.Windows.Forms;

namespace FS_Water_Configurator_3 {
    public static class Program {

        [STAThread]
        static void Main() {
            moreScreen moreScreen1 = new moreScreen();
            writeDefaults(moreScreen1);
            Application.Run(moreScreen1);
        }

        /// <summary>
        /// moreScreen_Load reads ten values that must already exist. This creates the key and
        /// writes each missing value as a string, the folders from the designer's texts; values
        /// already stored are kept.
        /// </summary>
        public static void writeDefaults(moreScreen moreScreen1) {
            string registryKeyPath = "Software\\Brightwave Labs\\FS Water Configurator\\3.0\\";
            // Each row is a value name and its default. GetLength(0) counts the ten rows, so a new
            // setting needs only a new row.
            string[,] defaults = {
                { "AppPath", moreScreen1.appPath },
                { "FSXAppPath", moreScreen1.Controls["textBox1"].Text },
                { "FSXCFGPath", moreScreen1.Controls["textBox2"].Text },
                { "FSXShaderPath", moreScreen1.Controls["textBox3"].Text },
                { "FSXShaderCachePath", moreScreen1.Controls["textBox4"].Text },
                { "FSXShaderVersion", "1" },
                { "SlideShowTimerIntervals", "4" },
                { "FirstRun", "True" },
                { "Language", "English (UK)" },
                { "FSWCShader", "False" } };
            if (!moreScreen1.registryKeyExists(registryKeyPath)) moreScreen1.registryCreateKey(registryKeyPath);
            for (int loopCounter = 0; loopCounter < defaults.GetLength(0); loopCounter++) {
                if (!moreScreen1.registryValueExists(registryKeyPath, defaults[loopCounter, 0])) {
                    // Every default is stored as a string, so FSXShaderVersion holds "1" and
                    // FirstRun holds "True" rather than a number or a flag.
                    moreScreen1.registrySetValue(registryKeyPath, defaults[loopCounter, 0], defaults[loopCounter, 1], Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }
    }
}
