/*
 * Stores saved search favorites as a tree and converts it to and from JSON. Each node has a name,
 * a file name, a folder flag and its own child collection, and serialization follows Children to
 * any depth. SearchFavoriteCollection holds the top-level nodes, and its Parse and ToString
 * round-trip the whole tree through UTF-8 JSON.
 */
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing.LicenseManager.GuiSettings
{
    [DataContract]
    public class SearchFavorite
    {
        private string _name;
        private string _fileName;
        private bool _isFolder;
        private SearchFavoriteCollection _children;

        /// <summary>
        /// Only objects built in code get an empty Children list here. Nodes read by the
        /// data-contract serializer skip this constructor, so their Children is whatever the JSON
        /// held, or null if it was absent.
        /// </summary>
        public SearchFavorite()
        {
            Children = new SearchFavoriteCollection();
        }
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        [DataMember]
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
        /// <summary>
        /// Only stored here; nothing shown ties IsFolder to whether Children has entries.
        /// </summary>
        [DataMember]
        public bool IsFolder
        {
            get
            {
                return _isFolder;
            }
            set
            {
                _isFolder = value;
            }
        }

        /// <summary>
        /// Each child is itself a SearchFavorite, so a nested JSON array becomes nested
        /// collections, for example a folder holding two favorites.
        /// </summary>
        [DataMember]
        public SearchFavoriteCollection Children
        {
            get
            {
                return _children;
            }
            set
            {
                _children = value;
            }
        }
    }

    public class SearchFavoriteCollection : ObservableCollection<SearchFavorite>
    {
        /// <summary>
        /// ReadObject throws on malformed JSON, and the as-cast gives null if the result is another
        /// type.
        /// </summary>
        public static SearchFavoriteCollection Parse(string json)
        {
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(SearchFavoriteCollection));
            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
            SearchFavoriteCollection settings = deserializer.ReadObject(ms) as SearchFavoriteCollection;

            return settings;
        }

        /// <summary>
        /// Writes the whole tree under this collection, including every nested Children list, as
        /// one JSON array.
        /// </summary>
        public override string ToString()
        {
            MemoryStream ms = new MemoryStream();
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(this.GetType());

            serializer.WriteObject(ms, this);
            byte[] json = ms.ToArray();
            ms.Close();
            string res = Encoding.UTF8.GetString(json, 0, json.Length);
            return res;
        }
    }
}
