/*
 * Runs the settings window the way the program starts it, then clicks its controls. Each test
 * checks the shader file, whether the shader cache folder still exists, the stored registry values
 * and the dialogs that came up. Modal dialogs and other windows are handled by a 20 ms timer,
 * which keeps ticking inside their message loops, so a test can click and then read the outcome.
 * Each test starts from a deleted registry key and its own fresh copy of the files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FS_Water_Configurator_3;
using FSX_GUI;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The window's jobs, run as Program starts it: the registry in a temporary folder, the program's
/// files and the simulator's (a copy of stubs/FSX) in a temporary folder for each test.
/// </summary>
public class MoreScreenTests : IDisposable
{
    /// <summary>
    /// The same key that Program writes its defaults under.
    /// </summary>
    const string Key = "Software\\Brightwave Labs\\FS Water Configurator\\3.0\\";
    readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string app, terrain, cache;
    readonly List<string> dialogs = new List<string>();
    readonly Timer answering = new Timer { Interval = 20 };
    moreScreen form;

    static MoreScreenTests()
    {
        // Mono reads its registry from the folder named here. It is set once, before any test
        // reaches Registry.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        // Exceptions in event handlers are thrown instead of being shown in a dialog, so they fail
        // the test.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
    }

    public MoreScreenTests()
    {
        // Passing false means a missing key is no error, so the first test also starts without the
        // key.
        Registry.LocalMachine.DeleteSubKeyTree(Key, false);
        app = Path.Combine(root, "app") + "/";
        foreach (string folder in new[] { "Languages", "Language Flags", "Shader Files", "Help Files" })
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder), app + folder);
        // The simulator stub sits four folders above the test binaries.
        Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/FSX"), Path.Combine(root, "FSX"));
        // terrain ends with a separator so file names can be appended to it. cache is a folder
        // whose existence the tests check.
        terrain = Path.Combine(root, "FSX/ShadersHLSL/Terrain/");
        cache = Path.Combine(root, "FSX/Shaders/Terrain");
    }

    public void Dispose()
    {
        answering.Dispose();
        if (form != null) form.Dispose();
        // Several tests make files read-only, so the attributes are reset first to let the
        // recursive delete remove them.
        foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories)) File.SetAttributes(file, FileAttributes.Normal);
        Directory.Delete(root, true);
    }

    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string folder in Directory.GetDirectories(from)) Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
    }

    static string Stored(string name)
    {
        return (string)Registry.LocalMachine.OpenSubKey(Key).GetValue(name);
    }

    static void Store(params string[] namesAndValues)
    {
        RegistryKey key = Registry.LocalMachine.CreateSubKey(Key);
        // Names and values alternate, so the count must be even. Each value is stored as a string.
        for (int i = 0; i < namesAndValues.Length; i += 2) key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
        key.Close();
    }

    Control Find(string name)
    {
        return form.Controls[name];
    }

    /// <summary>Starts as Program does, with the program's and simulator's folders stored.</summary>
    void Start(params string[] stored)
    {
        // The paths are stored before writeDefaults, so they are kept instead of the designer's
        // folders. The caller's values go in afterwards, over them.
        Store("AppPath", app, "FSXShaderPath", Path.Combine(root, "FSX/ShadersHLSL") + "\\", "FSXShaderCachePath", Path.Combine(root, "FSX/Shaders") + "\\");
        Store(stored);
        form = new moreScreen();
        Program.writeDefaults(form);
        form.Show();
    }

    /// <summary>Answers each dialog that opens by clicking the named button, noting its type, caption and text.</summary>
    void Answer(string button)
    {
        // The click comes from the timer because the dialog is modal and its message loop keeps
        // delivering ticks. ToList copies the open forms before a click closes one.
        answering.Tick += (sender, e) =>
        {
            foreach (alertMessage dialog in Application.OpenForms.OfType<alertMessage>().Where(f => f.Visible).ToList())
            {
                dialogs.Add(dialog.GetType().Name + " " + dialog.Text + ": " + dialog.text);
                Ui.Click(dialog.Controls[button]);
            }
        };
        answering.Start();
    }

    /// <summary>Closes each other window that opens, once seen has been told of it.</summary>
    void CloseOtherWindows(Action<Form> seen)
    {
        answering.Tick += (sender, e) =>
        {
            // Covers windows that are not alertMessage, such as the folder browser and a message
            // box. seen runs before each one closes, so it can set a result.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
            {
                seen(dialog);
                dialog.Close();
            }
        };
        answering.Start();
    }

    IEnumerable<bool> ShaderButtonsEnabled()
    {
        // The set-shader, restore-backup and restore-default buttons, in that order.
        return new[] { "mediumButton1", "mediumButton2", "mediumButton3" }.Select(name => Find(name).Enabled);
    }

    string Shader()
    {
        return File.ReadAllText(terrain + "Water20.fxh");
    }

    string ShaderFile(string name)
    {
        // The program's written shader ends with one more line ending than the source text, so
        // Environment.NewLine is appended to the expected text.
        return File.ReadAllText(app + "Shader Files/" + name) + Environment.NewLine;
    }

    [Fact]
    public void FirstStartWritesTheTenDefaultValues()
    {
        // Without Start nothing is stored first, so all ten values come from writeDefaults, and
        // the folders come from the designer's text boxes.
        form = new moreScreen();
        Program.writeDefaults(form);

        Assert.Equal(form.appPath, Stored("AppPath"));
        Assert.Equal("C:\\Program Files\\Microsoft Games\\Microsoft Flight Simulator X\\", Stored("FSXAppPath"));
        Assert.Equal("C:\\Documents and Settings\\Administrator\\Application Data\\Microsoft\\FSX\\", Stored("FSXCFGPath"));
        Assert.Equal("C:\\Program Files\\Microsoft Games\\Microsoft Flight Simulator X\\ShadersHLSL\\", Stored("FSXShaderPath"));
        Assert.Equal("C:\\Documents and Settings\\Administrator\\Local Data\\Application Data\\Microsoft\\FSX\\Shaders\\", Stored("FSXShaderCachePath"));
        Assert.Equal(new[] { "1", "4", "True", "English (UK)", "False" },
            new[] { "FSXShaderVersion", "SlideShowTimerIntervals", "FirstRun", "Language", "FSWCShader" }.Select(Stored));
    }

    [Fact]
    public void StartKeepsStoredValuesAndShowsThem()
    {
        // Stored values survive writeDefaults and drive the window. Version 2 checks the second
        // radio, 7 sets the slider, and an applied FSWC shader disables only the set button.
        Start("FSXShaderVersion", "2", "SlideShowTimerIntervals", "7", "FSWCShader", "True", "FSXAppPath", "/sim/");

        Assert.Equal(new[] { "2", "7", "True", "/sim/", app }, new[] { "FSXShaderVersion", "SlideShowTimerIntervals", "FSWCShader", "FSXAppPath", "AppPath" }.Select(Stored));
        Assert.Equal("FSWC - More Functions", form.Text);
        Assert.Equal("Done", ((bigButton)Find("bigButton1")).ButtonText);
        Assert.Equal("/sim/", Find("textBox1").Text);
        Assert.False(((FSX_GUI.radioButton)Find("radioButton1")).Checked);
        Assert.True(((FSX_GUI.radioButton)Find("radioButton2")).Checked);
        Assert.Equal(7, ((FSX_GUI.trackBar)Find("trackBar1")).Value);
        Assert.Equal(new[] { false, true, true }, ShaderButtonsEnabled());
        languageBox languages = (languageBox)Find("languageBox1");
        Assert.Equal("English (UK)", languages.ButtonText);
        Assert.NotNull(languages.Icon);
    }

    [Fact]
    public void SetShaderBacksUpWritesTheVariantAndClearsTheCache()
    {
        string original = Shader();
        Start();
        Answer("bigButton1");

        // Setting the shader backs up the original with an added line ending and writes the
        // version 1 variant. It also deletes the cache folder, stores True and shows one
        // information dialog.
        Ui.Click(Find("mediumButton1"));

        Assert.Equal(original + Environment.NewLine, File.ReadAllText(app + "Shader Files/Water20.bak"));
        Assert.Equal(ShaderFile("Water20.sv1.new"), Shader());
        Assert.False(Directory.Exists(cache));
        Assert.Equal("True", Stored("FSWCShader"));
        Assert.Equal(new[] { "infoMessage Information: The FSWC shader has been set." }, dialogs);
        Assert.Equal(new[] { false, true, true }, ShaderButtonsEnabled());
    }

    [Fact]
    public void SetShaderOnAReadOnlyShaderAlertsAndLeavesTheFlag()
    {
        // A read-only shader leaves the file and the False flag as they were, shows one alert and
        // keeps the set button enabled.
        File.SetAttributes(terrain + "Water20.fxh", FileAttributes.ReadOnly);
        string original = Shader();
        Start();
        Answer("bigButton1");

        Ui.Click(Find("mediumButton1"));

        Assert.Equal(original, Shader());
        Assert.Equal("False", Stored("FSWCShader"));
        Assert.Equal(new[] { "alertMessage Alert: The shader file could not be written because it is read-only." }, dialogs);
        Assert.True(Find("mediumButton1").Enabled);
    }

    [Theory]
    [InlineData("Water20.cache")]
    [InlineData("Ocean/.Water20.cache")]
    public void SetShaderWithACacheThatCannotBeClearedAlertsAndLeavesTheFlag(string readOnlyFile)
    {
        // The read-only cache file sits either at the top of the cache or inside a subfolder.
        // Either way, the cache remains and the flag stays False.
        string file = Path.Combine(cache, readOnlyFile);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "compiled");
        File.SetAttributes(file, FileAttributes.ReadOnly);
        Start();
        Answer("bigButton1");

        Ui.Click(Find("mediumButton1"));

        Assert.True(Directory.Exists(cache));
        Assert.Equal("False", Stored("FSWCShader"));
        // The backup step clears the cache too, so both steps give the alert.
        Assert.Equal(Enumerable.Repeat("alertMessage Alert: The shader cache could not be cleared because one of its files is read-only.", 2), dialogs);
    }

    [Fact]
    public void RestoreBackupAnsweredYesWritesTheBackupBack()
    {
        File.WriteAllText(app + "Shader Files/Water20.bak", "backed up\r\n");
        Start("FSWCShader", "True");
        Answer("bigButton1");

        // Restoring asks first. Yes then writes the backup back with an added line ending, deletes
        // the cache and stores False. Afterwards the set and restore-default buttons are enabled,
        // but not restore-backup.
        Ui.Click(Find("mediumButton2"));

        Assert.Equal("backed up\r\n" + Environment.NewLine, Shader());
        Assert.False(Directory.Exists(cache));
        Assert.Equal("False", Stored("FSWCShader"));
        Assert.Equal(new[] { "questionMessage Question: Do you want to restore the backed-up shader?", "infoMessage Information: The backed-up shader has been restored." }, dialogs);
        Assert.Equal(new[] { true, false, true }, ShaderButtonsEnabled());
    }

    [Fact]
    public void RestoreBackupAnsweredNoChangesNothing()
    {
        File.WriteAllText(app + "Shader Files/Water20.bak", "backed up");
        string original = Shader();
        Start("FSWCShader", "True");
        // No closes the question, and nothing is written, deleted or stored.
        Answer("bigButton2");

        Ui.Click(Find("mediumButton2"));

        Assert.Equal(original, Shader());
        Assert.True(Directory.Exists(cache));
        Assert.Equal("True", Stored("FSWCShader"));
        Assert.Equal(new[] { "questionMessage Question: Do you want to restore the backed-up shader?" }, dialogs);
    }

    [Fact]
    public void RestoreDefaultWritesTheDefaultOfTheStoredVersion()
    {
        // A stored version of 2 picks the sv2 default file. Afterwards only the set button stays
        // enabled.
        Start("FSWCShader", "True", "FSXShaderVersion", "2");
        Answer("bigButton1");

        Ui.Click(Find("mediumButton3"));

        Assert.Equal(ShaderFile("Water20.sv2.dft"), Shader());
        Assert.False(Directory.Exists(cache));
        Assert.Equal("False", Stored("FSWCShader"));
        Assert.Equal("infoMessage Information: The default shader has been restored.", dialogs.Last());
        Assert.Equal(new[] { true, false, false }, ShaderButtonsEnabled());
    }

    [Fact]
    public void VersionRadiosStoreTheVersionAndRewriteAnAppliedShader()
    {
        string original = Shader();
        Start();
        Answer("bigButton1");

        // With no FSWC shader applied, switching version only stores it and unchecks the other
        // radio.
        Ui.Click(Find("radioButton2"));
        Assert.Equal("2", Stored("FSXShaderVersion"));
        Assert.False(((FSX_GUI.radioButton)Find("radioButton1")).Checked);
        Assert.Equal(original, Shader());
        Assert.Empty(dialogs);

        // Once fswcShader is true, switching back to version 1 rewrites the shader with the sv1
        // variant and clears the cache.
        form.fswcShader = true;
        Ui.Click(Find("radioButton1"));
        Assert.Equal("1", Stored("FSXShaderVersion"));
        Assert.False(((FSX_GUI.radioButton)Find("radioButton2")).Checked);
        Assert.Equal(ShaderFile("Water20.sv1.new"), Shader());
        Assert.False(Directory.Exists(cache));
        Assert.Equal(new[] { "infoMessage Information: The FSWC shader has been set." }, dialogs);
    }

    [Fact]
    public void FolderBoxesAreStoredOnChangeEndWithABackslashOnLeavingAndTakeTheBrowsedFolder()
    {
        Start();
        Control box = Find("textBox2");

        // Each change is stored at once. Leaving the box adds the trailing backslash, so
        // /home/pilot/FSX becomes /home/pilot/FSX\.
        box.Text = "/home/pilot/FSX";
        Assert.Equal("/home/pilot/FSX", Stored("FSXCFGPath"));
        Ui.Raise(box, "OnLeave", EventArgs.Empty);
        Assert.Equal("/home/pilot/FSX\\", Stored("FSXCFGPath"));

        FolderBrowserDialog browser = Ui.Field<FolderBrowserDialog>(form, "folderBrowserDialog1");
        // The browser's SelectedPath is set before it closes. The browse button then copies that
        // path into the first box and the registry.
        CloseOtherWindows(dialog => browser.SelectedPath = root);
        Ui.Click(Find("smallButton1"));
        Assert.Equal(root, Find("textBox1").Text);
        Assert.Equal(root, Stored("FSXAppPath"));
    }

    [Fact]
    public void DoneStoresTheSlideshowIntervalSetOnTheTrackBarAndCloses()
    {
        Start();
        FSX_GUI.trackBar slider = (FSX_GUI.trackBar)Find("trackBar1");

        // A press at x = 300 steps the slider from 4 to 5, but the value is stored only when Done
        // is clicked.
        Ui.Raise(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 25, 0));
        Ui.Raise(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 300, 25, 0));
        Assert.Equal("4", Stored("SlideShowTimerIntervals"));
        Ui.Click(Find("bigButton1"));

        Assert.Equal("5", Stored("SlideShowTimerIntervals"));
        Assert.False(form.Visible);
    }

    [Fact]
    public void ChoosingALanguageStoresItAndRelabelsTheWindow()
    {
        // The new language gets a flag, since choosing a language without one changes nothing. Its
        // file supplies only the title and Done captions.
        File.WriteAllText(app + "Languages/Deutsch.lng", "[moretitle]\ntext=Weitere Funktionen\n[done]\ntext=Fertig\n");
        File.Copy(app + "Language Flags/English (UK).gif", app + "Language Flags/Deutsch.gif");
        Start();
        ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(Find("languageBox1"), "contextMenuStrip1");
        Assert.Equal(new[] { "Deutsch", "English (UK)" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));

        Ui.Choose(menu, menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Deutsch"));

        Assert.Equal("Deutsch", Stored("Language"));
        Assert.Equal("Weitere Funktionen", form.Text);
        Assert.Equal("Fertig", ((bigButton)Find("bigButton1")).ButtonText);
    }

    [Fact]
    public void HelpShowsWhyThePageCouldNotBeOpened()
    {
        Start();
        List<string> shown = new List<string>();
        CloseOtherWindows(dialog => shown.Add(dialog.GetType().Name));

        // Although the introduction page exists, exactly one other window opens, a MessageBoxForm.
        Ui.Click(Find("bigButton2"));

        Assert.True(File.Exists(app + "Help Files/English (UK)/introduction.htm"));
        Assert.Equal(new[] { "MessageBoxForm" }, shown);
    }

    [Fact]
    public void HoveringShowsTheGroupDescriptionAndTheBareFormClearsIt()
    {
        Start();
        statusBar status = (statusBar)Find("statusBar1");

        // Hovering the set button shows its group's description. A move over bare form at 600,130
        // clears it.
        Ui.Raise(Find("mediumButton1"), "OnMouseEnter", EventArgs.Empty);
        Assert.Equal("Backs up the simulator's water shader and installs the FSWC shader.", status.ButtonText);
        Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 600, 130, 0));
        Assert.Equal("", status.ButtonText);
    }

    [Fact]
    public void DraggingTheTopStripMovesTheWindow()
    {
        Start();
        Point start = form.DesktopLocation;

        // The cursor is placed to match each event. Moving from (20,10) to (50,50) shifts the
        // window by 30 and 40.
        Cursor.Position = new Point(start.X + 20, start.Y + 10);
        Ui.Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0));
        Cursor.Position = new Point(start.X + 50, start.Y + 50);
        Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 50, 50, 0));
        Ui.Raise(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));

        Assert.Equal(new Point(start.X + 30, start.Y + 40), form.DesktopLocation);
    }

    [Fact]
    public void QuestionDialogTakesItsCaptionsFromTheLanguageFileAndAnswersNo()
    {
        File.WriteAllText(app + "Languages/Deutsch.lng", "[question]\ntitle=Frage\n[yes]\ntext=Ja\n[no]\ntext=Nein\n");
        questionMessage question = new questionMessage();
        question.appPath = app;
        question.setFromLanguage("Deutsch");
        question.text = "Weiter?";
        string shown = null;
        answering.Tick += (sender, e) =>
        {
            // Ticks can arrive before the dialog is shown, so it is read only once it is visible.
            if (!question.Visible) return;
            shown = question.Text + " " + Ui.Field<descriptionPanel>(question, "descriptionPanel1").ButtonText + " " + Ui.Field<bigButton>(question, "bigButton1").ButtonText + "/" + Ui.Field<bigButton>(question, "bigButton2").ButtonText;
            Ui.Click(question.Controls["bigButton2"]);
        };
        answering.Start();

        // ShowDialog blocks until the timer clicks No, which closes the dialog. yes stays false
        // because only Yes sets it.
        question.ShowDialog();

        Assert.Equal("Frage Weiter? Ja/Nein", shown);
        Assert.False(question.yes);
    }
}
