/*
 * These xUnit tests fix the starting state of a new AppSession, how SetData replaces its lists,
 * the defaults of AppSettings, and how a sample user answer deserializes into OlxUser. Each test
 * builds its own objects, so the tests share no state and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class JobTests
    {
        [Fact]
        public void NewSessionStartsInItsStartingState()
        {
            AppSettings cfg = new AppSettings();
            AppSession session = new AppSession("c1", "n1", cfg);

            Assert.Equal("c1", session.Code);
            Assert.Equal("n1", session.Name);
            Assert.Equal(-1, session.Page);
            Assert.Equal(-1, session.ScrollKe);
            Assert.Equal(6, session.TargetLimit);
            // One combined assert fails if any of the four flags is true, but it doesn't say which
            // one.
            Assert.False(session.IsDebug || session.IsLoadImage || session.IsProcessing || session.IsStopScroll);
            Assert.Equal("", session.LastProcess);
            Assert.Equal("", session.SearchKeyword);
            Assert.Equal("", session.Category);
            Assert.Equal(0, session.JmlInsert + session.JmlUpdate + session.JmlIgnored);
            // Same checks that the session keeps the very settings object it was given, not a
            // copy.
            Assert.Same(cfg, session.Cfg);
            Assert.Empty(session.Targets);
            Assert.Empty(session.Results);
            Assert.Empty(session.Logs);
            Assert.Empty(session.ListIds);
            Assert.Empty(session.ListIdsStr);
            // These Adds check that each collection starts as a writable list rather than null. An
            // exception here would fail the test.
            session.Targets.Add(new LeadTarget());
            session.Results.Add(new Lead());
            session.Logs.Add(new Log());
            session.ListIds.Add("1");
            session.ListIdsStr.Add("1");
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        }

        [Fact]
        public void SetDataKeepsTheCallersListsAndMovesLastUpdateOn()
        {
            AppSession session = new AppSession("c1", "n1", new AppSettings());
            List<Lead> results = new List<Lead>();
            List<Log> logs = new List<Log>();
            // This time is taken after the constructor and before SetData, so the later >= check
            // expects a stamp set at or after this point.
            DateTime before = DateTime.UtcNow;

            session.SetData(results, logs);
            // Items are added after SetData, so the Single asserts below pass only if the session
            // holds these same list objects rather than copies.
            results.Add(new Lead());
            logs.Add(new Log());

            Assert.Same(results, session.Results);
            Assert.Single(session.Results);
            Assert.Single(session.Logs);
            Assert.True(session.LastUpdate >= before);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);

            // A null results list is stored as null, while logs is still kept by reference.
            session.SetData(null, logs);
            Assert.Null(session.Results);
            Assert.Same(logs, session.Logs);
        }

        [Fact]
        public void NewSettingsHaveTheirDefaults()
        {
            AppSettings cfg = new AppSettings();

            Assert.Equal("", cfg.Username);
            Assert.Equal("", cfg.Password);
            Assert.Equal("", cfg.PhoneFormat);
            Assert.Equal("", cfg.FilterPhoneInitial);
            Assert.Equal("", cfg.FilterUrls);
            Assert.False(cfg.IsSaveOnlyHasPhone);
            // Comparing arrays checks all six interval bounds in one assert: each Min expects 1
            // and each Max expects 5.
            Assert.Equal(new[] { 1, 5, 1, 5, 1, 5 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax,
                cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
        }

        [Fact]
        public void OlxUserAnswerDeserializesIntoOlxUser()
        {
            // The keys are written in snake_case to match the OlxUserData member names, because
            // System.Text.Json matches names case-sensitively and uses no naming policy by
            // default.
            string json = "{\"data\": {\"id\": 7, \"name\": \"Budi\", \"phone\": \"0812\", \"has_phone\": true,"
                + " \"is_business\": true, \"is_phone_visible\": true, \"verification_status\": \"verified\","
                + " \"images\": [{\"url\": \"a\"}, {\"url\": \"b\"}], \"showroom_address\": {\"city\": \"x\"}}}";

            OlxUserData data = JsonSerializer.Deserialize<OlxUser>(json).data;

            Assert.Equal(7, data.id);
            Assert.Equal("Budi", data.name);
            Assert.Equal("0812", data.phone);
            Assert.True(data.has_phone);
            Assert.True(data.is_business);
            Assert.True(data.is_phone_visible);
            Assert.Equal("verified", data.verification_status);
            // Two image objects give a length of 2. Their url values are not checked.
            Assert.Equal(2, data.images.Length);
            // Only the presence of showroom_address is checked. Its city value isn't asserted.
            Assert.NotNull(data.showroom_address);
        }
    }
}
