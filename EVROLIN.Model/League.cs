/*
 * League record for DataContract serialization, holding the parent sport both as SportID and as an
 * optional Sport object.
 */
using System.Runtime.Serialization;

namespace EVROLIN.Model
{
    [DataContract]
    public class League
    {
        [DataMember]
        public int LeagueID { get; set; }

        [DataMember]
        public string LeagueName { get; set; }

        [DataMember]
        public int LeagueOrder { get; set; }

        [DataMember]
        public int SportID { get; set; }

        /// <summary>
        /// Sport.Leagues can list this league again, so the two objects may point at each other.
        /// </summary>
        [DataMember]
        public Sport Sport { get; set; }
    }
}
