// Stand-in for the control suite's tool tips (Infragistics.Win.UltraWinToolTip), shown through a
// Windows Forms ToolTip, and for its form chrome (Infragistics.Win.UltraWinForm): the form
// settings are stored and each dock area is an empty control docked at its position.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        /// <summary>
        /// Only the text is kept: the image, title and enabled arguments are dropped, while the
        /// suite's tool tip info keeps them and shows the title and image.
        /// </summary>
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
        }

        public string ToolTipText { get; set; }
    }

    public class UltraToolTipManager : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public UltraToolTipManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ContainingControl { get; set; }
        public ToolTipDisplayStyle DisplayStyle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }

        /// <summary>
        /// The tip is shown as a plain Windows Forms tip; DisplayStyle and ToolTipImage change
        /// nothing here, unlike the suite, which can show a balloon and an image.
        /// </summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            toolTip.SetToolTip(control, info.ToolTipText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Infragistics.Win.UltraWinForm
{
    public enum DockedPosition { Top, Bottom, Left, Right }

    public class UltraFormManager : Component, ISupportInitialize
    {
        private readonly FormStyleSettings formStyleSettings = new FormStyleSettings();

        public UltraFormManager(IContainer container)
        {
            container.Add(this);
        }

        public Form Form { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }

        public FormStyleSettings FormStyleSettings
        {
            get { return formStyleSettings; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class FormStyleSettings
    {
        private readonly CaptionButtonsAppearances defaultCaptionButtonsAppearances = new CaptionButtonsAppearances();

        public Infragistics.Win.Appearance CaptionAreaActiveAppearance { get; set; }
        public Infragistics.Win.Appearance FormBorderAppearance { get; set; }
        public Infragistics.Win.UltraWinToolbars.FormDisplayStyle FormDisplayStyle { get; set; }

        public CaptionButtonsAppearances DefaultCaptionButtonsAppearances
        {
            get { return defaultCaptionButtonsAppearances; }
        }
    }

    public class CaptionButtonsAppearances
    {
        private readonly CaptionButtonAppearances closeButtonAppearances = new CaptionButtonAppearances();
        private readonly CaptionButtonAppearances maximizeButtonAppearances = new CaptionButtonAppearances();
        private readonly CaptionButtonAppearances minimizeButtonAppearances = new CaptionButtonAppearances();

        public CaptionButtonAppearances CloseButtonAppearances
        {
            get { return closeButtonAppearances; }
        }

        public CaptionButtonAppearances MaximizeButtonAppearances
        {
            get { return maximizeButtonAppearances; }
        }

        public CaptionButtonAppearances MinimizeButtonAppearances
        {
            get { return minimizeButtonAppearances; }
        }
    }

    public class CaptionButtonAppearances
    {
        public Infragistics.Win.Appearance HotTrackAppearance { get; set; }
    }

    public class UltraFormDockArea : Control
    {
        private DockedPosition dockedPosition;

        public UltraFormManager FormManager { get; set; }
        public int InitialResizeAreaExtent { get; set; }
        public bool UseAppStyling { get; set; }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top
                    : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }
    }
}
