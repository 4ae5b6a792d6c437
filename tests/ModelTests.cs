/*
 * Checks that a Sport with its leagues survives a Newtonsoft.Json round trip, and that SportType
 * is written as its name instead of a number.
 */
using System.Collections.Generic;
using EVROLIN.Model;
using Newtonsoft.Json;
using Xunit;

namespace CalvaVio.Tests
{
    public class ModelTests
    {
        [Fact]
        public void SportWithLeaguesRoundTripsWithSportTypeAsName()
        {
            var sport = new Sport
            {
                SportID = 3, SportName = "Hockey", SportOrder = 2, SportType = SportType.Hockey,
                Leagues = new List<League>
                {
                    new League { LeagueID = 10, LeagueName = "NHL", LeagueOrder = 1, SportID = 3 },
                    new League { LeagueID = 11, LeagueName = "AHL", LeagueOrder = 2, SportID = 3 }
                }
            };
            string json = JsonConvert.SerializeObject(sport);
            // The enum is serialized as the string "Hockey", and reading it back must give
            // SportType.Hockey again.
            Assert.Contains("\"SportType\":\"Hockey\"", json);
            var back = JsonConvert.DeserializeObject<Sport>(json);
            Assert.Equal(SportType.Hockey, back.SportType);
            // League order and each league's IDs must come back as serialized: the second entry is
            // AHL, with LeagueID 11 and SportID 3.
            Assert.Equal(new[] { "NHL", "AHL" }, new[] { back.Leagues[0].LeagueName, back.Leagues[1].LeagueName });
            Assert.Equal(11, back.Leagues[1].LeagueID);
            Assert.Equal(3, back.Leagues[1].SportID);
        }
    }
}
