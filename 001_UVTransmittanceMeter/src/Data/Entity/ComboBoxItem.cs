/*
 * Pairs display text with a typed value, and ToString returns the text so list controls show it.
 */
namespace UV_TransmittanceMeter.Data.Entity
{
    public class ComboBoxItem<T>
    {
        public string Text { get; set; }

        public T Value { get; set; }

        public ComboBoxItem(string text, T value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
