using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenderLib
{
    /// <summary>
    /// 颜色按钮的选色方式
    /// </summary>
    public enum EnumColorButtonStyle
    {
        Normal,
        Dialog,
        FreeColorStyle
    }

    /// <summary>
    /// 颜色面板的样式
    /// </summary>
    public enum EnumColorPanelStyle
    {
        Normal,
        CompleteVs,
        SpreadStyle
    }

    /// <summary>
    /// 颜色改变事件参数
    /// </summary>
    public class ColorChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 颜色按钮：按钮上显示当前颜色（Color.Empty 表示无颜色），单击时用颜色对话框选取新颜色
    /// </summary>
    public class ColorButton : Button
    {
        public delegate void ColorChangedEventHandler(object sender, ColorChangeEventArgs e);

        /// <summary>
        /// 颜色改变后触发，无论是用户选色还是代码设置
        /// </summary>
        public event ColorChangedEventHandler ColorChanged;

        private Color color = Color.Empty;
        private EnumColorButtonStyle colorButtonStyle = EnumColorButtonStyle.Normal;
        private EnumColorPanelStyle colorPanelStyle = EnumColorPanelStyle.Normal;

        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value)
                    return;
                color = value;
                Invalidate();
                if (ColorChanged != null)
                {
                    ColorChanged(this, new ColorChangeEventArgs());
                }
            }
        }

        public EnumColorButtonStyle ColorButtonStyle
        {
            get { return colorButtonStyle; }
            set { colorButtonStyle = value; }
        }

        public EnumColorPanelStyle ColorPanelStyle
        {
            get { return colorPanelStyle; }
            set { colorPanelStyle = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dlg = new ColorDialog())
            {
                if (color != Color.Empty)
                {
                    dlg.Color = color;
                }
                //自由选色方式直接展开自定义颜色部分
                dlg.FullOpen = colorButtonStyle == EnumColorButtonStyle.FreeColorStyle;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.Color = dlg.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = new Rectangle(4, 4, Width - 9, Height - 9);
            if (color == Color.Empty)
            {
                //无颜色
                TextRenderer.DrawText(e.Graphics, "无颜色", Font, ClientRectangle,
                    Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            e.Graphics.DrawRectangle(Enabled ? Pens.Black : SystemPens.GrayText, rect);
        }
    }
}
