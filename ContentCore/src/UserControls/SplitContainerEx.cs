/*
 * WinForms controls subclassed without changes. definePanel adds itself to the given container, so
 * the panel is disposed along with that container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// 主界面分隔容器
    /// </summary>
    public class SplitContainerEx : SplitContainer
    {
    }

    /// <summary>
    /// 设备列表与参数页的容器面板
    /// </summary>
    public class definePanel : Panel
    {
        public definePanel(IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// IP地址输入框
    /// </summary>
    public class TextBoxUi : TextBox
    {
    }
}
