/*
 * Drives InputField in its two modes, a text box that shows a placeholder and a combo box of added
 * items, and checks how GetValue turns the typed or chosen content into string, double, int and
 * bool. Doubles are read as inches, either from feet-and-inch notation or from plain numbers, and
 * text that does not parse comes back as zero or false. The Typed helper builds a field that is
 * never shown, so conversion can be tested without a form.
 */
using System;
using System.Windows.Forms;
using CORE.Library.UI;
using Xunit;

namespace CORE.Tests.UI
{
    public class InputFieldTests
    {
        [Fact]
        public void ATextFieldShowsItsPlaceholderUntilFocusedAndReadsTypedValuesAfterClosing()
        {
            using (var form = new Form())
            {
                // A second focusable control gives the field somewhere to move focus to.
                var other = new Button();
                var field = new InputField("Width");
                form.Controls.Add(other);
                form.Controls.Add(field);
                form.Show();
                Application.DoEvents();
                var textBox = field.Controls["textBox"];
                // Before focus the text box holds the placeholder, so reading it returns the
                // placeholder text.
                Assert.Equal("Width", field.GetValue<string>());

                textBox.Focus();
                Application.DoEvents();
                // Focus clears the placeholder, and leaving with nothing typed puts it back.
                Assert.Equal("", field.GetValue<string>());
                other.Focus();
                Application.DoEvents();
                Assert.Equal("Width", field.GetValue<string>());

                textBox.Text = "1' 6 1/2\"";
                form.Hide();
                // One foot is 12 inches, plus 6 and a half, giving 18.5; the form is hidden first
                // so the value is read after closing.
                Assert.Equal(18.5, field.GetValue<double>());
            }
        }

        [Fact]
        public void AComboFieldReadsTheChosenItem()
        {
            using (var form = new Form())
            {
                var field = new InputField();
                form.Controls.Add(field);
                form.Show();
                // Items are added before selecting, so index 1 picks the second item, 20.
                field.Add(10);
                field.Add(20);
                ((ComboBox)field.Controls["comboBox"]).SelectedIndex = 1;

                Assert.Equal(20, field.GetValue<int>());
                // Clear empties the combo's item list.
                field.Clear();
                Assert.Empty(((ComboBox)field.Controls["comboBox"]).Items);
            }
        }

        /// <summary>
        /// A leading minus negates the whole measurement, and text that is not a number reads as 0.
        /// </summary>
        [Theory]
        [InlineData("50308", 63.5)]
        [InlineData("-1' 6 1/2\"", -18.5)]
        [InlineData("2.5", 2.5)]
        [InlineData("wide", 0)]
        public void DoublesReadImperialFeetInchesAndFractionsOrPlainNumbers(string text, double inches)
        {
            Assert.Equal(inches, Typed(text).GetValue<double>());
        }

        [Fact]
        public void DecimalFeetReadTheirPointInACommaCulture()
        {
            // The thread culture is saved and restored in finally so the German culture, which
            // uses a comma as its decimal separator, cannot leak into other tests.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                // 1.5 feet times 12 gives 18 inches, showing the point is read as a decimal even
                // in a comma culture.
                Assert.Equal(18, Typed("1.5'").GetValue<double>());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UnparsableTextGivesZeroOrFalseAndOtherTypesFail()
        {
            // 4.5 is not a whole number, so the int read gives 0; only the literal True parses as
            // true.
            Assert.Equal(0, Typed("4.5").GetValue<int>());
            Assert.True(Typed("True").GetValue<bool>());
            Assert.False(Typed("yes").GetValue<bool>());
            Assert.Throws<NullReferenceException>(() => Typed("1").GetValue<float>());
        }

        private static InputField Typed(string text)
        {
            // An empty placeholder leaves the typed text as the box's only content.
            var field = new InputField("");
            field.Controls["textBox"].Text = text;
            return field;
        }
    }
}
