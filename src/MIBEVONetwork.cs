using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Threading.Tasks;
using static MIBEVO.AmpControl.AMPControl;

namespace MIBEVO.AmpControl
{
    class MIBEVONetwork
    {
        /// <summary>
        /// One shared client is reused for PUT requests rather than creating one per call.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        /// <summary>
        /// Returns 1 on HTTP 200 and 0 on any other status.
        /// </summary>
        public static async Task<int> HTTP_Put(string postData, string IP)
        {            
            using (var content = new StringContent(postData))
            {
                HttpResponseMessage result = await _httpClient.PutAsync(IP, content);

                if (result.StatusCode == HttpStatusCode.OK)
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// async void: nothing can be awaited by the caller, and the result is dropped.
        /// </summary>
        public static async void OnlyCommand(string IP, string Cmd)
        {
            try
            {
                await HttpGetMIBEVO(Cmd, IP);
            }
            catch
            {
                // A request that fails or times out is dropped, as the result is, rather than
                // escaping to the UI thread and ending the program.
            }
        }

        /// <summary>
        /// Returns "Succesfullly" on HTTP 200 and "Fault" on any other status. A request that fails
        /// or exceeds the 500 ms timeout throws instead of returning "Fault".
        /// </summary>
        public static async Task<string> HttpGetMIBEVO(string Cmd, string IP)
        {
            using (var client = new HttpClient()) // Consuming  Rest API
            {
                client.BaseAddress = new Uri("http://" + IP); // Address of your WebService
                client.Timeout = TimeSpan.FromMilliseconds(500);
                // .Result blocks the calling thread until the request finishes or times out.
                var res = client.GetAsync(Cmd).Result;

                if (res.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return "Succesfullly";
                }
                else
                {
                    return "Fault";
                }
            }
        }

        /// <summary>
        /// Updates the task in place. Any exception counts as a failure, so TryCounter rises by 1
        /// per failed attempt and a success resets it to 0.
        /// </summary>
        public static async void MIBEVO_Http_Execution(CommandTask ActTask)
        {
            ActTask.UnderExec = true;
            string r = "Fault";

            try
            {
                r = await HttpGetMIBEVO(ActTask.Cmd, ActTask.TargetIP);
            }
            catch
            {
                r = "Fault";
            }

            if (r == "Fault")
            {
                ActTask.Success = false;
                ActTask.TryCounter++;
                ActTask.UnderExec = false;
            }
            else
            {
                ActTask.Success = true;
                ActTask.TryCounter = 0;
                ActTask.UnderExec = false;
            }

        }
    }
}
