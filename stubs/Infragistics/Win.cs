// Stand-in for the control suite's shared types (Infragistics.Win): only what the library uses.
// Styling values are stored; they do not change the drawing.
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum ToolTipImage { Default, None, Info, Warning, Error }

    public enum ToolTipDisplayStyle { Standard, BalloonTip }

    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }

    /// <summary>
    /// Only some of the suite's border styles are declared here; the suite's enum has more members.
    /// </summary>
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, InsetSoft }

    public enum UIElementButtonStyle { Default, Borderless, ButtonSoftFlat, WindowsXPCommandButton }

    /// <summary>
    /// Only some of the suite's gradient styles are declared here as well.
    /// </summary>
    public enum GradientStyle { Default, None, Horizontal, Vertical, VerticalBump, GlassTop20 }

    public enum GradientAlignment { Default, Element }

    public enum EmbeddableElementDisplayStyle { Default }

    public enum EditCheckStyle { Default, Button, Switch }

    public enum TextTrimming { Default, None, EllipsisCharacter }

    public enum HeaderStyle { Default, WindowsXPCommand }

    /// <summary>The look of an element; the values are stored.</summary>
    public class Appearance
    {
        private FontData fontData = new FontData();

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Image Image { get; set; }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }

        public FontData FontData
        {
            get { return fontData; }
        }
    }

    public class FontData
    {
        public string BoldAsString { get; set; }
        public string Name { get; set; }
        public DefaultableBoolean Italic { get; set; }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum FormDisplayStyle { Default, RoundedFixed, RoundedMaximizedMdiChild }
}
