/*
 * Checks two model behaviours: AppSession.SetData replaces the results and logs lists, keeps
 * targets, ListIds and JmlInsert, and moves LastUpdate forward; and OlxUser reads a JSON user
 * record through its nested data object.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class ModelTests
{
    [Fact]
    public void SetDataSwapsResultsAndLogsAndKeepsTheRest()
    {
        var session = new AppSession("code", "name", new AppSettings());
        session.Targets.Add(new LeadTarget());
        session.ListIds.Add("17");
        session.JmlInsert = 3;
        // Starting from DateTime.MinValue makes any stamp SetData writes compare later, whatever
        // the clock reads.
        session.LastUpdate = DateTime.MinValue;
        var results = new List<Lead> { new Lead() };
        var logs = new List<Log> { new Log() };

        session.SetData(results, logs);

        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Single(session.Targets);
        Assert.Equal(new[] { "17" }, session.ListIds);
        Assert.Equal(3, session.JmlInsert);
        Assert.True(session.LastUpdate > DateTime.MinValue);
    }

    [Fact]
    public void UserRecordReadsFromJson()
    {
        // Locations is null here and goes unchecked; for images and showroom_address only the
        // count and presence are asserted, not their contents.
        var json = "{\"data\": {\"about\": \"Cars\", \"id\": 42, \"name\": \"Ann\", \"phone\": \"+62812\", \"has_phone\": true," +
            " \"is_business\": true, \"images\": [{\"url\": \"a.jpg\"}], \"showroom_address\": {\"city\": \"Bogor\"}, \"locations\": null}}";

        var user = JsonConvert.DeserializeObject<OlxUser>(json);

        Assert.Equal("Cars", user.data.about);
        Assert.Equal(42, user.data.id);
        Assert.Equal("Ann", user.data.name);
        Assert.Equal("+62812", user.data.phone);
        Assert.True(user.data.has_phone);
        Assert.True(user.data.is_business);
        Assert.Single(user.data.images);
        Assert.NotNull(user.data.showroom_address);
    }
}
