namespace AlneTia.Data
{
    /// <summary>
    /// This class holds the reference between the integer value of a core data type and
    /// a descriptive text.
    /// </summary>
    public class IdDefinition
    {
        /// <summary>
        /// Core data type identifier.
        /// </summary>
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        private int id;

        /// <summary>
        /// Descriptive text reference to the core data type.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        private string text;

        /// <summary>
        /// Returns the descriptive text instead of the class name.
        /// </summary>
        /// <returns>The descriptive text as string.</returns>
        public override string ToString()
        {
            // Returns null while Text is unset, so list controls that show ToString will show an
            // empty entry.
            return this.Text;
        }
    }
}
