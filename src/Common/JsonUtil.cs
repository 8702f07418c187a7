/*
 * Two static helpers wrap JavaScriptSerializer to turn JSON text into a typed object and back.
 */
using System.Web.Script.Serialization;

namespace FireCrawler.Common
{
    public class JsonUtil
    {
        public static T Deserialize<T>(string json)
        {
            // Each call builds its own serializer, so calls share no state.
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            return jsSerializer.Deserialize<T>(json);
        }

        public static string Serialize<T>(T obj)
        {
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            return jsSerializer.Serialize(obj);
        }
    }
}
