namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Infragistics.Win.Misc;
    using Bralerio.Shared;
    using Bralerio.Windows.Forms;
    
    /// <summary>
    /// Address entry: four address lines, city, country, state or other state, PIN and an optional
    /// location, in a vertical or horizontal layout.
    /// </summary>
    public class UltraAddressBox : System.Windows.Forms.UserControl
    {
        #region win32
        /// <summary>
        /// Returns the key State
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
        public static extern short GetKeyState(int keyCode);
        #endregion

        #region Events
        public delegate void LocationChangedHandler(object sender,EventArgs e);
        /// <summary>
        /// Raised only when the location combo reports ValueChangedEx; the sender is that combo,
        /// not this control.
        /// </summary>
        public event LocationChangedHandler LocationChanged = null;
        #endregion

        #region Fields
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupAddress;
        private Bralerio.Shared.ListSource countrySource;
        private Bralerio.Shared.ListSource stateSource;
        private Bralerio.Shared.ListSource locationSource;
        private ControlDisplayStyle displayStyle;
        private Size verticalSize;
        private Size horizontalSize;
        private Point horizontalPoint;
        private Point verticalPoint;
        private int defaultCountryID;
        private TextBoxInputType addressInputType;
        private TextBoxInputType pinCodeInputType;
        private TextBoxInputType inputType;

        private System.Windows.Forms.Panel pnlAddressPart1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress1;
        private Infragistics.Win.Misc.UltraLabel lblAddress;
        private System.Windows.Forms.Panel pnlLocation;
        private UltraComboEx cboLocation;
        private Infragistics.Win.Misc.UltraLabel lblLocation;
        private System.Windows.Forms.Panel pnlCity;
        private Infragistics.Win.Misc.UltraLabel lblCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCity;
        private System.Windows.Forms.Panel pnlAddressPart2;
        private Infragistics.Win.Misc.UltraLabel lblPinCode;
        private Infragistics.Win.Misc.UltraLabel lblStateOthers;
        private Infragistics.Win.Misc.UltraLabel lblState;
        private Infragistics.Win.Misc.UltraLabel lblCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPinCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtState;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboState;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboCountry;

        private bool showLocation = false;
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constants
        /// <summary>
        /// The designer gives the boxes these same lengths (40, 25, 25, 6), so each DefaultValue
        /// matches a fresh control.
        /// </summary>
        private const short DEFAULT_MAX_LENGTH_ADDRESS = 40;
        private const short DEFAULT_MAX_LENGTH_CITY = 25;
        private const short DEFAULT_MAX_LENGTH_STATE_OTHERS = 25;
        private const short DEFAULT_MAX_LENGTH_PIN = 6;

        private const string MAX_LENGHTH_DESCRIPTION = "Specifies the maximum number of characters that can be entered into the edit control.";

        /// <summary>
        /// Bounds checked by IsMaxLengthValid; a value outside them leaves the current length in
        /// place.
        /// </summary>
        private const short MAX_LENGTH = 32767;
        private const short MIN_LENGTH = 0;

        private const string CUSTOM_CATEGORY = "Bralerio";

        private const int COUNTRY_ID_INDIA =1;

        /// <summary>
        /// With an empty caption, SetControlLocation adds no header offset.
        /// </summary>
        private const string ADDRESS_BOX_TEXT = "";
        #endregion

        #region Construction

        public UltraAddressBox()

        {

            InitializeComponent();

            // Fixed sizes, plus the positions of the right column and part 2, used by
            // SetControlLocation for each layout.
            horizontalSize= new Size(580,175);
            horizontalPoint = new Point(291,4);
            verticalSize = new Size(293,308);
            verticalPoint = new Point(4,146);

            this.countrySource = null;
            this.stateSource = null;
            this.locationSource = null;
            // Set on the field, so the panels are not laid out again here; that happens only
            // through the ControlDisplayStyle, ShowLocation or AddressBoxText setters.
            this.displayStyle = ControlDisplayStyle.Vertical;
            this.addressInputType = TextBoxInputType.TitleCase;
            this.pinCodeInputType = TextBoxInputType.TitleCase;

            

            // All seven boxes share one handler, which picks the PIN rule or the address rule by
            // the sender.
            this.txtAddress1.KeyPress += new KeyPressEventHandler(TextBoxUltra_KeyPress);
            this.txtAddress2.KeyPress += new KeyPressEventHandler(TextBoxUltra_KeyPress);
            this.txtAddress3.KeyPress += new KeyPressEventHandler(TextBoxUltra_KeyPress);
            this.txtAddress4.KeyPress += new KeyPressEventHandler(TextBoxUltra_KeyPress);
            this.txtCity.KeyPress += new KeyPressEventHandler(TextBoxUltra_KeyPress);
            this.txtState.KeyPress += new KeyPressEventHandler(TextBoxUltra_KeyPress);
            this.txtPinCode.KeyPress += new KeyPressEventHandler(TextBoxUltra_KeyPress);

            this.cboCountry.ValueChanged += new EventHandler(cboCountry_ValueChanged);
            this.cboState.ValueChanged += new EventHandler(cboState_ValueChanged);

            // Hidden until ShowLocation is set to true.
            this.pnlLocation.Visible = this.showLocation;
            this.cboLocation.ValueChangedEx += new UltraComboEx.ValueChangedExHandler(cboLocation_ValueChangedEx);
        }

        private void cboLocation_ValueChangedEx(object sender, EventArgs e)
        {
            if (LocationChanged != null)
            {
                LocationChanged.Invoke(sender,e);
            }
        }

        #endregion

        #region properties
        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(0)]
        [System.ComponentModel.Description("Gets or sets the Default Country ID which is used in enabling the State Combo Box when the user selects the Default Country ID.")]
        public int DefaultCountryID
        {
            get
            {
                return this.defaultCountryID;
            }
            set
            {
                this.defaultCountryID = value;
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(ControlDisplayStyle.Vertical)]
        [System.ComponentModel.Description("Indicates whether the Control is displayed in Horizontal or Vertical style.")]
        public ControlDisplayStyle ControlDisplayStyle
        {
            get
            {
                return this.displayStyle;
            }
            set
            {
                this.displayStyle = value;
                // Lays out the panels again at once, so every call to this setter moves them.
                SetControlLocation(this.displayStyle);
            }
        }

        
        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(DEFAULT_MAX_LENGTH_ADDRESS)]
        [Description(MAX_LENGHTH_DESCRIPTION)]
        public short MaxLengthAddressLine
        {
            get
            {
                return Convert.ToInt16(this.txtAddress1.MaxLength);
            }
            set
            {
                SetMaxLengthAddress(value);
            }
        }


        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(DEFAULT_MAX_LENGTH_CITY)]
        [Description(MAX_LENGHTH_DESCRIPTION)]
        public short MaxLengthCity
        {
            get
            {
                return Convert.ToInt16(this.txtCity.MaxLength);
            }
            set
            {
                // Values below 0 are ignored and leave the old length.
                if (IsMaxLengthValid(value))
                {
                    this.txtCity.MaxLength = value;
                }
            }
        }


        


        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(DEFAULT_MAX_LENGTH_STATE_OTHERS)]
        [Description(MAX_LENGHTH_DESCRIPTION)]
        public short MaxLengthStateOthers
        {
            get
            {
                return Convert.ToInt16(this.txtState.MaxLength);
            }
            set
            {
                if (IsMaxLengthValid(value))
                {
                    this.txtState.MaxLength = value;
                }
            }
        }


        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(DEFAULT_MAX_LENGTH_PIN)]
        [Description(MAX_LENGHTH_DESCRIPTION)]
        public short MaxLengthPIN
        {
            get
            {
                return Convert.ToInt16(this.txtPinCode.MaxLength);
            }
            set
            {
                if (IsMaxLengthValid(value))
                {
                    this.txtPinCode.MaxLength = value;
                }
            }
        }


        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Get or sets the Input Type of Address Text Controls.")]
        [DefaultValue(TextBoxInputType.TitleCase)]
        public TextBoxInputType InputTypeAddress
        {
            get
            {
                return addressInputType;
            }
            set
            {
                // Read on every key press, so a change applies from the next character, in every
                // box but PIN.
                addressInputType = value;
            }
        }
    
        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [Description("Get or sets the Input Type of PIN Text Control.")]
        [DefaultValue(TextBoxInputType.TitleCase)]
        public TextBoxInputType InputTypePIN
        {
            get
            {
                return pinCodeInputType;
            }
            set
            {
                // Read on every key press in the PIN box only.
                pinCodeInputType = value;
            }
        }


        [Browsable(false)]
        public Bralerio.Shared.ListSource CountrySource
        {
            get
            {
                return countrySource;
            }
            set
            {
                countrySource = value;
                // A null source is ignored and the combo keeps its old data; the table needs at
                // least two columns, value first.
                SetControlDataSource(this.cboCountry, this.countrySource);
            }
        }

        [Browsable(false)]
        public Bralerio.Shared.ListSource StateSource
        {
            get
            {
                return stateSource;
            }
            set
            {
                stateSource = value;
                SetControlDataSource(this.cboState, this.stateSource);
            }
        }

        [Browsable(false)]
        public Bralerio.Shared.ListSource LocationSource
        {
            get
            {
                return locationSource;
            }
            set
            {
                locationSource = value;
                SetControlDataSource(this.cboLocation,this.locationSource);
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(ADDRESS_BOX_TEXT)]
        [System.ComponentModel.Description("The text contained in the control.")]
        public string AddressBoxText
        {
            get
            {
                return this.ultraGroupAddress.Text;
            }
            set
            {
                SetControlText(value);
            }
        }

        [Browsable(true)]
        [Category(CUSTOM_CATEGORY)]
        [DefaultValue(false)]
        [System.ComponentModel.Description("Sets the Location Visible On/Off")]
        public bool ShowLocation
        {
            get
            {
                return this.showLocation;
            }
            set
            {
                this.showLocation = value;
                this.pnlLocation.Visible = this.showLocation;
                // Showing or hiding location changes the horizontal arrangement, so the layout is
                // done again.
                SetControlLocation(this.displayStyle);
            }
        }
        #endregion

        #region Public Methods
        public void SetAddress(Address addressObject)
        {
            // A null address leaves every field as it is.
            RefreshView(addressObject);
        }

        public Address GetAddress()
        {
            return ReadAddress();
        }
        #endregion

        #region Private methods
        private void SetControlText(string text)
        {
            // Null and empty both give an empty caption; the layout is redone because the caption
            // decides the 16 pixel offset.
            if (text != null && text.Length>0)
            {
                this.ultraGroupAddress.Text = text; 
            }
            else
            {
                this.ultraGroupAddress.Text = ""; 
            }
            SetControlLocation(this.displayStyle);
        }

        private void RefreshView(Address addressObject)
        {

            if (addressObject == null)
            {
                return; 
            }

            this.txtAddress1.Text = addressObject.Line1;
            this.txtAddress2.Text = addressObject.Line2;
            this.txtAddress3.Text = addressObject.Line3;
            this.txtAddress4.Text = addressObject.Line4;
            this.txtCity.Text = addressObject.City;

            // Country is set before state because its ValueChanged handler may enable, disable or
            // clear the state combo and the other-state text; the values written after it are what
            // remain. 0 gives a null value, shown as "(None)".
            if (addressObject.CountryID == 0)
            {
                this.cboCountry.Value = null; 
            }
            else
            {
                this.cboCountry.Value = addressObject.CountryID; 
            }

            if (addressObject.StateID == 0)
            {
                this.cboState.Value = null; 
            }
            else
            {
                this.cboState.Value = addressObject.StateID; 
            }

            // Written after the state combo, whose handler clears this text when a state is
            // chosen.
            this.txtState.Text = addressObject.StateOther;
            this.txtPinCode.Text = addressObject.PIN;

            if (addressObject.LocationID == 0)
            {
                this.cboLocation.Value = null;
            }
            else
            {
                this.cboLocation.Value = addressObject.LocationID;
            }
        }

        private Address ReadAddress()
        {
            Address address = new Address();

            address.Line1 = this.txtAddress1.Text;
            address.Line2 = this.txtAddress2.Text;
            address.Line3 = this.txtAddress3.Text;
            address.Line4 = this.txtAddress4.Text;
            address.City = this.txtCity.Text;
            // An empty combo reads as 0, the same meaning RefreshView gives to 0.
            address.CountryID = Convert.ToInt32(DBLibrary.IsNull(this.cboCountry.Value, typeof(int), 0));
            address.StateID = Convert.ToInt32(DBLibrary.IsNull(this.cboState.Value, typeof(int), 0));
            address.PIN = this.txtPinCode.Text;
            address.StateOther = this.txtState.Text;
            address.LocationID = Convert.ToInt32(DBLibrary.IsNull(this.cboLocation.Value,typeof(int),0));
            return address;
        }

        private void SetControlDataSource(Infragistics.Win.UltraWinGrid.UltraCombo cboControl, Bralerio.Shared.ListSource listSource)
        {
            if (cboControl == null || listSource == null)
            {
                return; 
            }
            cboControl.DataSource = listSource.DataSource; 
            cboControl.DisplayMember = listSource.DisplayMember;
            cboControl.ValueMember = listSource.ValueMember;

            // Column 0 is hidden, so the value column must come first and the display column
            // second, as in the example's List helper.
            cboControl.DisplayLayout.Bands[0].Columns[0].Hidden = true;

            // With more rows than MaxDropDownItems the shown column is 19 pixels narrower than the
            // combo; otherwise it takes the full combo width.
            if (listSource.DataSource.Rows.Count > cboControl.MaxDropDownItems)
            {
                cboControl.DisplayLayout.Bands[0].Columns[1].Width = cboControl.Width - 19;
            }
            else
            {
                cboControl.DisplayLayout.Bands[0].Columns[1].Width = cboControl.Width;
            }

            // Headers are hidden since only one column shows.
            cboControl.DisplayLayout.Bands[0].ColHeadersVisible = false;

        }

        private void SetControlLocation(ControlDisplayStyle displayStyle)
        {
            // Put back first so the 16 pixel caption offset below always starts from the same top.
            this.pnlAddressPart1.Location = new System.Drawing.Point(2, 0);

            if (displayStyle == ControlDisplayStyle.Horizontal)
            {
                this.pnlAddressPart1.Dock = DockStyle.None;
                this.pnlLocation.Dock = DockStyle.None;
                this.pnlCity.Dock = DockStyle.None; 
                this.pnlAddressPart2.Dock = DockStyle.None;

                this.Size = this.horizontalSize;
                
                // With location shown, city heads the right column and part 2 sits under it, 4
                // pixels past city's height. Without it, part 2 heads the right column and city
                // takes the hidden location panel's place.
                if (this.showLocation)
                {
                    this.pnlCity.Location = this.horizontalPoint;
                    this.pnlAddressPart2.Left = this.pnlCity.Left;
                    this.pnlAddressPart2.Top = this.pnlCity.Height + 4; 
                }
                else
                {
                    this.pnlAddressPart2.Location = this.horizontalPoint;
                    this.pnlCity.Location = this.pnlLocation.Location; 
                }
            }
            else if (displayStyle == ControlDisplayStyle.Vertical)
            {
                // Docked to the top, the panels stack in the group box; a hidden location panel
                // takes no room.
                this.pnlAddressPart1.Dock = DockStyle.Top;
                this.pnlLocation.Dock = DockStyle.Top;
                this.pnlCity.Dock = DockStyle.Top;
                this.pnlAddressPart2.Dock = DockStyle.Top;

                this.Size = this.verticalSize;
                this.pnlAddressPart2.Location = this.verticalPoint;
            }

            // A caption puts a header on the group box, so parts 1 and 2 drop 16 pixels below it;
            // the city panel does not move.
            if (this.ultraGroupAddress.Text != null && this.ultraGroupAddress.Text.Length > 0)
            {
                this.pnlAddressPart1.Top = this.pnlAddressPart1.Top + 16;
                this.pnlAddressPart2.Top = this.pnlAddressPart2.Top + 16;
            }

        }

        private void SetMaxLengthAddress(short maxLength)
        {
            if (IsMaxLengthValid(maxLength))
            {
                this.txtAddress1.MaxLength = maxLength;
                this.txtAddress2.MaxLength = maxLength;
                this.txtAddress3.MaxLength = maxLength;
                this.txtAddress4.MaxLength = maxLength;
            }
        }

        private Boolean IsMaxLengthValid(short length)

        {
            Boolean isValid = false;
            if (length <= MAX_LENGTH && length >= MIN_LENGTH)
            {
                isValid = true;
            }
            return isValid;
        }
        #endregion

        #region Private Methods:TitleCase
        private void TextBoxUltra_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is left to the editor, so deleting never changes case.
            if (e.KeyChar == (char)Keys.Back)
                return;
            Infragistics.Win.UltraWinEditors.UltraTextEditor txtUltra = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            // The rules apply only to boxes with Normal casing, plus the PIN box even though its
            // casing is Upper.
            if (txtUltra.CharacterCasing == CharacterCasing.Normal || txtUltra == this.txtPinCode)
            {
                // The PIN box is found by its Name here but by reference in the test above.
                if (txtUltra.Name == "txtPinCode")
                {
                    // Kept in a field because AlphaNumericHandler reads it from there, not from a
                    // parameter.
                    inputType = pinCodeInputType;
                }
                else
                {
                    inputType = addressInputType;
                }
                switch (inputType)
                {
                    case TextBoxInputType.Alpha:
                        // Alpha and Alphaspecial only filter characters; neither changes case.
                        AlphaNumericHandler(sender, e);
                        break;
                    case TextBoxInputType.Alphaspecial:
                        AlphaNumericHandler(sender, e);
                        break;
                    case TextBoxInputType.TitleCase:
                        TitleCaseHandler(sender, e);
                        break;
                    case TextBoxInputType.SentenceCase:
                        SentenceCaseHandler(sender, e);
                        break;
                }
            }

        }
        private void TitleCaseHandler(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor txtUltra = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            // keyText is the text as it will be once the selection is replaced; keyTextBefor is
            // the original text up to the caret.
            int keyCharPoint = txtUltra.SelectionStart;
            int lengthSelected = txtUltra.SelectionLength;
            string keyText = txtUltra.Text.Remove(keyCharPoint, lengthSelected);
            string keyTextBefor = txtUltra.Text.Substring(0, keyCharPoint);
            string keyChar = null;

            // Any nonzero key state counts as caps lock on, and then the key is left as typed.
            bool capsLock = GetKeyState((int)Keys.CapsLock) != 0;

            // Acts only while one more character fits under MaxLength.
            if (keyText.Length < txtUltra.MaxLength && !capsLock)
            {
                // Upper case at the start, after a space or in an empty box; lower case elsewhere.
                // Typing "new DELHI" gives "New Delhi".
                if ((keyCharPoint == 0 || keyTextBefor.EndsWith(" ")) || keyText.Length == 0)
                {
                    keyChar = ToUpper(e.KeyChar);
                    // When the key is already in the wanted case, the editor inserts it itself.
                    if (!e.KeyChar.ToString().Equals(keyChar))
                    {
                        KeyCharHandler(sender, keyText, keyCharPoint, keyChar, e);
                    }
                }
                else
                {
                    keyChar = ToLower(e.KeyChar);
                    if (!e.KeyChar.ToString().Equals(keyChar))
                    {
                        KeyCharHandler(sender, keyText, keyCharPoint, keyChar, e);
                    }
                }



            }
        }

        private string ToUpper(char keyChar)
        {
            return keyChar.ToString().ToUpper();
        }
        private string ToLower(char keyChar)
        {
            return keyChar.ToString().ToLower();
        }

        private void KeyCharHandler(object sender, string keyText, int keyCharPoint, string keyChar, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor txtUltra = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            // Inserts into the text with the selection already removed, so a selection is
            // replaced. "ab" with the caret at 2 and 'C' typed gives "abc" with the caret at 3.
            txtUltra.Text = keyText.Insert(keyCharPoint, keyChar);
            txtUltra.SelectionStart = keyCharPoint + 1;
            // Handled stops the editor from inserting the original key a second time.
            e.Handled = true;
        }

        private void AlphaNumericHandler(object sender, KeyPressEventArgs e)//numeric
        {
            string number = null;
            string keyChar = e.KeyChar.ToString();
            int keyCharPoint = 0;
            switch (inputType)
            {
                case TextBoxInputType.Alpha:
                    // Letters, space and apostrophe pass; any other key is swallowed through
                    // Handled.
                    number = "ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz'";
                    keyCharPoint = number.IndexOf(keyChar);
                    if (keyCharPoint >= 0)
                        return;
                    else
                        e.Handled = true;
                    break;
                case TextBoxInputType.Alphaspecial:
                    // Adds digits and the listed punctuation to the Alpha set.
                    number = "1234567890.-@#*(){}[]_/";
                    number += "ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz'";
                    keyCharPoint = number.IndexOf(keyChar);
                    if (keyCharPoint >= 0)
                        return;
                    else
                        e.Handled = true;
                    break;
            }
        }
        #endregion

        #region Private Methods:SentneceCase
        private void SentenceCaseHandler(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor txtUltra = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            int keyCharPoint = txtUltra.SelectionStart;
            int lengthSelected = txtUltra.SelectionLength;
            string keyText = txtUltra.Text.Remove(keyCharPoint, lengthSelected);
            // Trimmed, so "Done. " still ends with "." and the next letter is raised.
            string keyTextBefor = txtUltra.Text.Substring(0, keyCharPoint).Trim();
            string keyChar = null;

            // Only raises case, never lowers it: "done. next" becomes "Done. Next", and other
            // letters keep the case typed.
            if (keyText.Length < txtUltra.MaxLength && ((keyCharPoint == 0 || keyTextBefor.EndsWith(".")) || keyText.Length == 0))
            {
                keyChar = ToUpper(e.KeyChar);
                if (!e.KeyChar.ToString().Equals(keyChar))
                {
                    KeyCharHandler(sender, keyText, keyCharPoint, keyChar, e);
                }
            }


        }
        #endregion

        #region EventHandlers
        private void cboCountry_ValueChanged(object sender, EventArgs e)
        {
            // A cleared country changes nothing; the state controls keep their last setting.
            if (this.cboCountry.Value != null)
            {
                int val = Convert.ToInt32(this.cboCountry.Value);

                // Only the default country uses the state list; any other country takes free text
                // in State Others.
                if (val == this.defaultCountryID)
                {
                    this.cboState.Enabled = true;
                    this.txtState.Text = "";
                    this.txtState.Enabled = false;
                }
                else
                {
                    this.cboState.Enabled = false;
                    // Clearing the state fires cboState_ValueChanged, which also enables the
                    // other-state text.
                    this.cboState.Value = null;
                    this.txtState.Enabled = true;
                }
            }	
        }

        private void cboState_ValueChanged(object sender, EventArgs e)
        {
            // A chosen state clears and locks the other-state text; no state unlocks it.
            if (this.cboState.Value != null)
            {
                this.txtState.Enabled = false;
                this.txtState.Text = "";
            }
            else
            {
                this.txtState.Enabled = true;
            }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.ultraGroupAddress = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlAddressPart2 = new System.Windows.Forms.Panel();
            this.lblPinCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblStateOthers = new Infragistics.Win.Misc.UltraLabel();
            this.lblState = new Infragistics.Win.Misc.UltraLabel();
            this.lblCountry = new Infragistics.Win.Misc.UltraLabel();
            this.txtPinCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboState = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cboCountry = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.pnlCity = new System.Windows.Forms.Panel();
            this.lblCity = new Infragistics.Win.Misc.UltraLabel();
            this.txtCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlLocation = new System.Windows.Forms.Panel();
            this.cboLocation = new UltraComboEx();
            this.lblLocation = new Infragistics.Win.Misc.UltraLabel();
            this.pnlAddressPart1 = new System.Windows.Forms.Panel();
            this.txtAddress4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddress3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAddress = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupAddress)).BeginInit();
            this.ultraGroupAddress.SuspendLayout();
            this.pnlAddressPart2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry)).BeginInit();
            this.pnlCity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            this.pnlLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation)).BeginInit();
            this.pnlAddressPart1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupAddress
            // 
            this.ultraGroupAddress.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.ultraGroupAddress.Controls.Add(this.pnlAddressPart2);
            this.ultraGroupAddress.Controls.Add(this.pnlCity);
            this.ultraGroupAddress.Controls.Add(this.pnlLocation);
            this.ultraGroupAddress.Controls.Add(this.pnlAddressPart1);
            this.ultraGroupAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.BoldAsString = "True";
            this.ultraGroupAddress.HeaderAppearance = appearance1;
            this.ultraGroupAddress.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupAddress.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupAddress.Name = "ultraGroupAddress";
            this.ultraGroupAddress.Size = new System.Drawing.Size(288, 292);
            this.ultraGroupAddress.TabIndex = 0;
            this.ultraGroupAddress.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // pnlAddressPart2
            // 
            this.pnlAddressPart2.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddressPart2.Controls.Add(this.lblPinCode);
            this.pnlAddressPart2.Controls.Add(this.lblStateOthers);
            this.pnlAddressPart2.Controls.Add(this.lblState);
            this.pnlAddressPart2.Controls.Add(this.lblCountry);
            this.pnlAddressPart2.Controls.Add(this.txtPinCode);
            this.pnlAddressPart2.Controls.Add(this.txtState);
            this.pnlAddressPart2.Controls.Add(this.cboState);
            this.pnlAddressPart2.Controls.Add(this.cboCountry);
            this.pnlAddressPart2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddressPart2.Location = new System.Drawing.Point(2, 161);
            this.pnlAddressPart2.Name = "pnlAddressPart2";
            this.pnlAddressPart2.Size = new System.Drawing.Size(284, 110);
            this.pnlAddressPart2.TabIndex = 19;
            // 
            // lblPinCode
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblPinCode.Appearance = appearance2;
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(5, 90);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(22, 15);
            this.lblPinCode.TabIndex = 22;
            this.lblPinCode.Text = "&PIN";
            this.lblPinCode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblStateOthers
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblStateOthers.Appearance = appearance3;
            this.lblStateOthers.AutoSize = true;
            this.lblStateOthers.Location = new System.Drawing.Point(5, 63);
            this.lblStateOthers.Name = "lblStateOthers";
            this.lblStateOthers.Size = new System.Drawing.Size(67, 15);
            this.lblStateOthers.TabIndex = 20;
            this.lblStateOthers.Text = "State &Others";
            this.lblStateOthers.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblState
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblState.Appearance = appearance4;
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(5, 35);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(30, 15);
            this.lblState.TabIndex = 18;
            this.lblState.Text = "&State";
            this.lblState.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblCountry
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblCountry.Appearance = appearance5;
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(5, 8);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 15);
            this.lblCountry.TabIndex = 16;
            this.lblCountry.Text = "Coun&try";
            this.lblCountry.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // txtPinCode
            // 
            this.txtPinCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPinCode.Location = new System.Drawing.Point(87, 86);
            this.txtPinCode.MaxLength = 6;
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.ShowOverflowIndicator = true;
            this.txtPinCode.Size = new System.Drawing.Size(107, 22);
            this.txtPinCode.TabIndex = 23;
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(87, 59);
            this.txtState.MaxLength = 25;
            this.txtState.Name = "txtState";
            this.txtState.ShowOverflowIndicator = true;
            this.txtState.Size = new System.Drawing.Size(188, 22);
            this.txtState.TabIndex = 21;
            // 
            // cboState
            // 
            this.cboState.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cboState.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboState.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.cboState.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboState.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboState.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.cboState.LimitToList = true;
            this.cboState.Location = new System.Drawing.Point(87, 31);
            this.cboState.Name = "cboState";
            this.cboState.NullText = "(None)";
            this.cboState.Size = new System.Drawing.Size(188, 23);
            this.cboState.TabIndex = 19;
            // 
            // cboCountry
            // 
            this.cboCountry.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cboCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCountry.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.cboCountry.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.cboCountry.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboCountry.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.cboCountry.LimitToList = true;
            this.cboCountry.Location = new System.Drawing.Point(87, 4);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.NullText = "(None)";
            this.cboCountry.Size = new System.Drawing.Size(188, 23);
            this.cboCountry.TabIndex = 17;
            // 
            // pnlCity
            // 
            this.pnlCity.BackColor = System.Drawing.Color.Transparent;
            this.pnlCity.Controls.Add(this.lblCity);
            this.pnlCity.Controls.Add(this.txtCity);
            this.pnlCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCity.Location = new System.Drawing.Point(2, 138);
            this.pnlCity.Name = "pnlCity";
            this.pnlCity.Size = new System.Drawing.Size(284, 23);
            this.pnlCity.TabIndex = 18;
            // 
            // lblCity
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblCity.Appearance = appearance6;
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(6, 6);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(23, 15);
            this.lblCity.TabIndex = 14;
            this.lblCity.Text = "&City";
            this.lblCity.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(87, 2);
            this.txtCity.MaxLength = 25;
            this.txtCity.Name = "txtCity";
            this.txtCity.ShowOverflowIndicator = true;
            this.txtCity.Size = new System.Drawing.Size(188, 22);
            this.txtCity.TabIndex = 15;
            // 
            // pnlLocation
            // 
            this.pnlLocation.BackColor = System.Drawing.Color.Transparent;
            this.pnlLocation.Controls.Add(this.cboLocation);
            this.pnlLocation.Controls.Add(this.lblLocation);
            this.pnlLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLocation.Location = new System.Drawing.Point(2, 114);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(284, 24);
            this.pnlLocation.TabIndex = 17;
            // 
            // cboLocation
            // 
            this.cboLocation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cboLocation.DisplayLayout.Appearance = appearance7;
            this.cboLocation.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cboLocation.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.cboLocation.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboLocation.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.cboLocation.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cboLocation.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.cboLocation.DisplayLayout.MaxColScrollRegions = 1;
            this.cboLocation.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboLocation.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cboLocation.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.cboLocation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboLocation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.cboLocation.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cboLocation.DisplayLayout.Override.CellAppearance = appearance14;
            this.cboLocation.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cboLocation.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.cboLocation.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.cboLocation.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.cboLocation.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cboLocation.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.cboLocation.DisplayLayout.Override.RowAppearance = appearance17;
            this.cboLocation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cboLocation.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.cboLocation.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cboLocation.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cboLocation.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cboLocation.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.cboLocation.Location = new System.Drawing.Point(87, 0);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(188, 23);
            this.cboLocation.TabIndex = 11;
            // 
            // lblLocation
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Appearance = appearance19;
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(5, 5);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(46, 15);
            this.lblLocation.TabIndex = 10;
            this.lblLocation.Text = "&Location";
            this.lblLocation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // pnlAddressPart1
            // 
            this.pnlAddressPart1.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddressPart1.Controls.Add(this.txtAddress4);
            this.pnlAddressPart1.Controls.Add(this.txtAddress3);
            this.pnlAddressPart1.Controls.Add(this.txtAddress2);
            this.pnlAddressPart1.Controls.Add(this.txtAddress1);
            this.pnlAddressPart1.Controls.Add(this.lblAddress);
            this.pnlAddressPart1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddressPart1.Location = new System.Drawing.Point(2, 0);
            this.pnlAddressPart1.Name = "pnlAddressPart1";
            this.pnlAddressPart1.Size = new System.Drawing.Size(284, 114);
            this.pnlAddressPart1.TabIndex = 0;
            // 
            // txtAddress4
            // 
            this.txtAddress4.Location = new System.Drawing.Point(87, 88);
            this.txtAddress4.MaxLength = 40;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.ShowOverflowIndicator = true;
            this.txtAddress4.Size = new System.Drawing.Size(188, 22);
            this.txtAddress4.TabIndex = 4;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(87, 61);
            this.txtAddress3.MaxLength = 40;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.ShowOverflowIndicator = true;
            this.txtAddress3.Size = new System.Drawing.Size(188, 22);
            this.txtAddress3.TabIndex = 3;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(87, 34);
            this.txtAddress2.MaxLength = 40;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ShowOverflowIndicator = true;
            this.txtAddress2.Size = new System.Drawing.Size(188, 22);
            this.txtAddress2.TabIndex = 2;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(87, 7);
            this.txtAddress1.MaxLength = 40;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ShowOverflowIndicator = true;
            this.txtAddress1.Size = new System.Drawing.Size(188, 22);
            this.txtAddress1.TabIndex = 1;
            // 
            // lblAddress
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Appearance = appearance20;
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(5, 11);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(44, 15);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "&Address";
            this.lblAddress.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // UltraAddressBox
            // 
            this.Controls.Add(this.ultraGroupAddress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UltraAddressBox";
            this.Size = new System.Drawing.Size(288, 292);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupAddress)).EndInit();
            this.ultraGroupAddress.ResumeLayout(false);
            this.pnlAddressPart2.ResumeLayout(false);
            this.pnlAddressPart2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry)).EndInit();
            this.pnlCity.ResumeLayout(false);
            this.pnlCity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation)).EndInit();
            this.pnlAddressPart1.ResumeLayout(false);
            this.pnlAddressPart1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
