/*
 * Defines a callback signature that reports a server connection outcome as a numeric code plus a
 * title.
 */
using System.Data.Common;

namespace BravoFen.Helper
{
    public delegate void ConnectToServerHandler(int Code, string Title);

}
