/*
 * Parses JSON replies from the server. Any reply carrying an error_id is passed to
 * NetMsgHandlerFact and null is returned, so callers must check for null before reading fields.
 */
using Boomlagoon.JSON;

namespace Seed
{

     public class SeedJsonTool
    {
        /// <summary>
        /// 处理Json字符串
        /// </summary>
        /// <param name="josnStr">Json字符串</param>
        /// <returns>Json格式</returns>
        public static JSONObject ReaderJsonData(string josnStr)
        {

            JSONObject jsonData = JSONObject.Parse(josnStr);
            if (jsonData.ContainsKey("error_id"))
            {
                // GetNumber yields a double and the cast to int drops any fraction, so 3.0 becomes
                // 3.
                int nErrorID = (int)jsonData.GetNumber("error_id");
                NetMsgHandlerFact.ErrorHttpMsgHandlers(nErrorID);

                return null;
            }
            return jsonData;
        }

        /// <summary>
        /// 处理Json字符串列表
        /// </summary>
        /// <param name="josnStr"></param>
        /// <param name="listName"></param>
        /// <returns></returns>
        public static JSONArray ReadJsonList(string josnStr, string listName)
        {
            JSONObject jsonData = JSONObject.Parse(josnStr);
            if (jsonData.ContainsKey("error_id"))
            {
                int nErrorID = (int)jsonData.GetNumber("error_id");
                NetMsgHandlerFact.ErrorHttpMsgHandlers(nErrorID);

                return null;
            }

            // A reply without error_id goes straight to GetArray, so what a missing listName
            // yields depends on that library.
            return jsonData.GetArray(listName);
        }
    }
}
