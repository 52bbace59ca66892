/*
 * The small window that shows the updator's start-up steps while the main window loads.
 */
namespace UpdatorGUI3
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Loading window with a progress bar and the current step.
    /// </summary>
    public class LoadingWindow : Form
    {
        private ProgressBar m_progressBar;
        private Label m_messageLabel;

        public LoadingWindow()
        {
            m_progressBar = new ProgressBar();
            m_messageLabel = new Label();

            m_progressBar.Location = new Point(12, 12);
            m_progressBar.Size = new Size(360, 23);
            m_messageLabel.Location = new Point(12, 44);
            m_messageLabel.Size = new Size(360, 20);

            ClientSize = new Size(384, 76);
            Controls.Add(m_progressBar);
            Controls.Add(m_messageLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Loading...";
        }

        /// <summary>
        /// Shows the progress and the message, and repaints at once, since the start runs on the UI thread.
        /// </summary>
        /// <param name="percent">The progress value.</param>
        /// <param name="message">The current step.</param>
        public void SetProgressBar(int percent, string message)
        {
            m_progressBar.Value = percent;
            m_messageLabel.Text = message;
            Refresh();
        }
    }
}
