/*
 * HTTP verb for a request, as passed to IPlatformUser.ApiRequestWithAuth.
 */
namespace CORE.Library.HTTP
{
    public enum RequestType
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
