/*
 * xUnit tests for UltraPhoneBox. They check that a Phone passed to SetPhoneNumber reads back
 * unchanged, that null input is ignored, how the phone type combo is filled, how out-of-range max
 * lengths are handled, and the layout each display style produces. The helpers build a box with
 * country and provider sources and a fixed mobile phone. Fields flattens a Phone so each field can
 * be compared separately.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bralerio.Shared;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Bralerio.Windows.Forms.InfragisticsExtended.Tests
{
    public class UltraPhoneBoxTests
    {
        private static UltraPhoneBox PhoneBox()
        {
            UltraPhoneBox box = new UltraPhoneBox();
            // Countries use CountryCode as their value, so the "44" in Mobile() matches the United
            // Kingdom row.
            box.CountrySource = new ListSource
            {
                DataSource = Ui.Table(new[] { "CountryCode", "CountryName" }, new[] { typeof(string), typeof(string) },
                    new object[] { "91", "India" }, new object[] { "44", "United Kingdom" }),
                DisplayMember = "CountryName",
                ValueMember = "CountryCode"
            };
            // Provider IDs are shorts, and Mobile()'s ServiceProvider 2 matches the Vodafone row.
            box.SeriveProviderSource = new ListSource
            {
                DataSource = Ui.Table(new[] { "ProviderID", "ProviderName" }, new[] { typeof(short), typeof(string) },
                    new object[] { (short)1, "Airtel" }, new object[] { (short)2, "Vodafone" }),
                DisplayMember = "ProviderName",
                ValueMember = "ProviderID"
            };
            return box;
        }

        private static Phone Mobile()
        {
            return new Phone { CountryCode = "44", Type = PhoneType.Mobile, AreaCode = "20", Number = "79460000", Extension = "12", ServiceProvider = 2, IsDefault = true };
        }

        /// <summary>
        /// The seven fields go in a fixed order, so Assert.Equal checks them element by element
        /// instead of depending on how Phone compares itself.
        /// </summary>
        private static object[] Fields(Phone phone)
        {
            return new object[] { phone.CountryCode, phone.Type, phone.AreaCode, phone.Number, phone.Extension, phone.ServiceProvider, phone.IsDefault };
        }

        [Fact]
        public void APhoneSetIsReadBackUnchanged()
        {
            UltraPhoneBox box = PhoneBox();
            Ui.Host(box);

            // Each call to Mobile() builds a new instance, so the assertion below compares values,
            // not references.
            box.SetPhoneNumber(Mobile());

            Assert.Equal(Fields(Mobile()), Fields(box.GetPhoneNumber()));
        }

        [Fact]
        public void ANullPhoneLeavesTheShownPhoneAsItIs()
        {
            UltraPhoneBox box = PhoneBox();
            box.SetPhoneNumber(Mobile());

            // The expected value is still the earlier mobile, so a null must not clear any field.
            box.SetPhoneNumber(null);

            Assert.Equal(Fields(Mobile()), Fields(box.GetPhoneNumber()));
        }

        [Fact]
        public void ThePhoneTypeListOffersOfficeMobileFaxAndTheChosenTypeIsRead()
        {
            UltraPhoneBox box = PhoneBox();
            Ui.Host(box);
            UltraCombo types = Ui.Find<UltraCombo>(box, "cboPhoneType");

            Assert.Same(box.PhoneTypeSource.DataSource, types.DataSource);
            Assert.Equal(new[] { "Office", "Mobile", "Fax" }, types.Items.Cast<string>());
            // The index is looked up by text, so the test only needs "Fax" to be in the list.
            types.SelectedIndex = types.Items.IndexOf("Fax");
            Assert.Equal(PhoneType.Fax, box.GetPhoneNumber().Type);
        }

        [Fact]
        public void MaxLengthsOutsideZeroTo32767AreIgnored()
        {
            UltraPhoneBox box = new UltraPhoneBox();

            box.MaxLengthAreaCode = 4;
            box.MaxLengthPhoneNumber = 12;
            box.MaxLengthExtension = 3;
            // A value of -1 falls below the allowed range of 0 to 32767, so each box should keep
            // the limit set just above, such as 4 for the area code.
            box.MaxLengthAreaCode = -1;
            box.MaxLengthPhoneNumber = -1;
            box.MaxLengthExtension = -1;

            Assert.Equal(4, Ui.Find<TextBox>(box, "txtArea").MaxLength);
            Assert.Equal(12, Ui.Find<TextBox>(box, "txtPhone").MaxLength);
            Assert.Equal(3, Ui.Find<TextBox>(box, "txtExtension").MaxLength);
        }

        [Fact]
        public void DisplayStyleSizesTheBoxAndACaptionMovesThePanels16PixelsDown()
        {
            UltraPhoneBox box = new UltraPhoneBox();
            Ui.Host(box);
            Panel first = Ui.Find<Panel>(box, "pnlPhoneBox1");
            Panel second = Ui.Find<Panel>(box, "pnlPhoneBox2");

            // Horizontal places the second panel beside the first at x 290. Vertical stacks it
            // below at (4, 119).
            box.ControlDisplayStyle = ControlDisplayStyle.Horizontal;
            Assert.Equal(new Size(580, 175), box.Size);
            Assert.Equal(new Point(290, 10), second.Location);

            box.ControlDisplayStyle = ControlDisplayStyle.Vertical;
            Assert.Equal(new Size(285, 228), box.Size);
            Assert.Equal(new Point(4, 119), second.Location);

            // A caption adds 16 pixels to the second panel's Y: 119 becomes 135 in Vertical, and
            // 10 becomes 26 in Horizontal, which also moves the first panel to 26.
            box.PhoneBoxText = "Office phone";
            Assert.Equal(new Point(4, 135), second.Location);
            box.ControlDisplayStyle = ControlDisplayStyle.Horizontal;
            Assert.Equal(new Point(290, 26), second.Location);
            Assert.Equal(26, first.Top);
        }
    }
}
