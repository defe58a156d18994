// Stands in for the product's Nucleus_GateWay.Utilities request/response classes of the web API.
// They carry JSON both ways, so DataList is a list of rows (column name -> value).
using System.Collections.Generic;

namespace Nucleus_GateWay.Utilities
{
    public class ObjectProperty
    {
        public string PROPERTY { get; set; }
        public object PROPERTY_VALUE { get; set; }
    }

    public class ProcessDetail
    {
        /// <summary>1 = the request was processed.</summary>
        public int ProcessStatus { get; set; }
    }

    public class DataRequest
    {
        public string Token { get; set; }
        public List<ObjectProperty> objectProperties { get; set; }
    }

    public class DataResponse
    {
        private string msToken = string.Empty;
        /// <summary>Empty when the request's token was refused.</summary>
        public string Token { get { return msToken; } set { msToken = value ?? string.Empty; } }
        public List<ProcessDetail> ProcessDetails { get; set; }
        public List<Dictionary<string, object>> DataList { get; set; }
    }
}
