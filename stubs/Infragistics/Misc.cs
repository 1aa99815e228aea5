// Stand-in for the control suite's buttons, labels, group boxes and panels (Infragistics.Win.Misc),
// each built on the nearest Windows Forms control. Styling values are stored only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, None, Etched, RectangularSolid, Office2003 }

    public enum GroupBoxViewStyle { Default, Office2003, Office2007 }

    public enum GroupBoxCaptionAlignment { Default, Near, Center, Far }

    public class UltraButton : Button
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool AcceptsFocus { get; set; }
    }

    public class UltraLabel : Label
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool UseAppStyling { get; set; }
        public UIElementBorderStyle BorderStyleInner { get; set; }
    }

    /// <summary>A group box whose caption is its Text.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.Appearance HeaderAppearance { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle HeaderBorderStyle { get; set; }
        public GroupBoxCaptionAlignment CaptionAlignment { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public bool UseAppStyling { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A panel whose contents sit in ClientArea, a panel that fills it.</summary>
    public class UltraPanel : Panel
    {
        private readonly Panel clientArea = new Panel();

        public UltraPanel()
        {
            clientArea.Dock = DockStyle.Fill;
            Controls.Add(clientArea);
        }

        public Panel ClientArea
        {
            get { return clientArea; }
        }
    }
}
