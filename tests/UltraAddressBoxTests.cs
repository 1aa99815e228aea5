/*
 * Checks the address box from outside by driving its inner controls. AddressBox builds a box whose
 * country, state and location lists each hold two rows, with India's id as the default country.
 * Tests that need the lists to react host the box on a shown form, then pick combo items by their
 * shown text and read the address back. Typing is imitated by raising the protected OnKeyPress for
 * each key and appending the key only when no handler marked it handled. The assertions therefore
 * see the combined effect of the box's key filter and its casing rules.
 */
using System.Reflection;
using System.Windows.Forms;
using Bralerio.Shared;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Bralerio.Windows.Forms.InfragisticsExtended.Tests
{
    public class UltraAddressBoxTests
    {
        /// <summary>India (91) is the default country; Germany has 1, the id the box once fixed as default.</summary>
        private static UltraAddressBox AddressBox()
        {
            UltraAddressBox box = new UltraAddressBox();
            box.DefaultCountryID = 91;
            box.CountrySource = List("CountryID", "CountryName", new object[] { 1, "Germany" }, new object[] { 91, "India" });
            box.StateSource = List("StateID", "StateName", new object[] { 5, "Kerala" }, new object[] { 6, "Goa" });
            box.LocationSource = List("LocationID", "LocationName", new object[] { 3, "Kochi" }, new object[] { 4, "Panaji" });
            return box;
        }

        private static ListSource List(string id, string name, params object[][] rows)
        {
            // Each list is a two-column table of int ids and string names, shown by name and
            // valued by id, so Choose can find items by the name text and the address carries the
            // id.
            return new ListSource { DataSource = Ui.Table(new[] { id, name }, new[] { typeof(int), typeof(string) }, rows), DisplayMember = name, ValueMember = id };
        }

        private static object[] Fields(Address a)
        {
            // Flattens all ten fields into one array so a single Assert.Equal compares them and
            // reports a difference by position: the four address lines, city, country id, state
            // id, other state, PIN and location id.
            return new object[] { a.Line1, a.Line2, a.Line3, a.Line4, a.City, a.CountryID, a.StateID, a.StateOther, a.PIN, a.LocationID };
        }

        /// <summary>The user picks the item shown with this text from the named list.</summary>
        private static void Choose(Control box, string combo, string item)
        {
            UltraCombo list = Ui.Find<UltraCombo>(box, combo);
            // IndexOf gives -1 for text that is not in the list, the same index the state test
            // sets to clear a list, so a misspelt item clears the choice rather than failing here.
            list.SelectedIndex = list.Items.IndexOf(item);
        }

        /// <summary>Delivers the key to the box's key press and tells whether the box handled it.</summary>
        private static bool Press(TextBox box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so reflection raises it; Handled, read afterwards, is set
            // only by a KeyPress handler of the box.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { e });
            return e.Handled;
        }

        /// <summary>Types the keys at the end of the box; a key the handler leaves is inserted as a text box does.</summary>
        private static void Type(TextBox box, string keys)
        {
            foreach (char key in keys)
            {
                // The caret is moved to the end before every key because the previous key may have
                // replaced Text, and a handler that looks at the caret must see each key as typed
                // last.
                box.SelectionStart = box.Text.Length;
                if (!Press(box, key))
                {
                    // Only a key the handler leaves alone is appended; for a handled key the text
                    // changes only if the handler changed it.
                    box.Text += key;
                }
            }
        }

        /// <summary>The keys the box refuses, in order.</summary>
        private static string Refused(TextBox box, string keys)
        {
            string refused = "";
            foreach (char key in keys)
            {
                // The text is never changed here, so every key is judged against the same text
                // rather than after the keys before it.
                refused += Press(box, key) ? key.ToString() : "";
            }
            return refused;
        }

        [Fact]
        public void AnAddressSetIsReadBackUnchanged()
        {
            UltraAddressBox box = AddressBox();
            box.ShowLocation = true;
            Ui.Host(box);
            Address address = new Address
            {
                Line1 = "12 Marine Drive", Line2 = "Near Park", Line3 = "Ernakulam", Line4 = "Block B", City = "Kochi",
                CountryID = 91, StateID = 5, StateOther = "", PIN = "682001", LocationID = 3
            };

            box.SetAddress(address);

            // With ShowLocation on and the box hosted, all ten fields, including location id 3,
            // must read back as they were set.
            Assert.Equal(Fields(address), Fields(box.GetAddress()));
        }

        [Fact]
        public void AnAddressWithoutIdsClearsTheListsAndANullAddressChangesNothing()
        {
            UltraAddressBox box = AddressBox();
            // The lists are first given India, Kerala and Kochi, so the plain address, whose ids
            // are left unset, has chosen items to clear.
            box.SetAddress(new Address { CountryID = 91, StateID = 5, LocationID = 3 });
            Address plain = new Address { Line1 = "Flat 2", Line2 = "", Line3 = "", Line4 = "", City = "Berlin", StateOther = "Berlin", PIN = "10115" };

            box.SetAddress(plain);
            Assert.Equal(Fields(plain), Fields(box.GetAddress()));

            // After a null address the plain address still reads back field for field.
            box.SetAddress(null);
            Assert.Equal(Fields(plain), Fields(box.GetAddress()));
        }

        [Fact]
        public void TheDefaultCountryOpensTheStateListAndAnyOtherCountryTheStateText()
        {
            UltraAddressBox box = AddressBox();
            Ui.Host(box);
            UltraCombo states = Ui.Find<UltraCombo>(box, "cboState");
            TextBox stateText = Ui.Find<TextBox>(box, "txtState");
            // Text is put in the state box first, so the test can show that choosing the default
            // country empties it.
            stateText.Text = "Bavaria";

            Choose(box, "cboCountry", "India");
            Assert.True(states.Enabled);
            Assert.False(stateText.Enabled);
            Assert.Equal("", stateText.Text);

            // A state is chosen before switching to Germany, so the switch must also drop it: the
            // state list's value reads null.
            Choose(box, "cboState", "Kerala");
            Choose(box, "cboCountry", "Germany");
            Assert.False(states.Enabled);
            Assert.Null(states.Value);
            Assert.True(stateText.Enabled);
        }

        [Fact]
        public void ChoosingAStateClearsAndLocksTheStateTextAndClearingTheStateUnlocksIt()
        {
            UltraAddressBox box = AddressBox();
            Ui.Host(box);
            UltraCombo states = Ui.Find<UltraCombo>(box, "cboState");
            TextBox stateText = Ui.Find<TextBox>(box, "txtState");
            // The state text holds something before the pick, so emptying it is visible.
            stateText.Text = "Other";

            Choose(box, "cboState", "Goa");
            Assert.False(stateText.Enabled);
            Assert.Equal("", stateText.Text);

            // Index -1 clears the state list as a user clearing it would.
            states.SelectedIndex = -1;
            Assert.True(stateText.Enabled);
        }

        [Fact]
        public void TitleCaseTypingCapitalisesEachWordAndLowersTheRest()
        {
            // The box is never hosted; key handling is checked without a form.
            UltraAddressBox box = new UltraAddressBox();
            TextBox line = Ui.Find<TextBox>(box, "txtAddress1");

            // Every key goes through the title-case handler: mARINE dRIVE becomes Marine Drive,
            // with each word's first letter raised and the rest lowered.
            Type(line, "mARINE dRIVE");

            Assert.Equal("Marine Drive", line.Text);
        }

        [Fact]
        public void SentenceCaseTypingCapitalisesTheFirstLetterAfterAFullStop()
        {
            UltraAddressBox box = new UltraAddressBox();
            box.InputTypeAddress = TextBoxInputType.SentenceCase;
            TextBox city = Ui.Find<TextBox>(box, "txtCity");

            // The first letter and the one after ". " are raised, while the capital G typed by the
            // user is kept, giving Near park. Opposite Gate.
            Type(city, "near park. opposite Gate");

            Assert.Equal("Near park. Opposite Gate", city.Text);
        }

        [Fact]
        public void AlphaTakesLettersSpaceAndApostropheAndAlphaspecialAlsoDigitsAndSigns()
        {
            UltraAddressBox box = new UltraAddressBox();
            TextBox line = Ui.Find<TextBox>(box, "txtAddress1");

            box.InputTypeAddress = TextBoxInputType.Alpha;
            // Of a, Z, space, apostrophe, 7, full stop, hyphen, @, ! and backspace, Alpha refuses
            // only 7.-@! in that order, so letters, space, apostrophe and backspace pass.
            Assert.Equal("7.-@!", Refused(line, "aZ '7.-@!\b"));

            box.InputTypeAddress = TextBoxInputType.Alphaspecial;
            // Alphaspecial also passes the digits and .-@#*(){}[]_/ and refuses only !, % and the
            // comma.
            Assert.Equal("!%,", Refused(line, "aZ '1234567890.-@#*(){}[]_/!%,\b"));
        }

        [Fact]
        public void ThePinBoxFollowsInputTypePINAndStaysUpperCase()
        {
            UltraAddressBox box = new UltraAddressBox();
            Ui.Host(box);
            TextBox pin = Ui.Find<TextBox>(box, "txtPinCode");
            // Under the default PIN input type, kl 1 becomes KL 1: letters, a space and digits
            // pass and the letters are raised.
            Type(pin, "kl 1");
            Assert.Equal("KL 1", pin.Text);

            pin.Text = "";
            box.InputTypePIN = TextBoxInputType.Alpha;
            Type(pin, "68A001");
            // Under Alpha, of 68A001 only A passes, because the digits are refused.
            Assert.Equal("A", pin.Text);

            pin.Text = "";
            box.InputTypePIN = TextBoxInputType.Alphaspecial;
            Type(pin, "40!3,1");
            // Under Alphaspecial, 40!3,1 keeps 4031, because ! and the comma are refused.
            Assert.Equal("4031", pin.Text);
        }

        [Fact]
        public void ShowLocationShowsTheLocationListWhoseChoiceRaisesLocationChanged()
        {
            UltraAddressBox box = AddressBox();
            Ui.Host(box);
            Panel location = Ui.Find<Panel>(box, "pnlLocation");
            int changes = 0;
            box.LocationChanged += (s, e) => changes++;
            Assert.False(location.Visible);

            box.ShowLocation = true;
            Choose(box, "cboLocation", "Kochi");

            Assert.True(location.Visible);
            // One pick raises LocationChanged exactly once.
            Assert.Equal(1, changes);
        }
    }
}
