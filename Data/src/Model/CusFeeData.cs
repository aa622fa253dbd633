namespace Data.Model
{
    using System;

    /// <summary>
    /// Pairs a short fee type code with a display name.
    /// </summary>
    public class CusFeeData
    {
        public short Type { get; set; }

        public string Name { get; set; }
    }
}
