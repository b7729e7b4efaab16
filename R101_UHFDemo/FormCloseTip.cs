/*
 * Each button sets a DialogResult, so ShowDialog returns Yes or No without any click handler, and
 * returns Cancel when the window is closed.
 */
using System.Windows.Forms;

namespace R101_UHFDemo
{
    /// <summary>
    /// 打开多台设备窗体时选择连接模式：是 = TCP/IP 网口转CAN口，否 = TCP/IP 网口；关闭窗体则两者都不是
    /// </summary>
    public class FormCloseTip : Form
    {
        private Label label1;
        private Button btnTCP_IP_ToCan;
        private Button btnTCP_IP;

        public FormCloseTip()
        {
            InitializeComponent();
            LanguageHelper.InitLanguage(this);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnTCP_IP_ToCan = new System.Windows.Forms.Button();
            this.btnTCP_IP = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Text = "请选择连接模式";
            // 
            // btnTCP_IP_ToCan
            // 
            this.btnTCP_IP_ToCan.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnTCP_IP_ToCan.Location = new System.Drawing.Point(30, 70);
            this.btnTCP_IP_ToCan.Name = "btnTCP_IP_ToCan";
            this.btnTCP_IP_ToCan.Size = new System.Drawing.Size(180, 40);
            this.btnTCP_IP_ToCan.Text = "TCP/IP 网口转CAN口";
            // 
            // btnTCP_IP
            // 
            this.btnTCP_IP.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnTCP_IP.Location = new System.Drawing.Point(230, 70);
            this.btnTCP_IP.Name = "btnTCP_IP";
            this.btnTCP_IP.Size = new System.Drawing.Size(180, 40);
            this.btnTCP_IP.Text = "TCP/IP 网口";
            // 
            // FormCloseTip
            // 
            this.ClientSize = new System.Drawing.Size(440, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTCP_IP_ToCan);
            this.Controls.Add(this.btnTCP_IP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCloseTip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "连接模式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
