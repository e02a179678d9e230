namespace FendeVex
{
    using ElviRel.Models;

    /// <summary>
    /// Its a descriptive to frequncy type data item.
    /// </summary>
    internal class DataItem
    {
        /// <summary>
        /// Frequncy  type value property.
        /// </summary>
        public FrequencyType Value { get; set; }
        
        /// <summary>
        /// The descriptive for the value.
        /// </summary>
        public string Text { get; set; }
    }
}
