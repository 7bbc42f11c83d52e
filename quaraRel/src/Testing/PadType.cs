namespace quaraRel.Testing
{
    /// <summary>
    /// These are some standard types of response pads.
    /// </summary>
    public enum PadType
    {
        /// <summary>
        /// A pad that can send letters only.
        /// </summary>
        AlphaOnly, 

        AlphaAndNumeric
    };
}
