/*
 * Runs a demo window holding one control of each FSX_GUI kind. Choosing a profile, or clicking one
 * of the plain buttons, writes that text into the description panel. The preview gets layers
 * generated in memory, and its top layer is a strip of three 320-pixel frames.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FSX_GUI.Example
{
    /// <summary>
    /// Sets the controls that the program leaves unused going in one window: the profiles of the
    /// folder named by the first argument, a preview whose layers are drawn here, and the buttons.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // With no argument, the profile box gets an empty path.
            Application.Run(createWindow(args.Length > 0 ? args[0] : ""));
        }

        public static Form createWindow(string profilesPath)
        {
            Form window = new Form();
            window.BackColor = Color.FromArgb(247, 255, 247);
            window.ClientSize = new Size(700, 290);
            window.FormBorderStyle = FormBorderStyle.None;
            window.StartPosition = FormStartPosition.CenterScreen;
            window.Text = "FSX_GUI example";

            descriptionPanel description = new descriptionPanel();
            description.Location = new Point(356, 150);
            profileBox profiles = new profileBox();
            profiles.Location = new Point(12, 12);
            profiles.Path = profilesPath;
            // The profile box's animation is restarted after each choice, so its caption follows
            // the new profile.
            profiles.ProfileChanged += (sender, e) =>
            {
                show(description, profiles.ActualText);
                profiles.updateAnimation();
            };

            previewPane preview = new previewPane();
            preview.Location = new Point(12, 50);
            preview.BackImage = layer(320, g => g.Clear(Color.SteelBlue));
            preview.Image1 = layer(320, g => g.FillEllipse(Brushes.White, 40, 30, 120, 120));
            preview.Image2 = layer(320, g => g.FillRectangle(Brushes.Navy, 180, 60, 100, 80));
            // 960 pixels is three frames of the 320-pixel preview. The pane counts its frames from
            // this width: 320 gives one frame and 960 gives three.
            preview.Image3 = layer(960, g =>
            {
                // Frame n's label lands at x = n×320+130, inside its own slot. For example, frame
                // 2's label is at 770, which lies between 640 and 960.
                for (int frame = 0; frame < 3; frame++)
                    g.DrawString("Frame " + (frame + 1), window.Font, Brushes.Black, frame * 320 + 130, 160);
            });

            topButton top = new topButton();
            top.Location = new Point(356, 50);
            top.ButtonText = "Top";
            longButton wide = new longButton();
            wide.Location = new Point(356, 80);
            wide.ButtonText = "Long";
            internetButton internet = new internetButton();
            internet.Location = new Point(356, 110);
            internet.Text = "Internet";
            // One handler serves all three buttons by reading the clicked control's Text.
            foreach (Control button in new Control[] { top, wide, internet })
                button.Click += (sender, e) => show(description, ((Control)sender).Text);

            closeButton close = new closeButton();
            close.Location = new Point(657, 12);
            close.Click += (sender, e) => window.Close();
            minimizeButton minimize = new minimizeButton();
            minimize.Location = new Point(622, 12);
            minimize.Click += (sender, e) => window.WindowState = FormWindowState.Minimized;

            window.Controls.AddRange(new Control[] { description, profiles, preview, top, wide, internet, close, minimize });
            // Animations start only on Load. The preview counts its frames before its animation
            // starts.
            window.Load += (sender, e) =>
            {
                profiles.updateAnimation();
                preview.checkSubImages();
                preview.updateAnimation();
            };
            return window;
        }

        static void show(descriptionPanel description, string text)
        {
            description.ButtonText = text;
            description.updateAnimation();
        }

        /// <summary>
        /// Every layer is 180 pixels tall, and the Graphics is disposed before the bitmap is handed
        /// back.
        /// </summary>
        static Bitmap layer(int width, Action<Graphics> draw)
        {
            Bitmap image = new Bitmap(width, 180);
            using (Graphics g = Graphics.FromImage(image)) draw(g);
            return image;
        }
    }
}
