/*
 * Pairs a text label with a whole-number value y, no logic.
 */
namespace CapacityManagement.Models
{
    public class HeadCountInd
    {
        public string label { get; set; }
        public long y { get; set; }
    }
}
