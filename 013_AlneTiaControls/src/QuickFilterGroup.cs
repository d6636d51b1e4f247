/*
 * Pairs a byte group number, fixed at construction, with a filter expression string that starts as
 * null and can be replaced freely.
 */
namespace AlneTia.Controls
{
    internal class QuickFilterGroup
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private byte groupNumber;
        public string FilterExpression;

        public byte GroupNumber
        {
            get { return groupNumber; }
        }

        public QuickFilterGroup(byte groupNumber)
        {
            this.groupNumber = groupNumber;
            this.FilterExpression = null;
        }
    }
}
