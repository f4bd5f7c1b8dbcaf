/*
 * Holds a text value together with a line count; both are set once by the constructor and read
 * back through the two getters.
 */
namespace SmartApp.Logic
{
    public class WrappedText
    {
        private string text;
        private int numberOfLines;

        public string getText()
        {
            return this.text;
        }

        public int getNumberOfLines()
        {
            return this.numberOfLines;
        }

        public WrappedText(string text, int numberOfLines)
        {
            this.text = text;
            this.numberOfLines = numberOfLines;
        }
    }
}
