/*
 * Describes importers as Name and Type pairs and converts a collection of them to and from JSON
 * with the data-contract JSON serializer. Both directions go through UTF-8 bytes in a memory
 * stream.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.IO;

namespace Cylarel.Licensing.DataExchange
{
	[DataContract]
	public class ImporterDescription
	{
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string Type { get; set; }
	}

	public class ImporterDescriptionCollection : ObservableCollection<ImporterDescription>
	{
		/// <summary>
		/// Expects a JSON array of objects with Name and Type members, the same format ToString
		/// writes.
		/// </summary>
		public static ImporterDescriptionCollection Parse(string importerString)
		{
			DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ImporterDescriptionCollection));
			MemoryStream jsonStringMS = new MemoryStream(Encoding.UTF8.GetBytes(importerString));
			ImporterDescriptionCollection result = serializer.ReadObject(jsonStringMS) as ImporterDescriptionCollection;
			return result;
		}

		public override string ToString()
		{
			MemoryStream stream1 = new MemoryStream();
			DataContractJsonSerializer ser = new DataContractJsonSerializer(this.GetType());

			ser.WriteObject(stream1, this);

			byte[] json = stream1.ToArray();
			stream1.Close();
			string jsonString = Encoding.UTF8.GetString(json, 0, json.Length);
			return jsonString;
		}
	}
}
