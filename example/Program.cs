/*
 * Reads a JSON user record from the file named by the first argument and prints its data fields.
 * It then builds a session from default settings and prints its starting state. Finally it calls
 * SetData twice to show that the session takes the given lists, including a null result list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Obsalin
{
    public static class Example
    {
        public static void Main(string[] args)
        {
            // args[0] must name a readable file. With no arguments, the indexing throws before
            // anything is printed.
            OlxUser user = JsonSerializer.Deserialize<OlxUser>(File.ReadAllText(args[0]));
            OlxUserData data = user.data;
            // A missing images array is printed as 0 rather than dereferenced.
            Console.WriteLine("user: id={0} name={1} phone={2} has_phone={3} is_business={4} images={5}",
                data.id, data.name, data.phone, data.has_phone, data.is_business, data.images == null ? 0 : data.images.Length);

            AppSettings settings = new AppSettings();
            AppSession session = new AppSession("s1", "example", settings);
            // The "o" format prints LastUpdate in round-trip form, and its Kind is printed beside
            // it.
            Console.WriteLine("session: Page={0} ScrollKe={1} TargetLimit={2} Targets={3} Results={4} Logs={5} LastUpdate={6:o} ({7})",
                session.Page, session.ScrollKe, session.TargetLimit, session.Targets.Count, session.Results.Count,
                session.Logs.Count, session.LastUpdate, session.LastUpdate.Kind);

            List<Log> logs = new List<Log> { new Log() };
            session.SetData(new List<Lead> { new Lead(), new Lead() }, logs);
            Console.WriteLine("after SetData: Results={0} Logs={1}", session.Results.Count, session.Logs.Count);
            // Passing null leaves Results null rather than empty, so the next line prints True.
            session.SetData(null, logs);
            Console.WriteLine("after SetData(null, logs): Results is null: {0}", session.Results == null);
        }
    }
}
