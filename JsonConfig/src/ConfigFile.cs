/*
 * Holds one config table keyed by item id. Load reads the text, parse deserializes it as a JSON
 * array of T and stores each element under its id, and FindItem and GetAllItem read the stored
 * items back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using ReadConfigText;

namespace JsonConfig
{
    public class ConfigFile
    {
        private Dictionary<int, BaseItem> datas;

        public ConfigFile()
        {
            datas = new Dictionary<int, BaseItem>();
        }

        public Boolean Load<T>(String fileName)
        {
            String text;

			try
			{
                text = ReadText.Load(fileName);
                // Null or empty text counts as failure and leaves the table untouched.
                if (text == null || text.Length == 0) return false;

				// A duplicate id makes Add throw inside parse, and the catch below then returns
				// false, but items added before the duplicate stay in the table.
				parse<T>(text);

				return true;
			}
			catch (Exception e)
			{
				Console.WriteLine("load config file error!name:" + fileName + ",  exception:" + e.ToString());
			}

			return false;
		}

        private void parse<T>(String strJson)
        {
            byte[] data = Encoding.UTF8.GetBytes(strJson);

            List<T> items = null;

            if(ClientConfigs.isWP8 == true) // windows phone平台暂不支持DataContractJsonSerializer
            {
                // The serializer type is resolved by its assembly-qualified name at run time and
                // must implement IDataSerializationInterface, or the cast throws and Load returns
                // false.
                Type type = Type.GetType("Tools.DataSerialization,heroq");
                IDataSerializationInterface seri = (IDataSerializationInterface)(Activator.CreateInstance(type));
                items = seri.Serialization<T>(data);
            }
            else
            {
                DataContractJsonSerializer s = new DataContractJsonSerializer(typeof(List<T>));
	            MemoryStream memStream = new MemoryStream(data);
                items = (List<T>)s.ReadObject(memStream);
 
	            memStream.Close();
            }

            foreach (T item in items)
            {
                BaseItem bitem = item as BaseItem;

                datas.Add(bitem.id, bitem);
            }
        }

        public T FindItem<T>(int key)
        {
            BaseItem baseItem;

            if (datas.TryGetValue(key, out baseItem))
            {
                return (T)(Object)baseItem; // (T)转换有时会失败，所以加(Object)
            }
            // A missing key yields default(T), which is null for the item classes.
            return default(T);
        }

        public Dictionary<int, BaseItem> GetAllItem()
        {
            return datas;
        }
    }
}
