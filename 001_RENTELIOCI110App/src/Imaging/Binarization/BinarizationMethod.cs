namespace RENTELIO.CI110.App.Imaging.Binarization
{
    /// <summary>
    /// How the gap fraction threshold is chosen; the numbers are those stored in
    /// Measurement.BinaryConversionMethod.
    /// </summary>
    public enum BinarizationMethod
    {
        Manual = 0,
        Otsu = 1,
        Entropy = 2
    }
}
