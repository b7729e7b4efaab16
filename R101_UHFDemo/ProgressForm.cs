/*
 * Shows a progress bar driven by a BackgroundWorker's events and closes the form when the worker
 * completes.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace R101_UHFDemo
{
    /// <summary>
    /// 后台任务的进度：进度条跟随 worker 的 ProgressChanged，任务完成时关闭
    /// </summary>
    public class ProgressForm : Form
    {
        private ProgressBar progressBar1;

        public ProgressForm(BackgroundWorker worker, int maximum)
        {
            InitializeComponent();
            this.progressBar1.Maximum = maximum;
            // The value is clamped to Maximum so that a reported percentage above it cannot throw.
            worker.ProgressChanged += (sender, e) => this.progressBar1.Value = System.Math.Min(e.ProgressPercentage, this.progressBar1.Maximum);
            worker.RunWorkerCompleted += (sender, e) => this.Close();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 20);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 30);
            // 
            // ProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(440, 70);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "正在连接……";
            this.ResumeLayout(false);
        }
    }
}
