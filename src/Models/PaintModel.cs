/*
 * Holds a record with an id, a name, two percent bounds and further numeric fields, each starting
 * at zero or the empty string.
 */
namespace calcsofhairdresser.Models {
    public class PaintModel {
        public int Id { get; set; } = 0;
        public string PaintName { get; set; } = "";
        public double MinPercent { get; set; } = 0;
        public double MaxPercent { get; set; } = 0;
        public double KoeffA { get; set; } = 0;
        public double LightMaxSaturation { get; set; } = 0;
        public byte Dostup { get; set; } = 0;
    }
}
