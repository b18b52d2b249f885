/*
 * Makes an authenticated API call, with verb and response form chosen by enums.
 */
using CORE.Library.HTTP;

namespace CORE.Library.SSO
{
    public interface IPlatformUser
    {
        object ApiRequestWithAuth(RequestType requestType, ResponseType responseType, string route, object jsonObject);
    }
}
