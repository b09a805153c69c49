/*
 * Gives a type JSON round-tripping through Json.NET: the instance method serializes any T, and
 * static methods parse T from JSON text or from Base64-encoded UTF-8 JSON.
 */
using System;
using System.Text;
using Newtonsoft.Json;

namespace FM.Common.DataModel.Warnings
{
    public class SimpleJson<T> : ISimpleJson<T>
    {
        public string ToJson(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T FromJson(string jsonString)
        {
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public static T FromBase64(string base64)
        {
            var result = default(T);
            // Null or whitespace input returns default(T) without decoding.
            if (!string.IsNullOrWhiteSpace(base64)) 
            result = FromJson(Encoding.UTF8.GetString(Convert.FromBase64String(base64)));
            return result;
        }

    }
}
