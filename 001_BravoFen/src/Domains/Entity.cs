/*
 * Abstract base that gives each domain type an int ID.
 */
namespace BravoFen.Domains
{
    public abstract class Entity<T> : IEntity<T>
    {
        public int ID { get; set; }

        protected Entity() { }
    }
}
