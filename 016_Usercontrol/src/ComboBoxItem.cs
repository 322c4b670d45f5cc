/*
 * Pairs a display text with an integer code for combo box entries. ToString returns the text, so a
 * ComboBox shows the text while code reads value.
 */
namespace Usercontrol {
    public class ComboBoxItem {
        private string _text = "";
        private int _value;

        public override string ToString() {
            return this._text;
        }

        public string text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }

        public int value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
    }
}
