namespace HDModel
{
    /// <summary>
    /// The game's button. NoButtonFlag marks a close ("no") button.
    /// </summary>
    public class HDButton : UIButton
    {
        public bool NoButtonFlag;
    }
}
