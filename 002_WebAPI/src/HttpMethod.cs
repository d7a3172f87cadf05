/*
 * Three-member verb enum; inside namespace WebAPI it shadows System.Net.Http.HttpMethod.
 */
using System.Net.Http;

namespace WebAPI
{
    public enum HttpMethod
    {
        POST,
        DELETE,
        PUT
    }
}
