/*
 * Groups the filter values for looking up factor heads as settable properties with no logic; dates
 * are kept as strings.
 */
namespace BravoFen.Model.Filters
{
    public class FactorHeadParameters
    {
        public int num { get; set; }
        public int From { get; set; }
        public int To { get; set; }
        public int FactorCode { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Query { get; set; }
        public short AccountType { get; set; }
    }
}
