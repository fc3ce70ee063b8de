/*
 * Pairs a label string with a float value in two public fields.
 */
namespace FenbeRex {
    public class LabeledValue
    {
        public string LabelText;
        public float NumericValue;

        public LabeledValue(string Label, float Value)
        {
            LabelText = Label;
            NumericValue = Value;
        }
    }

}
