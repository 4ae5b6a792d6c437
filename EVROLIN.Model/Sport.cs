/*
 * Sport record for DataContract serialization, with its league list; Json.NET writes SportType as
 * text instead of a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EVROLIN.Model
{
    [DataContract]
    public class Sport
    {
        [DataMember]
        public int SportID { get; set; }

        [DataMember]
        public string SportName { get; set; }

        [DataMember]
        public int SportOrder { get; set; }
		
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public SportType SportType { get; set; }

        [DataMember]
        public IList<League> Leagues { get; set; }
    }
}
