namespace BravoFen.Domains
{
    /// <summary>
    /// Marks a domain type.
    /// </summary>
    public interface IEntity<T>
    {
    }
}
