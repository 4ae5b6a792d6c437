/*
 * Round-trips a Sport holding two leagues through Json.NET: it writes the object as indented JSON,
 * prints it, reads it back into a new Sport and prints a one-line summary of the copy.
 */
using System;
using System.Collections.Generic;
using EVROLIN.Model;
using Newtonsoft.Json;

// Writes a sport with two leagues to JSON, reads it back and prints both.
var sport = new Sport
{
    SportID = 1, SportName = "Football", SportOrder = 1, SportType = SportType.Football,
    Leagues = new List<League>
    {
        new League { LeagueID = 1, LeagueName = "NFL", LeagueOrder = 1, SportID = 1 },
        new League { LeagueID = 2, LeagueName = "NCAA", LeagueOrder = 2, SportID = 1 }
    }
};
string json = JsonConvert.SerializeObject(sport, Formatting.Indented);
Console.WriteLine(json);
var back = JsonConvert.DeserializeObject<Sport>(json);
// Leagues[0] and Leagues[1] expect both leagues to come back in the order they were written.
Console.WriteLine($"read back: {back.SportName} ({back.SportType}) with {back.Leagues.Count} leagues: {back.Leagues[0].LeagueName}, {back.Leagues[1].LeagueName}");
