/// <summary>
/// Holds one calibration's three float values, which the constructor stores unchanged without range
/// checks.
/// </summary>
public class CalibrationConfiguration
{
    public float Minimum;
    public float Maximum;
    public float Precision;

    public CalibrationConfiguration(float minimum, float maximum, float precision)
    {
        Minimum = minimum;
        Maximum = maximum;
        Precision = precision;
    }
}
