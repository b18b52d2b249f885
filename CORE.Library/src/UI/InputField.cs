using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

namespace CORE.Library.UI {
    /// <summary>
    /// User control that can serve as a text input box, comboBox, or comboBox with a defualt value
    /// </summary>
    public partial class InputField : UserControl {
        /// <summary>
        /// Placeholder text shown in light gray while the field is empty; focus handlers compare
        /// against it to tell placeholder from user input.
        /// </summary>
        private string defaultValue;
        /// <summary>
        /// Set by the text constructor. Visible cannot tell the mode: it reads false for both
        /// controls while the form is hidden, e.g. once ShowDialog has returned.
        /// </summary>
        private bool isTextField;

        /// <summary>
        /// Creates a generic text input field with a user defined default value
        /// </summary>
        public InputField(string defaultValue) {
            InitializeComponent();

            // Initialize with a textbox componenet
            textBox.Visible = true;
            comboBox.Visible = false;
            isTextField = true;

            // The default value is shown as gray placeholder text, so GetValue returns it
            // unchanged until the user types something else.
            textBox.Text = defaultValue;
            textBox.ForeColor = Color.LightGray;
            this.defaultValue = defaultValue;

            // Create an event listener for default value input management
            textBox.GotFocus += textBox_GotFocus;
            textBox.LostFocus += textBox_LostFocus;
        }

        /// <summary>
        /// Creates an InputField that serves as a basic comboBox
        /// </summary>
        public InputField() {
            InitializeComponent();

            // Initialize with a combobox component
            textBox.Visible = false;
            comboBox.Visible = true;

            // Sets default text in combobox to be empty
            comboBox.Text = defaultValue;
            comboBox.ForeColor = Color.LightGray;

            // Sets the current default value to empty string
            defaultValue = "";

            // Create an event listener for default value input management
            comboBox.GotFocus += comboBox_GotFocus;
            comboBox.LostFocus += comboBox_LostFocus;
        }

        /// <summary>
        /// Adds an Object to the items of the input field
        /// </summary>
        /// <param name="obj">An object containing one or more user defined fields to add to the combobox</param>
        public void Add(object obj) {
            comboBox.Items.Add(obj);
        }
        
        /// <summary>
        /// Clears items from the combobox input field
        /// </summary>
        public void Clear() {
            comboBox.Items.Clear();
        }

        #region Default Text Management Events
        void textBox_LostFocus(object sender, EventArgs e) {
            if (textBox.Text == "") {
                textBox.Text = defaultValue;
                textBox.ForeColor = Color.LightGray;
            }
        }

        void textBox_GotFocus(object sender, EventArgs e) {
            // Clears only when the placeholder is showing, so real input that happens to be kept
            // is not wiped on focus.
            if (textBox.Text == defaultValue) {
                textBox.Text = "";
                textBox.ForeColor = Color.Black;
            }
        }

        void comboBox_LostFocus(object sender, EventArgs e) {
            if (comboBox.Text == "") {
                comboBox.Text = defaultValue;
                comboBox.ForeColor = Color.LightGray;
            }
        }

        void comboBox_GotFocus(object sender, EventArgs e) {
            if (comboBox.Text == defaultValue) {
                comboBox.Text = "";
                comboBox.ForeColor = Color.Black;
            }
        }
        #endregion

        /// <summary>
        /// Reads the value from inputField and returns the data as specified from generic type T
        /// </summary>
        public T GetValue<T>() {
            // Whichever control the constructor made visible is the one read.
            string text = isTextField ? textBox.Text : comboBox.Text;
            object value = null;

            // Unparsable text yields 0 for double and int, and the string itself for string; any
            // other T leaves value null, which fails the cast for value types.
            if (typeof(T) == typeof(double)) {
                // Handles any inputs in imperial format
                double imperialValue = ConvertImperialInput(text);
                // A real imperial result of exactly zero falls through to plain parsing, which
                // also gives zero.
                if (imperialValue != 0.0) {
                    value = imperialValue;
                } else {
                    // Handles all other inputs
                    double v = 0.0;
                    // Uses the current culture, so "1,5" and "1.5" parse differently by locale.
                    Double.TryParse(text, out v);
                    value = v;
                }

            } else if (typeof(T) == typeof(int)) {
                int v = 0;
                Int32.TryParse(text, out v);
                value = v;

            } else if (typeof(T) == typeof(bool)) {
                // The initial true is overwritten by TryParse, so text that is not "true" or
                // "false" returns false.
                bool v = true;
                Boolean.TryParse(text, out v);
                value = v;
            } else if (typeof(T) == typeof(string)) {
                value = text;
            }
           
            return (T)value;
        }

        /// <summary>
        /// Converts imperial inputs formatted as Feet' Inch 1/64" to a double Value
        /// </summary>
        private double ConvertImperialInput(string inp) {
            // Try and match the pattern to the input field if there is a match convert feet to inches and add the
            //  remaining inches and fractional inches. Return the total value in inches
            Match match = new Regex(@"^\s*(?<minus>-)?\s*(((?<feet>\d+)(?<inch>\d{2})(?<sixt>\d{2}))|((?<feet>[\d.]+)')?[\s-]*((?<inch>\d+)?[\s-]*((?<numer>\d+)/(?<denom>\d+))?"")?)\s*$").Match(inp);
            // The pattern also matches blank input, so blank is rejected explicitly and reported
            // as zero.
            if (!match.Success || inp.Trim() == "") {
                return 0;
            } else {
                // The compact form is all digits, feet then two inch digits then two sixteenth
                // digits, so "50308" is 5 ft 3 in 8/16, which gives 63.5 inches.
                int sign = match.Groups["minus"].Success ? -1 : 1;
                double feet = match.Groups["feet"].Success ? Convert.ToDouble(match.Groups["feet"].Value, System.Globalization.CultureInfo.InvariantCulture) : 0.0;
                int inches = match.Groups["inch"].Success ? Convert.ToInt32(match.Groups["inch"].Value) : 0;
                int sixteenths = match.Groups["sixt"].Success ? Convert.ToInt32(match.Groups["sixt"].Value) : 0;
                int numerator = match.Groups["numer"].Success ? Convert.ToInt32(match.Groups["numer"].Value) : 0;
                int denominator = match.Groups["denom"].Success ? Convert.ToInt32(match.Groups["denom"].Value) : 1;
                // Example: -1' 6 1/2" gives -(12 + 6 + 0.5) = -18.5 inches. A zero denominator
                // gives infinity rather than throwing.
                return sign * (feet * 12 + inches + sixteenths / 16.0 + numerator / Convert.ToDouble(denominator));
            }
        }
    }
}
