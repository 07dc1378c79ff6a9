namespace FSX_GUI
{
    /// <summary>
    /// The window title: the statusBar's fading text under the name the forms' designer uses.
    /// </summary>
    public class titleBar : statusBar
    {
    }
}
