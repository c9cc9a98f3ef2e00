/*
 * Holds only a Comment string next to the inherited ID.
 */
namespace BravoFen.Domains.Resturant
{
    /// <summary>
    /// کامنت
    /// </summary>
    public class ResturantComment : Entity<ResturantComment>
    {
        public string Comment { get; set; }
    }
}
