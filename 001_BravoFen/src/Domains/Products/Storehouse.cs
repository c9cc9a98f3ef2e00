/*
 * A storehouse record with a code, a name, an int Kind and a free-text comment.
 */
namespace BravoFen.Domains.Products
{
    public class Storehouse : Entity<Storehouse>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int Kind { get; set; }
        public string Comment { get; set; }
    }
}
