namespace BravoFen.Domains.Resturant
{
    /// <summary>
    /// A table of a restaurant hall.
    /// </summary>
    public class ResturantTable : Entity<ResturantTable>
    {
        public int Code { get; set; }
        public string Title { get; set; }
        public int Status { get; set; }
        public string ReserveTime { get; set; }
        public string Comment { get; set; }
    }
}
