namespace FS_Water_Configurator_3 {
    /// <summary>
    /// The alert's dialog under the information title.
    /// </summary>
    public class infoMessage: alertMessage {

        public infoMessage() {
            titleSection = "info";
            titleBar1.ButtonText = "Information";
            Text = titleBar1.ButtonText;
        }
    }
}
