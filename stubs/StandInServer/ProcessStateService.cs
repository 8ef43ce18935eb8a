// Stand-in for the process-state and register-watch services: what is posted is stored in the
// data folder and returned again; register history starts from registerhistory.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class HistoryEntry
    {
        public string PcbId { get; set; }
        /// <summary>The register's address as hex, high byte first, e.g. "10-21".</summary>
        public string Address { get; set; }
        /// <summary>The register's bytes as hex, in meter order.</summary>
        public string Value { get; set; }
        public DateTime Date { get; set; }
    }

    public class ProcessStateService
    {
        private const string Api = "/MeterProcessState/api";
        private readonly string data;
        private readonly object sync = new object();

        public ProcessStateService(string dataDirectory)
        {
            data = dataDirectory;
        }

        public void Register(Server server)
        {
            server.Route("POST", Api + "/TestBench/SetCalibrationValues", r => Append("calibrationvalues.json", r.Body));
            server.Route("GET", "/RegisterWatch/api/GetRegisterHistory", RegisterHistory);
            server.Route("GET", Api + "/TempFlange/GetLut", GetLut);
            server.Route("POST", Api + "/TempFlange/AddLut", AddLut);
            server.Route("POST", Api + "/TempFlange/SetActive", SetLutActive);
            server.Route("GET", Api + "/Mapping/GetMappings", r => Reply.Ok(Mappings()));
            server.Route("POST", Api + "/Mapping/SetMapping", SetMapping);
            server.Route("GET", "/FinalCheck/api/GetMetersizeProgrammingData", r => Reply.Ok(ProgrammingData(r.Query["MeterSize"]) ?? new JObject()));
            server.Route("POST", "/FinalCheck/api/SetMetersizeProgrammingData", SetProgrammingData);
        }

        private Reply Append(string file, JToken item)
        {
            lock (sync)
            {
                var items = Server.Load<JToken>(data, file);
                items.Add(item);
                Server.Save(data, file, items);
            }
            return Reply.Ok(item);
        }

        private List<JObject> Luts()
        {
            lock (sync)
                return Server.Load<JObject>(data, "luts.json");
        }

        /// <summary>
        /// The board's active LUT rows, or all of them with IncludeInactive=true; a missing or
        /// non-numeric PcbId is refused (400).
        /// </summary>
        private Reply GetLut(Request request)
        {
            int pcbId = int.Parse(request.Query["PcbId"]);
            bool all = request.Query.TryGetValue("IncludeInactive", out var include) && include == "true";
            return Reply.Ok(Luts().Where(l => (int)l["PcbId"] == pcbId && (all || (bool)l["Active"])).ToList());
        }

        /// <summary>Adds a LUT row of a board, active from now on.</summary>
        private Reply AddLut(Request request)
        {
            lock (sync)
            {
                var luts = Luts();
                var row = new JObject
                {
                    ["Id"] = luts.Count == 0 ? 1 : luts.Max(l => (int)l["Id"]) + 1,
                    ["PcbId"] = int.Parse(request.Query["PcbId"]),
                    ["RefTempC"] = double.Parse(request.Query["RefTempC"], CultureInfo.InvariantCulture),
                    ["AvgTof"] = double.Parse(request.Query["AvgTof"], CultureInfo.InvariantCulture),
                    ["Active"] = true,
                    ["Timestamp"] = DateTime.Now,
                };
                luts.Add(row);
                Server.Save(data, "luts.json", luts);
                return Reply.Ok(row);
            }
        }

        /// <summary>The programming values stored for a meter size, or null.</summary>
        private JObject ProgrammingData(string meterSize)
        {
            lock (sync)
                return Server.Load<JObject>(data, "programmingdata.json").FirstOrDefault(p => (string)p["MeterSize"] == meterSize)?.Value<JObject>("Values");
        }

        private Reply SetProgrammingData(Request request)
        {
            lock (sync)
            {
                var sizes = Server.Load<JObject>(data, "programmingdata.json");
                sizes.RemoveAll(p => (string)p["MeterSize"] == request.Query["ParameterMeterSize"]);
                sizes.Add(new JObject { ["MeterSize"] = request.Query["ParameterMeterSize"], ["Values"] = request.Body });
                Server.Save(data, "programmingdata.json", sizes);
            }
            return Reply.Ok(true);
        }

        /// <summary>Switches a LUT row on or off.</summary>
        private Reply SetLutActive(Request request)
        {
            lock (sync)
            {
                var luts = Luts();
                var row = luts.FirstOrDefault(l => (string)l["Id"] == request.Query["Id"]);
                if (row == null)
                    return Reply.Error(System.Net.HttpStatusCode.NotFound, new Dictionary<string, string> { { "Id", "No such LUT row." } });
                row["Active"] = bool.Parse(request.Query["Active"]);
                Server.Save(data, "luts.json", luts);
                return Reply.Ok(row);
            }
        }

        private List<JObject> Mappings()
        {
            lock (sync)
                return Server.Load<JObject>(data, "mappings.json");
        }

        /// <summary>Relates a board to a product serial number; a board has one mapping.</summary>
        private Reply SetMapping(Request request)
        {
            lock (sync)
            {
                var mappings = Mappings();
                mappings.RemoveAll(m => (string)m["PcbId"] == (string)request.Body["PcbId"]);
                mappings.Add(new JObject { ["PcbId"] = request.Body["PcbId"], ["SerialNumber"] = request.Body["SerialNumber"], ["Timestamp"] = DateTime.Now });
                Server.Save(data, "mappings.json", mappings);
                return Reply.Ok(true);
            }
        }

        /// <summary>The history of a board, of one register address or, without one, of all.</summary>
        private Reply RegisterHistory(Request request)
        {
            request.Query.TryGetValue("PcbID", out var pcbId);
            request.Query.TryGetValue("Address", out var address);
            lock (sync)
            {
                return Reply.Ok(Server.Load<HistoryEntry>(data, "registerhistory.json")
                    .Where(e => e.PcbId == pcbId && (string.IsNullOrEmpty(address) || string.Equals(e.Address, address, StringComparison.OrdinalIgnoreCase)))
                    .Select(e => new { e.PcbId, Address = Bytes(e.Address), Value = Bytes(e.Value), e.Date })
                    .ToList());
            }
        }

        private static byte[] Bytes(string hex) => hex.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray();
    }
}
