/*
 * One lightness band: Id, display name, lower and upper L bounds and reference value SrL.
 */
namespace calcsofhairdresser.Models
{
    public class PusModel
    {
        public int Id { get; set; } = 0;
        public string PusName { get; set; } = "";

        public double MinL { get; set; } = 0;
        public double MaxL { get; set; } = 0;
        public double SrL { get; set; } = 0;

    }
}
