using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DnsClient;
using DnsClient.Protocol;
using PHP.Core;

namespace PHP.Library
{
	/// <summary>
	/// The types of DNS records that dns_get_record asks for (PHP's DNS_* values).
	/// </summary>
	[Flags]
	public enum DnsRecordType
	{
		[ImplementsConstant("DNS_A")] A = 1,
		[ImplementsConstant("DNS_NS")] NS = 2,
		[ImplementsConstant("DNS_CNAME")] CNAME = 16,
		[ImplementsConstant("DNS_SOA")] SOA = 32,
		[ImplementsConstant("DNS_PTR")] PTR = 2048,
		[ImplementsConstant("DNS_HINFO")] HINFO = 4096,
		[ImplementsConstant("DNS_MX")] MX = 16384,
		[ImplementsConstant("DNS_TXT")] TXT = 32768,
		[ImplementsConstant("DNS_A6")] A6 = 16777216,
		[ImplementsConstant("DNS_SRV")] SRV = 33554432,
		[ImplementsConstant("DNS_NAPTR")] NAPTR = 67108864,
		[ImplementsConstant("DNS_AAAA")] AAAA = 134217728,
		[ImplementsConstant("DNS_ANY")] ANY = 268435456,
		[ImplementsConstant("DNS_ALL")] ALL = 251721779
	}

	/// <summary>
	/// PHP's network functions: host names through .NET's resolver, other DNS records through a DNS client asking the name
	/// server that the environment variable PHALANGER_DNS names ("address:port"; the machine's by default), and the
	/// machine's protocol and service tables.
	/// </summary>
	public static class Dns
	{
		/// <summary>The environment variable that names the name server of DNS queries.</summary>
		public const string NameServerVariable = "PHALANGER_DNS";

		private static LookupClient client;

		private static LookupClient Client
		{
			get
			{
				if (client != null) return client;
				string server = Environment.GetEnvironmentVariable(NameServerVariable);
				LookupClientOptions options = String.IsNullOrEmpty(server) ? new LookupClientOptions() : new LookupClientOptions(new NameServer(IPEndPoint.Parse(server)));
				options.UseCache = false;
				options.Timeout = TimeSpan.FromSeconds(2);
				options.ThrowDnsErrors = false;
				return client = new LookupClient(options);
			}
		}

		/// <summary>The answers of a DNS query; empty if the name server gives none or can't be reached.</summary>
		private static IDnsQueryResponse Query(string name, QueryType type)
		{
			try { return Client.Query(name, type); }
			catch (DnsResponseException) { return null; }
		}

		#region GetHostByName, GetHostByNameList, GetHostByAddress

		/// <summary>The IPv4 addresses of a host: .NET's resolver's, else the name server's.</summary>
		private static string[] Addresses(string name)
		{
			IPAddress[] addresses;
			try { addresses = System.Net.Dns.GetHostAddresses(name, AddressFamily.InterNetwork); }
			catch (SocketException) { addresses = new IPAddress[0]; }
			if (addresses.Length == 0)
			{
				IDnsQueryResponse response = Query(name, QueryType.A);
				if (response != null) addresses = response.Answers.ARecords().Select(a => a.Address).ToArray();
			}
			return addresses.Select(a => a.ToString()).ToArray();
		}

		/// <summary>The IPv4 address of the host, or the name as it is if it has none.</summary>
		public static string GetHostByName(string name)
		{
			string[] addresses = Addresses(name);
			return addresses.Length > 0 ? addresses[0] : name;
		}

		/// <summary>The IPv4 addresses of the host; null if it has none.</summary>
		public static PhpArray GetHostByNameList(string name)
		{
			string[] addresses = Addresses(name);
			return addresses.Length > 0 ? new PhpArray(addresses) : null;
		}

		/// <summary>The host name of the address, or the address as it is if it has none; null and a warning for a malformed address.</summary>
		public static string GetHostByAddress(string address)
		{
			IPAddress ip;
			if (!IPAddress.TryParse(address, out ip))
			{
				PhpException.Throw(PhpError.Warning, "gethostbyaddr(): Address is not a valid IPv4 or IPv6 address");
				return null;
			}
			try
			{
				string name = System.Net.Dns.GetHostEntry(ip).HostName;
				if (name != address) return name;
			}
			catch (SocketException) { }
			IDnsQueryResponse response = Query(ip.GetArpaName(), QueryType.PTR);
			PtrRecord ptr = response != null ? response.Answers.PtrRecords().FirstOrDefault() : null;
			return ptr != null ? ptr.PtrDomainName.Value.TrimEnd('.') : address;
		}

		#endregion

		#region CheckRecordRows, CheckRecords, GetMxRecordRow, GetMxRecord

		public static int CheckRecordRows(string host) { return CheckRecords(host, "MX"); }
		public static int CheckRecordRows(string host, string type) { return CheckRecords(host, type); }

		/// <summary>1 if the host has records of the type (A, MX, NS, SOA, PTR, CNAME, AAAA, A6, SRV, NAPTR, TXT or ANY), else 0.</summary>
		public static int CheckRecords(string host, string type)
		{
			QueryType query;
			if (!Enum.TryParse(type.ToUpperInvariant(), out query))
			{
				PhpException.Throw(PhpError.Warning, "dns_check_record(): Type '" + type + "' not supported");
				return 0;
			}
			IDnsQueryResponse response = Query(host, query);
			return response != null && response.Answers.Any(a => query == QueryType.ANY || a.RecordType == (ResourceRecordType)query) ? 1 : 0;
		}

		public static bool GetMxRecordRow(string host, PhpArray hosts) { return GetMxRecord(host, hosts, new PhpArray()); }
		public static bool GetMxRecordRow(string host, PhpArray hosts, PhpArray weights) { return GetMxRecord(host, hosts, weights); }
		public static bool GetMxRecord(string host, PhpArray hosts) { return GetMxRecord(host, hosts, new PhpArray()); }

		/// <summary>Fills the arrays with the host's mail exchangers and their preferences; whether it has any.</summary>
		public static bool GetMxRecord(string host, PhpArray hosts, PhpArray weights)
		{
			hosts.Clear();
			weights.Clear();
			IDnsQueryResponse response = Query(host, QueryType.MX);
			if (response == null) return false;
			foreach (MxRecord mx in response.Answers.MxRecords())
			{
				hosts.Add(mx.Exchange.Value.TrimEnd('.'));
				weights.Add((int)mx.Preference);
			}
			return hosts.Count > 0;
		}

		#endregion

		#region GetRecord

		public static PhpArray GetRecord(string host) { return GetRecord(host, DnsRecordType.ANY); }

		public static PhpArray GetRecord(string host, DnsRecordType type)
		{
			PhpArray authns = null, addtl = null;
			return GetRecord(host, type, ref authns, ref addtl);
		}

		/// <summary>
		/// The host's records of the types, each an array of host, class, ttl, type and the type's fields; the name servers of
		/// the answers' authority and their additional records in <paramref name="authns"/> and <paramref name="addtl"/>.
		/// </summary>
		public static PhpArray GetRecord(string host, DnsRecordType type, ref PhpArray authns, ref PhpArray addtl)
		{
			PhpArray result = new PhpArray();
			authns = new PhpArray();
			addtl = new PhpArray();
			foreach (DnsRecordType one in type == DnsRecordType.ANY ? new[] { type } : Enum.GetValues<DnsRecordType>().Where(t => t != DnsRecordType.ANY && t != DnsRecordType.ALL && t != DnsRecordType.A6 && (type & t) != 0))
			{
				IDnsQueryResponse response = Query(host, Enum.Parse<QueryType>(one.ToString()));
				if (response == null) continue;
				foreach (DnsResourceRecord record in response.Answers) AddRecord(result, record);
				foreach (DnsResourceRecord record in response.Authorities) AddRecord(authns, record);
				foreach (DnsResourceRecord record in response.Additionals.Where(additional => additional.RecordType != ResourceRecordType.OPT)) AddRecord(addtl, record);
			}
			return result;
		}

		private static void AddRecord(PhpArray records, DnsResourceRecord record)
		{
			PhpArray item = new PhpArray();
			item["host"] = record.DomainName.Value.TrimEnd('.');
			item["class"] = "IN";
			item["ttl"] = record.InitialTimeToLive;
			item["type"] = record.RecordType.ToString();
			if (record is ARecord) item["ip"] = ((ARecord)record).Address.ToString();
			else if (record is AaaaRecord) item["ipv6"] = ((AaaaRecord)record).Address.ToString();
			else if (record is MxRecord) { item["pri"] = (int)((MxRecord)record).Preference; item["target"] = ((MxRecord)record).Exchange.Value.TrimEnd('.'); }
			else if (record is CNameRecord) item["target"] = ((CNameRecord)record).CanonicalName.Value.TrimEnd('.');
			else if (record is NsRecord) item["target"] = ((NsRecord)record).NSDName.Value.TrimEnd('.');
			else if (record is PtrRecord) item["target"] = ((PtrRecord)record).PtrDomainName.Value.TrimEnd('.');
			else if (record is TxtRecord) item["txt"] = String.Join("", ((TxtRecord)record).Text);
			else if (record is SoaRecord)
			{
				SoaRecord soa = (SoaRecord)record;
				item["mname"] = soa.MName.Value.TrimEnd('.');
				item["rname"] = soa.RName.Value.TrimEnd('.');
				item["serial"] = (long)soa.Serial;
				item["refresh"] = (long)soa.Refresh;
				item["retry"] = (long)soa.Retry;
				item["expire"] = (long)soa.Expire;
				item["minimum-ttl"] = (long)soa.Minimum;
			}
			records.Add(item);
		}

		#endregion

		#region GetProtocolByName, GetProtocolByNumber, GetServiceByName, GetServiceByPort

		/// <summary>The lines of a table of the machine (/etc/protocols, /etc/services), without comments, split into words.</summary>
		private static IEnumerable<string[]> Table(string path)
		{
			if (!File.Exists(path)) yield break;
			foreach (string line in File.ReadLines(path))
			{
				string[] words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length >= 2) yield return words;
			}
		}

		/// <summary>The number of the protocol of the name or alias; -1 if there is none.</summary>
		public static int GetProtocolByName(string name)
		{
			string[] protocol = Table("/etc/protocols").FirstOrDefault(words => words[0] == name || words.Skip(2).Contains(name));
			return protocol != null ? Int32.Parse(protocol[1]) : -1;
		}

		/// <summary>The name of the protocol of the number; null if there is none.</summary>
		public static string GetProtocolByNumber(int number)
		{
			string[] protocol = Table("/etc/protocols").FirstOrDefault(words => words[1] == number.ToString());
			return protocol != null ? protocol[0] : null;
		}

		/// <summary>The port of the service of the name or alias over the protocol ("tcp", "udp"); -1 if there is none.</summary>
		public static int GetServiceByName(string service, string protocol)
		{
			string[] entry = Table("/etc/services").FirstOrDefault(words => (words[0] == service || words.Skip(2).Contains(service)) && words[1].EndsWith("/" + protocol));
			return entry != null ? Int32.Parse(entry[1].Split('/')[0]) : -1;
		}

		/// <summary>The name of the service at the port over the protocol; null if there is none.</summary>
		public static string GetServiceByPort(int port, string protocol)
		{
			string[] entry = Table("/etc/services").FirstOrDefault(words => words[1] == port + "/" + protocol);
			return entry != null ? entry[0] : null;
		}

		#endregion

		#region IPToInteger, IntegerToIP

		/// <summary>The IPv4 address as an integer (above 2^31 negative); -1 for a malformed address.</summary>
		public static int IPToInteger(string address)
		{
			IPAddress ip;
			if (address.Split('.').Length != 4 || !IPAddress.TryParse(address, out ip) || ip.AddressFamily != AddressFamily.InterNetwork) return -1;
			byte[] bytes = ip.GetAddressBytes();
			return bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3];
		}

		/// <summary>The dotted IPv4 address of an integer.</summary>
		public static string IntegerToIP(int address)
		{
			uint ip = unchecked((uint)address);
			return (ip >> 24) + "." + (ip >> 16 & 255) + "." + (ip >> 8 & 255) + "." + (ip & 255);
		}

		#endregion
	}
}
