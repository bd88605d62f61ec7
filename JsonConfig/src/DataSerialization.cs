using System.Collections.Generic;
using System.Text;
using JsonConfig;
using Newtonsoft.Json;

namespace Tools
{
    /// <summary>
    /// The deserializer that ConfigFile creates by name when ClientConfigs.isWP8 is set.
    /// </summary>
    public class DataSerialization : IDataSerializationInterface
    {
        public List<T> Serialization<T>(byte[] data)
        {
            return JsonConvert.DeserializeObject<List<T>>(Encoding.UTF8.GetString(data));
        }
    }
}
