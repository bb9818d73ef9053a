// for core: members the entity calls in namespaces that 005_PELBETOR (PELBETOR.dll) owns and does
// not hold yet. The lead moves each one into 005 and deletes it here.
using System;
using System.Collections.Generic;
using System.Reflection;
using PELBETOR.Common;
using RestSharp;

namespace PELBETOR.Common.RSharp
{
    /// <summary>
    /// for core: a RestSharp 106 client on one base address.
    /// </summary>
    public class RClient
    {
        private readonly RestClient client;

        public RClient(string baseUrl)
        {
            client = new RestClient(baseUrl);
        }

        public IRestResponse Execute(IRestRequest request)
        {
            return client.Execute(request);
        }
    }
}

namespace LibraryApp
{
    /// <summary>
    /// for core: hospital parameters (current.thamso: ten, giatri) and the server's clock.
    /// </summary>
    public static class ClsThamSo
    {
        public static string GetThamSo(string ten)
        {
            // core reads giatri of current.thamso where ten = @ten once ClsPostgres is there.
            return "";
        }
    }

    public static class ClsOtherMethods
    {
        public static DateTime GetDateTimeSystem()
        {
            return DateTime.Now;
        }
    }
}

