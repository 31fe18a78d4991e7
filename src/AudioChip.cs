namespace BFDX.IO
{
    /// <summary>
    /// The chip that makes a model's sub-audio tones.
    /// </summary>
    public enum AudioChip
    {
        Default
    }
}
