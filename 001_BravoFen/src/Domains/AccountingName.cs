/*
 * Names the supported accounting sources by fixed integer code, starting from zero.
 */
namespace BravoFen.Domains
{
    public enum AccountingName
    {
        Parsian=0,
        Sokan=1,
        Sepidar=2,
        Asa=3,
    }
}
