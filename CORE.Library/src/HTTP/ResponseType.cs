/*
 * Whether a response is read as plain text or JSON.
 */
namespace CORE.Library.HTTP
{
    public enum ResponseType
    {
        String,
        JSON
    }
}
