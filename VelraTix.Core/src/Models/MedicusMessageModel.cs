/*
 * Parses a response whose data field is itself a JSON string holding a message. The message
 * property reparses that string on every read and returns a new MessageModel each time, so edits
 * to it are not kept. Null data, malformed JSON or a JSON null all yield an empty MessageModel
 * rather than null.
 */
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public sealed class MessageModel
    {
        public string id { get; set; }
        public string type { get; set; }

        public string xml { get; set; }


        public string message { get; set; }
    }

    public sealed class S1ResponseModel
    {
        public string command { get; set; }

        [JsonProperty("data")]
        private string dataString { get; set; }

        public MessageModel message
        {
            get
            {
                return this.BuildMessageModel(dataString);
            }
        }

        private MessageModel BuildMessageModel(string dataString)
        {
            MessageModel result = new MessageModel();
            try
            {
                if (dataString != null)
                {
                    result = JsonConvert.DeserializeObject<MessageModel>(dataString);
                }

            }
            catch { }

            return result != null ? result : new MessageModel();
        }
    }
}
