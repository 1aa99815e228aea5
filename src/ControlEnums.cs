namespace Bralerio.Windows.Forms
{
    /// <summary>
    /// How a control lays out its parts: one above the other, or side by side.
    /// </summary>
    public enum ControlDisplayStyle
    {
        Vertical,
        Horizontal
    }

    /// <summary>
    /// The typing rule of a text box.
    /// </summary>
    public enum TextBoxInputType
    {
        Alpha,
        Alphaspecial,
        TitleCase,
        SentenceCase
    }
}
