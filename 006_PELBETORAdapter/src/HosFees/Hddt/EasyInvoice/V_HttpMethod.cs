/*
 * Serializable enum of HTTP verbs, including the nonstandard MERGE and COPY.
 */
using System;
namespace PELBETOR.Adapter.HosFees.Hddt.EasyInvoice
{
    [Serializable]
    public enum V_HttpMethod
    {
        GET,
        POST,
        PUT,
        DELETE,
        HEAD,
        OPTIONS,
        PATCH,
        MERGE,
        COPY
    }
}
