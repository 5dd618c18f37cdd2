/*
 * One n/0 shade: its level number, used as the Id by GetProcentById, and its display name.
 */
namespace calcsofhairdresser.Models
{
    public class X_0_Model
    {
        public int Id { get; set; }
        public string PaintName { get; set; } = "";
    }
}
