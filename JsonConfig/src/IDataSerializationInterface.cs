/*
 * Plug-in contract that turns UTF-8 JSON bytes into a list, used on the path where
 * DataContractJsonSerializer is not.
 */
using System.Collections.Generic;

namespace JsonConfig
{
    public interface IDataSerializationInterface
    {
        List<T> Serialization<T>(byte[] data);
    }
}
