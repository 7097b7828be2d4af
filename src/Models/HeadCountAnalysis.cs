/*
 * Holds one month's head-count figures as a plain data row; no property computes or checks
 * another.
 */
namespace CapacityManagement.Models
{
    public class HeadCountAnalysis
    {
        public string Month { get; set; }
        public long HeadCountReq { get; set; }
        public long ShrikangeHC { get; set; }
        public long ActualVEs { get; set; }
        public long PlannedReq { get; set; }
        public long Shortage { get; set; }
    }
}
