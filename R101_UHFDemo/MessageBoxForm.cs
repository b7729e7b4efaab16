/*
 * Builds a modal dialog with a text label and a right-to-left row of buttons. Each button carries
 * the DialogResult that ShowDialog returns when it is clicked. One constructor adds a single OK
 * button with caller-given text; the other maps a MessageBoxButtons value to its results and
 * Chinese captions. AddButton also chooses the Enter and Escape buttons.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace R101_UHFDemo
{
    /// <summary>
    /// 明细窗体的模态消息框：显示文字和 MessageBoxButtons 指定的按钮，ShowDialog 返回所点的按钮
    /// </summary>
    public class MessageBoxForm : Form
    {
        private Label lblMessage;
        private FlowLayoutPanel panelButtons;

        public MessageBoxForm(string text, string okText)
        {
            InitializeComponent();
            this.lblMessage.Text = text;
            AddButton(okText, DialogResult.OK);
        }

        public MessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();
            this.lblMessage.Text = text;
            this.Text = caption;
            var names = new Dictionary<DialogResult, string>
            {
                { DialogResult.OK, "确定" }, { DialogResult.Cancel, "取消" }, { DialogResult.Yes, "是" }, { DialogResult.No, "否" },
                { DialogResult.Abort, "中止" }, { DialogResult.Retry, "重试" }, { DialogResult.Ignore, "忽略" }
            };
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                // Any other value, including MessageBoxButtons.OK, falls back to a single OK
                // button.
                default: results = new[] { DialogResult.OK }; break;
            }
            foreach (DialogResult result in results)
            {
                // names has an entry for every result the switch can produce, so this lookup
                // cannot miss.
                AddButton(LanguageHelper.GetCurrentLanguage(names[result]), result);
            }
        }

        private void AddButton(string text, DialogResult result)
        {
            Button button = new Button();
            button.Name = "btn" + result;
            button.Text = text;
            button.DialogResult = result;
            button.Size = new System.Drawing.Size(100, 32);
            // With right-to-left flow the first button added sits rightmost; for OKCancel, 确定
            // appears right of 取消.
            this.panelButtons.Controls.Add(button);
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                this.AcceptButton = button;
            }
            // Escape maps to the Cancel button when there is one, otherwise to the first button
            // added, for example Abort for AbortRetryIgnore.
            if (result == DialogResult.Cancel || this.CancelButton == null)
            {
                this.CancelButton = button;
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 80);
            // 
            // panelButtons
            // 
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(20, 110);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(400, 40);
            // 
            // MessageBoxForm
            // 
            this.ClientSize = new System.Drawing.Size(440, 160);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
    }
}
