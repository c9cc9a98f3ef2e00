/*
 * Declares a contract for types that return their items of type T as a List from FetchList.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy
{
    public interface IBaseEntity<T>
    {
        List<T> FetchList();
    }
}
