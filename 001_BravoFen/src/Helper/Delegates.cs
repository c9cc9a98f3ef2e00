/*
 * Declares Delegates, a public class with no members.
 */
namespace BravoFen.Helper
{
    public class Delegates
    {

    }
}
