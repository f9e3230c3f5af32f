namespace Sirius
{
    /// <summary>
    /// Pozycja listy wyboru z przypisaną wartością
    /// </summary>
    public class ComboItem
    {
        /// <summary>
        /// Tekst wyświetlany na liście
        /// </summary>
        private string m_Text;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="text">Tekst wyświetlany na liście</param>
        /// <param name="value">Wartość pozycji</param>
        public ComboItem(string text, int value)
        {
            m_Text = text;
            Value = value;
        }

        /// <summary>
        /// Wartość pozycji
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// Tekst wyświetlany na liście
        /// </summary>
        /// <returns>Tekst pozycji</returns>
        public override string ToString()
        {
            // A combo shows an item through ToString.
            return m_Text;
        }
    }
}
