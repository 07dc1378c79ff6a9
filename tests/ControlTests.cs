/*
 * Checks how the FSX_GUI controls react to mouse input, clicks, menu choices and timer ticks,
 * through their transparency fields, values and captions. It ends with the example window built as
 * a whole. Controls that need files get them from a temporary folder, which each test's own
 * instance creates and deletes, since xUnit builds a new instance for each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FSX_GUI;
using Xunit;

/// <summary>The rules that the FSX_GUI controls' jobs rest on.</summary>
public class ControlTests : IDisposable
{
    /// <summary>
    /// The path ends with a slash so file names can be appended directly. The random name keeps
    /// separate instances apart.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";

    public ControlTests()
    {
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    static MouseEventArgs At(int x, int y = 25)
    {
        // A single left click. y defaults to 25, the height at which the track-bar tests press.
        return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
    }

    [Fact]
    public void ImageButtonsFadeHoverAndPressInAndOutAndResetToRest()
    {
        foreach (Control button in new Control[] { new bigButton(), new mediumButton(), new smallButton(), new longButton(), new topButton(),
            new closeButton(), new minimizeButton(), new internetButton(), new forwardButton(), new backwardButton() })
        {
            // dynamic lets the loop read transparency1 and transparency2, which Control does not
            // declare, on ten different button types.
            dynamic look = button;
            Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(5, Ui.Animate(button) - 1);
            // Hovering raises the first layer to 100 and leaves the pressed layer at 0; pressing
            // then brings the second layer to 100 as well.
            Assert.Equal(new[] { 100, 0 }, new int[] { look.transparency1, look.transparency2 });
            Ui.Raise(button, "OnMouseDown", At(5, 5));
            Ui.Animate(button);
            Assert.Equal(new[] { 100, 100 }, new int[] { look.transparency1, look.transparency2 });
            Ui.Raise(button, "OnMouseUp", At(5, 5));
            Assert.Equal(10, Ui.Animate(button) - 1);
            Assert.Equal(new[] { 100, 0 }, new int[] { look.transparency1, look.transparency2 });
            // Only some buttons have reset. The rest return to rest on mouse leave, and either way
            // both layers end at 0.
            if (button.GetType().GetMethod("reset") != null) look.reset();
            else Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
            Ui.Animate(button);
            Assert.Equal(new[] { 0, 0 }, new int[] { look.transparency1, look.transparency2 });
        }
    }

    [Fact]
    public void RadioButtonIsCheckedByAClickAndUncheckedFromOutside()
    {
        FSX_GUI.radioButton option = new FSX_GUI.radioButton();

        Ui.Click(option);
        Ui.Animate(option);
        Assert.True(option.Checked);
        Assert.Equal(100, option.transparency2);

        option.Checked = false;
        option.updateAnimation();
        Ui.Animate(option);
        Assert.Equal(0, option.transparency2);
    }

    [Fact]
    public void PlayPauseButtonClickTogglesPlay()
    {
        playPauseButton button = new playPauseButton();

        Ui.Click(button);
        Assert.True(button.Play);
        Ui.Click(button);
        Assert.False(button.Play);
    }

    static FSX_GUI.trackBar Slider(int value)
    {
        FSX_GUI.trackBar slider = new FSX_GUI.trackBar();
        // A range of 9 gives values 0 to 9, the bounds that the clamping cases hit.
        slider.Range = 9;
        slider.Value = value;
        Ui.Raise(slider, "OnLoad", EventArgs.Empty);
        return slider;
    }

    [Fact]
    public void TrackBarPressesStepWithinItsRangeAndReportOnRelease()
    {
        int reported = 0;
        // Each row holds the start value, the press x and the expected value. From 4, a press at
        // 300 steps up to 5 and a press at 10 steps down to 3. A value of 9 pressed at 350, and 0
        // pressed at 2, stay at their bounds.
        foreach (int[] press in new[] { new[] { 4, 300, 5 }, new[] { 4, 10, 3 }, new[] { 9, 350, 9 }, new[] { 0, 2, 0 } })
        {
            FSX_GUI.trackBar slider = Slider(press[0]);
            slider.ValueChanged += (sender, e) => reported++;
            Ui.Raise(slider, "OnMouseDown", At(press[1]));
            Ui.Raise(slider, "OnMouseUp", At(press[1]));
            Assert.Equal(press[2], slider.Value);
        }
        // Only the two presses that changed the value report, each once, on release.
        Assert.Equal(2, reported);
    }

    [Fact]
    public void TrackBarDragSetsTheValueFromTheDistanceAndClampsIt()
    {
        FSX_GUI.trackBar slider = Slider(4);
        int reported = 0;
        slider.ValueChanged += (sender, e) => reported++;

        // A 76-pixel drag from 4 gives 6. Past either end the value clamps to 9 or 0, and the
        // thumb's target at 9 is x = 343.
        Ui.Raise(slider, "OnMouseDown", At(160));
        Ui.Raise(slider, "OnMouseMove", At(160 + 76));
        Assert.Equal(6, slider.Value);
        Ui.Raise(slider, "OnMouseMove", At(2000));
        Assert.Equal(9, slider.Value);
        Assert.Equal(343, slider.ThumbXTarget);
        Ui.Raise(slider, "OnMouseMove", At(-2000));
        Assert.Equal(0, slider.Value);
        // Dragging back to the press point and releasing reports nothing. A later 40-pixel drag
        // that ends on 5 reports once.
        Ui.Raise(slider, "OnMouseMove", At(160));
        Ui.Raise(slider, "OnMouseUp", At(160));
        Assert.Equal(0, reported);

        Ui.Raise(slider, "OnMouseDown", At(160));
        Ui.Raise(slider, "OnMouseMove", At(200));
        Ui.Raise(slider, "OnMouseUp", At(200));
        Assert.Equal(5, slider.Value);
        Assert.Equal(1, reported);
    }

    /// <summary>The label's rows, above the bar, as painted and as drawn from the expected text.</summary>
    static void AssertLabel(string expected, FSX_GUI.trackBar slider)
    {
        // Matching pixel for pixel ties the paint to drawText with the same font, colour and
        // rectangle, so a change in either shows up here.
        Bitmap painted = new Bitmap(360, 36), drawn = new Bitmap(360, 36);
        using (Graphics g = Graphics.FromImage(painted)) Ui.Raise(slider, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 360, 36)));
        using (Graphics g = Graphics.FromImage(drawn)) slider.drawText(expected, slider.Font, Color.FromArgb(0, 49, 90), 100, new Rectangle(0, 0, 360, 36), g);
        for (int y = 0; y < 12; y++)
            for (int x = 0; x < 360; x++)
                Assert.True(painted.GetPixel(x, y) == drawn.GetPixel(x, y), expected + " differs at " + x + "," + y);
    }

    [Fact]
    public void TrackBarLabelShowsTheValueAsPercentDoubledOrOneBased()
    {
        FSX_GUI.trackBar slider = Slider(4);
        slider.ButtonText = "Interval:";
        slider.Percentage = false;

        // At value 4 the label reads 4+1 = 5 plain, 4×2+1 = 9 doubled, 4×2 = 8% doubled as a
        // percent, and 4% as a plain percent.
        AssertLabel("Interval: 5", slider);
        slider.Double = true;
        AssertLabel("Interval: 9", slider);
        slider.Percentage = true;
        AssertLabel("Interval: 8%", slider);
        slider.Double = false;
        AssertLabel("Interval: 4%", slider);
    }

    [Fact]
    public void StatusBarAndDescriptionPanelSwapTheTextOnlyOnceTheOldHasFadedOut()
    {
        foreach (Control panel in new Control[] { new statusBar(), new descriptionPanel(), new titleBar() })
        {
            dynamic text = panel;
            text.ButtonText = "old";
            text.updateAnimation();
            Ui.Animate(panel);
            text.ButtonText = "new";
            // The new text waits until the old one has faded. Starting from 100, nine ticks leave
            // 10 with the old text still shown, and the tenth tick swaps it.
            for (int tick = 0; tick < 9; tick++) Ui.Tick(panel);
            Assert.Equal("old", text.shownText);
            Assert.Equal(10, text.transparency1);
            Ui.Tick(panel);
            Assert.Equal("new", text.shownText);
            text.updateAnimation();
            Ui.Animate(panel);
            Assert.Equal(100, text.transparency1);
        }
    }

    [Fact]
    public void LanguageBoxListsLanguagesWithFlagsIgnoresThoseWithoutAndShortensLongNames()
    {
        // 70 characters: 31 a's, a space and 38 b's, so the name can be cut in two different ways.
        string longName = new string('a', 31) + " " + new string('b', 38);
        Directory.CreateDirectory(root + "Languages");
        Directory.CreateDirectory(root + "Language Flags");
        // A language is a .lng file. Flagless gets no .gif, so it is listed without an image, and
        // choosing it changes nothing.
        foreach (string name in new[] { "Dansk", "Flagless", longName }) File.WriteAllText(root + "Languages/" + name + ".lng", "");
        foreach (string name in new[] { "Dansk", longName }) new Bitmap(16, 16).Save(root + "Language Flags/" + name + ".gif");
        languageBox box = new languageBox();
        box.Path = root + "Languages/";
        int changes = 0;
        box.LanguageChanged += (sender, e) => changes++;

        box.updateList();
        ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(box, "contextMenuStrip1");
        Dictionary<string, ToolStripItem> items = menu.Items.Cast<ToolStripItem>().ToDictionary(item => item.Text);
        Assert.Equal(new[] { "Dansk", "Flagless", longName }.OrderBy(name => name), items.Keys.OrderBy(name => name));
        Assert.Null(items["Flagless"].Image);

        Ui.Choose(menu, items["Flagless"]);
        Assert.Equal(0, changes);
        Ui.Choose(menu, items["Dansk"]);
        // Choosing Dansk fires LanguageChanged once and shows the name in both captions, with its
        // flag as the icon.
        Assert.Equal(new object[] { 1, "Dansk", "Dansk" }, new object[] { changes, box.ButtonText, box.ActualText });
        Assert.NotNull(box.Icon);
        Ui.Choose(menu, items[longName]);
        // The caption is cut at the space, leaving the 31 a's plus "...". The full text is cut at
        // 60 characters plus "...".
        Assert.Equal(new string('a', 31) + "...", box.ButtonText);
        Assert.Equal(longName.Remove(60) + "...", box.ActualText);
        Ui.Animate(box);
        // Once animated, the timer stops and the shown text has caught up with the caption.
        Assert.False(Ui.Field<Timer>(box, "timer1").Enabled);
        Assert.Equal(box.ButtonText, box.shownText);
    }

    [Fact]
    public void ProfileBoxGroupsProfilesByClassAndSetsTheIconOfAProfile()
    {
        // Each profile is an INI file whose [profile] class picks its group.
        foreach (string[] profile in new[] { new[] { "Mine", "user" }, new[] { "Mission", "fsx" }, new[] { "Calm", "fswc" }, new[] { "Linked", "integration" } })
            File.WriteAllText(root + profile[0] + ".pfl", "[profile]\nclass=" + profile[1] + "\n");
        profileBox box = new profileBox();
        box.Path = root;

        box.updateList();
        IEnumerable<string> listed = Ui.Field<ContextMenuStrip>(box, "contextMenuStrip1").Items.Cast<ToolStripItem>()
            .Select(item => item is ToolStripSeparator ? "-" : item.Text);
        // Groups come in the order fswc, integration, fsx, user, with a separator between each,
        // rather than by name: Mine comes after Mission.
        Assert.Equal(new[] { "Calm", "-", "Linked", "-", "Mission", "-", "Mine" }, listed);

        string longName = new string('c', 34) + " " + new string('d', 10);
        box.setProfile(longName, "user");
        // The icon of a user profile has the colour a0 30 90 at pixel 8,8.
        Assert.Equal(Color.FromArgb(0xa0, 0x30, 0x90).ToArgb(), box.Icon.GetPixel(8, 8).ToArgb());
        Assert.Equal(longName, box.ButtonText);
        // Unlike the language box, the profile box keeps the whole 45-character name as
        // ButtonText. It cuts ActualText at the space, leaving the 34 c's plus "...".
        Assert.Equal(new string('c', 34) + "...", box.ActualText);
        Ui.Animate(box);
        Assert.False(Ui.Field<Timer>(box, "timer1").Enabled);
        Assert.Equal(longName, box.shownText);
    }

    [Fact]
    public void PreviewPaneMakesAStripOfFramesIntoASlideshowThatWrapsBothWays()
    {
        previewPane pane = new previewPane();
        Control play = Ui.Field<Control>(pane, "playPauseButton1");
        Control forward = Ui.Field<Control>(pane, "forwardButton1");
        Control back = Ui.Field<Control>(pane, "backwardButton1");

        // A strip only 320 pixels wide is one frame, so play, forward and back stay disabled.
        pane.Image3 = new Bitmap(320, 180);
        pane.checkSubImages();
        Assert.Equal(1, pane.subImageCount);
        Assert.Equal(new[] { false, false, false }, new[] { play.Enabled, forward.Enabled, back.Enabled });

        pane.Image3 = new Bitmap(960, 180);
        pane.BackImage = new Bitmap(320, 180);
        using (Graphics g = Graphics.FromImage(pane.BackImage)) g.Clear(Color.Navy);
        pane.checkSubImages();
        pane.updateAnimation();
        Assert.Equal(3, pane.subImageCount);
        // The centre of frame 2, at x = 2×320+160 = 800, shows the navy back image, because the
        // new top strip is blank there.
        Assert.Equal(Color.Navy.ToArgb(), pane.overlayingImage.GetPixel(2 * 320 + 160, 90).ToArgb());
        Assert.Equal(new[] { true, true, true, true }, new[] { play.Enabled, forward.Enabled, back.Enabled, ((playPauseButton)play).Play });
        Assert.True(Ui.Field<Timer>(pane, "timer2").Enabled);

        // One tick of timer2 advances to frame 1. Two forwards then go to 2 and wrap to 0, whose
        // offset target is 0 while the shown offset is still -320.
        Ui.Tick(pane, "timer2");
        Assert.Equal(1, pane.currentSubImage);
        Ui.Click(forward);
        Ui.Click(forward);
        Assert.Equal(new[] { 0.0, -320 }, new[] { pane.imageOffsetTarget, pane.imageOffset });
        List<int> frames = new List<int>();
        for (int step = 0; step < 3; step++)
        {
            Ui.Click(back);
            // The index may run below 0. Adding 3 before the modulo maps -1 to 2, so stepping back
            // from 0 reads 2, 1, 0.
            frames.Add((pane.currentSubImage + 3) % 3);
        }
        Assert.Equal(new[] { 2, 1, 0 }, frames);
    }

    [Fact]
    public void ExampleWindowListsProfilesPlaysThePreviewAndShowsWhatIsChosen()
    {
        File.WriteAllText(root + "Calm.pfl", "[profile]\nclass=fswc\n");
        File.WriteAllText(root + "Mine.pfl", "[profile]\nclass=user\n");
        // The window is shown, so its Load handler has run before the checks.
        Form window = FSX_GUI.Example.Program.createWindow(root);
        window.Show();
        descriptionPanel description = window.Controls.OfType<descriptionPanel>().Single();
        previewPane preview = window.Controls.OfType<previewPane>().Single();
        ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(window.Controls.OfType<profileBox>().Single(), "contextMenuStrip1");

        Assert.Equal(3, preview.subImageCount);
        Assert.True(Ui.Field<playPauseButton>(preview, "playPauseButton1").Play);
        // The separator between the fswc and user groups has empty text.
        Assert.Equal(new[] { "Calm", "", "Mine" }, menu.Items.Cast<ToolStripItem>().Select(item => item.Text));
        Ui.Choose(menu, menu.Items[2]);
        Assert.Equal("Mine", description.ButtonText);
        Ui.Click(window.Controls.OfType<topButton>().Single());
        Assert.Equal("Top", description.ButtonText);
        Ui.Click(window.Controls.OfType<closeButton>().Single());
        // Closing a shown form disposes it, which shows that the close button's handler closed the
        // window.
        Assert.True(window.IsDisposed);
    }
}
