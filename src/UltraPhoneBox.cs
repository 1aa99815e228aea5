/*
 * Edits one Phone record through a composite of Infragistics editors. The constructor builds the
 * layout, records the sizes and panel positions for the two layout styles, and binds the
 * phone-type combo to a list it generates from PhoneType values. Callers supply the country and
 * provider lists through CountrySource and SeriveProviderSource, each setter rebinding its combo.
 * SetPhoneNumber copies a Phone's fields into the editors, and GetPhoneNumber builds a new Phone
 * from the editors' current contents. Setting ControlDisplayStyle or PhoneBoxText re-runs the
 * layout, which resizes the control, places the second panel beside or below the first, and shifts
 * both down when a caption is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    public partial class UltraPhoneBox : UserControl

            

    {

        #region Constants

        /// <summary>
        /// These three defaults equal the MaxLength values the layout code assigns to txtArea,
        /// txtPhone and txtExtension, so the DefaultValue attributes below match a freshly built
        /// control.
        /// </summary>
        const Int16 DEFAULT_MAX_LENGTH_AREA = 7;
        const Int16 DEFAULT_MAX_LENGTH_PHONE = 10;
        const Int16 DEFAULT_MAX_LENGTH_EXTN = 5;
        const string MAX_LENGHTH_DESCRIPTION = "Specifies the maximum number of characters that can be entered into the edit control.";
        /// <summary>
        /// Equals Int16.MaxValue, so an Int16 argument can never exceed it.
        /// </summary>
        const Int16 MAX_LENGTH = 32767;
        const Int16 MIN_LENGTH = 0;
        const string CUSTOM_CATEGORY = "Bralerio";

        #endregion

        #region Private Members

        ListSource countrySource;
        ListSource phoneTypeSource;
        ListSource serviceProviderSource;
        /// <summary>
        /// Not applied by the constructor; until ControlDisplayStyle or PhoneBoxText is set, the
        /// control keeps its initial 280x208 size.
        /// </summary>
        ControlDisplayStyle displayStyle;
        /// <summary>
        /// Sizes and panel positions for the two styles, assigned once in the constructor and read
        /// by SetControlLocation.
        /// </summary>
        Size verticalSize;
        Size horizontalSize;
        Point horizontalPoint;
        Point verticalPoint;

        #endregion

        #region Constructor

        /// <summary>
        /// To Initialize
        /// </summary>
        public UltraPhoneBox()
        {
            // Must run first: it creates cboPhoneType, and if that were still null
            // SetControlDataSource would return without binding anything.
            InitializeComponent();
            horizontalSize = new Size(580, 175);
            // X of 290 puts the second panel to the right of the first, which is 272 wide, giving
            // a side-by-side layout in a 580-wide control.
            horizontalPoint = new Point(290, 10);
            verticalSize = new Size(285, 228);
            // Same position the layout code gives pnlPhoneBox2, directly below the first panel.
            verticalPoint = new Point(4, 119);
            // The phone-type list is generated here rather than supplied by callers, which is why
            // PhoneTypeSource has no setter.
            CreatePhoneTypeSource();
            SetControlDataSource(cboPhoneType, phoneTypeSource);
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Sets Phone number
        /// </summary>
        public void SetPhoneNumber(Phone phoneObject)
        {
            // A null Phone leaves every editor unchanged rather than clearing it.
            RefreshView(phoneObject);
        }

        /// <summary>
        /// Reads the phone number
        /// </summary>
        /// <returns>Phone</returns>
        public Phone GetPhoneNumber()
        {
            // Returns a new Phone on each call, not the instance passed to SetPhoneNumber.
            return ReadPhoneNumber();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Maximum number of characters acceptable in Area/STD Code
        /// the default value is 7
        /// </summary>
        [Browsable(true),
        Category(UltraPhoneBox.CUSTOM_CATEGORY),
        DefaultValue(DEFAULT_MAX_LENGTH_AREA),
        Description(MAX_LENGHTH_DESCRIPTION)]
        public Int16 MaxLengthAreaCode
        {
            get
            {
                // Convert.ToInt16 would throw OverflowException if MaxLength had been set above
                // 32767 through the editor directly.
                return Convert.ToInt16(txtArea.MaxLength);
            }
            set
            {
                // An out-of-range value is ignored without an error, so the property keeps its
                // previous value.
                if (this.IsMaxLengthValid(value))
                {
                    txtArea.MaxLength = value;
                }                
            }
        }

        /// <summary>
        /// Maximum number of characters acceptable in Phone Number
        /// the default value is 10
        /// </summary>
        [Browsable(true),
        Category(UltraPhoneBox.CUSTOM_CATEGORY),
        DefaultValue(DEFAULT_MAX_LENGTH_PHONE),
        Description(MAX_LENGHTH_DESCRIPTION)]
        public Int16 MaxLengthPhoneNumber
        {
            get
            {
                return Convert.ToInt16(txtPhone.MaxLength);
            }
            set
            {
                if (this.IsMaxLengthValid(value))
                {
                    txtPhone.MaxLength = value;
                }                
            }
        }

        /// <summary>
        /// Maximum number of characters acceptable in Extension
        /// the default value is 5
        /// </summary>
        [Browsable(true),
        Category(UltraPhoneBox.CUSTOM_CATEGORY),
        DefaultValue(DEFAULT_MAX_LENGTH_EXTN),
        Description(MAX_LENGHTH_DESCRIPTION)]
        public Int16 MaxLengthExtension
        {
            get
            {
                return Convert.ToInt16(txtExtension.MaxLength);
            }
            set
            {
                if (this.IsMaxLengthValid(value))
                {
                    txtExtension.MaxLength = value;
                }                
            }
        }

        /// <summary>
        /// Gets/Sets the Caption/Header of the control.
        /// </summary>
        [Browsable(true),
        Category(UltraPhoneBox.CUSTOM_CATEGORY),
        Description("The text contained in the control.")]
        public string PhoneBoxText
        {
            get
            {
                return ultraGroupPhone.Text;
            }
            set
            {
                // Goes through SetControlText so the layout is recomputed; adding or removing a
                // caption changes the panel offsets.
                this.SetControlText(value);
            }
        }

        [Browsable(true),
       Category(UltraPhoneBox.CUSTOM_CATEGORY),
       DefaultValue(ControlDisplayStyle.Vertical),
       Description("Indicates whether the Control is displayed in Horizontal or Vertical style.")]
        public ControlDisplayStyle ControlDisplayStyle
        {
            get
            {
                return displayStyle;
            }
            set
            {
                // Stored before the layout call so the getter reports the new value; a value
                // matching neither layout branch still resets the first panel but leaves size and
                // second panel unchanged.
                displayStyle = value;
                SetControlLocation(displayStyle);
            }
        }
        [Browsable(false)]
        public ListSource CountrySource
        {
            get
            {
                return countrySource;
            }
            set
            {
                countrySource = value;
                // A null value is stored, but the combo keeps its previous binding because
                // SetControlDataSource returns early on null.
                SetControlDataSource(cboCountry, countrySource);
            }
        }
        [Browsable(false)]
        public ListSource PhoneTypeSource
        {
            get
            {
                return phoneTypeSource;
            }
        }
        [Browsable(false)]
        public ListSource SeriveProviderSource
        {
            get
            {
                return serviceProviderSource;
            }
            set
            {
                serviceProviderSource = value;
                SetControlDataSource(cboProvider, serviceProviderSource);
            }
        }
        #endregion

        #region Private functions

        /// <summary>
        /// This function checks whether the value of the length the Max is support.
        /// </summary>
        private bool IsMaxLengthValid(Int16 length)
        {
            // With an Int16 parameter only negative values fail; for example -1 returns false
            // while 0 and 32767 return true.
            if (length > MAX_LENGTH || length < MIN_LENGTH)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets the Caption/Header for PhoneBox.
        /// </summary>
        private void SetControlText(string text)
        {
            // Null and empty both become an empty caption, which SetControlLocation treats as no
            // caption.
            if (text != null && text.Length > 0)
            {
                ultraGroupPhone.Text = text;
            }
            else
            {
                ultraGroupPhone.Text = "";

            }
            this.SetControlLocation(displayStyle);
        }

        /// <summary>
        /// Sets the arrangement of the controls in the PhoneBox.
        /// </summary>
        private void SetControlLocation(ControlDisplayStyle displayStyle)
        {
            // Resetting the first panel's position each call is what keeps the 16-pixel caption
            // offset below from accumulating.
            pnlPhoneBox1.Location = new Point(5, 10);
            if (displayStyle == ControlDisplayStyle.Horizontal)
            {
                this.Size = horizontalSize;
                pnlPhoneBox2.Location = horizontalPoint;
                
            }
            else if (displayStyle == ControlDisplayStyle.Vertical)
            {
                this.Size = verticalSize;
                pnlPhoneBox2.Location = verticalPoint;
            }

            // A caption takes room at the top of the group box, so both panels move down 16
            // pixels. For example, a horizontal layout with a caption puts pnlPhoneBox2 at top 26
            // instead of 10. The reset at the top and the style branches place the panels first,
            // so repeated calls do not add the offset again.
            if (ultraGroupPhone.Text != null && ultraGroupPhone.Text.Length > 0)
            {
                pnlPhoneBox1.Top = pnlPhoneBox1.Top + 16;
                pnlPhoneBox2.Top = pnlPhoneBox2.Top + 16;
            }
        }

        /// <summary>
        /// Fill the Data in Country and Service provider ComboBox.
        /// </summary>
        private void SetControlDataSource(UltraCombo cboControl, ListSource listSource)
        {
            // A null source is ignored so the combo keeps whatever it was bound to before.
            if (cboControl == null || listSource == null)
            {
                return;
            }
            // Copies the list's data, display column and value column together, so one ListSource
            // can bind any of the three combos.
            cboControl.DataSource = listSource.DataSource;
            cboControl.DisplayMember = listSource.DisplayMember;
            cboControl.ValueMember = listSource.ValueMember;
            
          
        }

        private void RefreshView(Phone phoneObject)
        {
            if (phoneObject == null)
            {
                return;
            }
            // Each combo receives the stored key, and the combo shows the row whose ValueMember
            // column holds that key.
            this.cboCountry.Value = phoneObject.CountryCode;
            this.txtArea.Text = phoneObject.AreaCode;
            this.txtPhone.Text = phoneObject.Number;
            this.txtExtension.Text = phoneObject.Extension;
            // Converted to byte to match the byte-typed TypeID column built in
            // CreatePhoneTypeSource.
            this.cboPhoneType.Value = Convert.ToByte(phoneObject.Type);
            this.cboProvider.Value = phoneObject.ServiceProvider;
            this.chkDefault.Checked = phoneObject.IsDefault;
           
        }

        private Phone ReadPhoneNumber()
        {
            Phone phoneObject = new Phone();
            // Combo values pass through DBLibrary.IsNull with the target type before conversion,
            // since an emptied combo allows a null value.
            phoneObject.CountryCode = Convert.ToString(DBLibrary.IsNull(cboCountry.Value, typeof(System.String)));
            phoneObject.AreaCode = txtArea.Text;
            phoneObject.Number = txtPhone.Text;
            phoneObject.IsDefault = chkDefault.Checked;
            phoneObject.Extension = txtExtension.Text;
            // The direct (short) cast unboxes, so the object returned must be a boxed Int16; any
            // other numeric type throws InvalidCastException.
            phoneObject.ServiceProvider = (short)DBLibrary.IsNull(cboProvider.Value, typeof(short));
            // Reverses the conversion in RefreshView: the byte key is cast back to the PhoneType
            // enum.
            phoneObject.Type = (PhoneType)Convert.ToByte(DBLibrary.IsNull(cboPhoneType.Value, typeof(byte)));            
            return phoneObject;
        }


        #endregion

        #region Resource cleanup

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the components container is released here; child controls are disposed by
                // base.Dispose through the control hierarchy.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table in the order Office, Mobile, Fax, with TypeID holding the enum
        /// value as a byte and TypeName holding the enum member name, so the combo displays text
        /// such as "Mobile".
        /// </summary>
        private void CreatePhoneTypeSource()
        {
            phoneTypeSource = new ListSource();
            phoneTypeSource.DisplayMember = "TypeName";
            phoneTypeSource.ValueMember = "TypeID";
            DataTable data = new DataTable("PhoneType");
            data.Columns.Add(new DataColumn("TypeID", typeof(byte)));
            data.Columns.Add(new DataColumn("TypeName", typeof(string)));

            DataRow row = data.NewRow();
            PhoneType type = PhoneType.Office;
            row["TypeID"] = Convert.ToByte(type);
            row["TypeName"] = type.ToString();
            data.Rows.Add(row);

            row = data.NewRow();
            type = PhoneType.Mobile;
            row["TypeID"] = Convert.ToByte(type);
            row["TypeName"] = type.ToString();
            data.Rows.Add(row);

            row = data.NewRow();
            type = PhoneType.Fax;
            row["TypeID"] = Convert.ToByte(type);
            row["TypeName"] = type.ToString();
            data.Rows.Add(row);

            phoneTypeSource.DataSource = data;
        }

        /// <summary>
        /// Enables or disables the area and extension labels and editors together, leaving the
        /// other fields untouched.
        /// </summary>
        private void SetAreaExtensionStatus(bool enable)
        {
            this.lblArea.Enabled = enable;
            this.lblExtension.Enabled = enable;
            this.txtArea.Enabled = enable;
            this.txtExtension.Enabled = enable;
        }
        #endregion
    }
}
