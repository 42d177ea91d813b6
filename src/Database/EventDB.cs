/*
 * Holds one configurable feedback event as a row: its identifier and name, sound and vibration
 * switches, and duration, frequency, repeat, message and color values kept as text. Every flag
 * starts false, so a new event is inactive and silent until it is set.
 */
namespace ScanMELVINEX.Database
{
    public class EventDB : BusinessEntityBase
    {
        public string EventID { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public bool IsSound { get; set; } = false;

        public bool IsVibration { get; set; } = false;

        public string Duration { get; set; } = string.Empty;

        public string Frequency { get; set; } = string.Empty;

        public string Repeat { get; set; } = string.Empty;

        public string Message { get; set; } = string.Empty;

        public string Color { get; set; } = string.Empty;

        public bool IsActiv { get; set; } = false;

        public bool IsShowMessage { get; set; } = false;

        public EventDB()
        {
        }
    }
}
