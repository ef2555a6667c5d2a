// Stand-in for the licence service: it refuses every check. Compiled with the library.
using Newtonsoft.Json;

namespace midaLio
{
    internal static class LicenceServer
    {
        /// <summary>
        /// Answers a licence check for a product on a processor with the service's JSON reply:
        /// always an error code and a message, and no data.
        /// </summary>
        public static string Check(string productId, string processorId)
        {
            return JsonConvert.SerializeObject(new LicenceResponse
            {
                ErrorCode = "LICENCE_NOT_FOUND",
                Message = string.Format("No licence for product {0} on processor {1}", productId, processorId)
            });
        }
    }
}
