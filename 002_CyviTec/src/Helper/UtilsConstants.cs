/*
 * Numeric codes for the four HTTP verbs; RESTType reuses them as its values, so (int)RESTType.POST
 * is 102 and a code converts straight to the enum.
 */
namespace CyviTec.Helper
{
    public class UtilsConstants
    {
        public const int TYPE_SERVICE_GET = 101;
        public const int TYPE_SERVICE_POST = 102;
        public const int TYPE_SERVICE_PUT = 103;
        public const int TYPE_SERVICE_DELETE = 104;
    }
}

public enum RESTType
{
    GET = CyviTec.Helper.UtilsConstants.TYPE_SERVICE_GET,
    POST = CyviTec.Helper.UtilsConstants.TYPE_SERVICE_POST,
    PUT = CyviTec.Helper.UtilsConstants.TYPE_SERVICE_PUT,
    DELETE = CyviTec.Helper.UtilsConstants.TYPE_SERVICE_DELETE
}
