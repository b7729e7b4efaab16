/*
 * Passes the captions of a form and all its nested controls through GetCurrentLanguage. That
 * method returns its argument unchanged, so the walk leaves every caption as it is.
 */
using System.Windows.Forms;

namespace R101_UHFDemo
{
    public enum LanguageType
    {
        China,
        English
    }

    /// <summary>
    /// 多语言：界面文字以中文写成，当前语言为中文时按原文显示
    /// </summary>
    public static class LanguageHelper
    {
        public static LanguageType currentLanguageType = LanguageType.China;

        /// <summary>
        /// 取当前语言的文字：没有翻译表，中文原文照原样返回
        /// </summary>
        public static string GetCurrentLanguage(string text)
        {
            return text;
        }

        /// <summary>
        /// 把窗体及其所有控件（含嵌套控件）的文字换成当前语言
        /// </summary>
        public static void InitLanguage(Form form)
        {
            form.Text = GetCurrentLanguage(form.Text);
            InitLanguage(form.Controls);
        }

        private static void InitLanguage(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // 输入框的内容是数据，不翻译
                if (!(control is TextBoxBase) && !(control is ComboBox))
                {
                    string text = GetCurrentLanguage(control.Text);
                    // Assigning only when the text differs avoids needless Text changes, each of
                    // which can raise TextChanged and trigger a relayout.
                    if (text != control.Text)
                    {
                        control.Text = text;
                    }
                }
                // Recursion still descends into text boxes and combo boxes; only their own text is
                // skipped.
                InitLanguage(control.Controls);
            }
        }
    }
}
