/*
 * Names three image states: a tick and two spinner kinds.
 */
namespace EnumTypes
{
    public enum ImageState
    {
        Tick, ContinueSpinner, CalibrationSpinner
    }
}
