namespace HDModel
{
    /// <summary>
    /// The game's label.
    /// </summary>
    public class HDLabel : UILabel
    {
        /// <summary>Sets the text at once.</summary>
        public void ForceText(string value)
        {
            text = value;
        }

        /// <summary>The text made from the values in order.</summary>
        public void SetText(string[] values)
        {
            text = string.Concat(values);
        }
    }
}
