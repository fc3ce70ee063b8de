using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using ObveRio;
using SelriRel;
using Xunit;

namespace ObveRio.Tests
{
    public class ProjectLogTests
    {
        // Manage4 starts the project log on the Mongo connection; closing it writes the
        // close record of the open project.
        [Fact]
        public void MongoLogStoresTheProjectOpenAndCloseEvents()
        {
            string connection = "mongodb://localhost";
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "projectlog-" + Guid.NewGuid().ToString("N"));
            string oldData = Environment.GetEnvironmentVariable("MONGODB_STANDIN_DATA");
            // The Mongo stand-in keeps its databases in this folder: one of the test's own.
            Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", data);
            try
            {
                NorritixProjectLogger logger = Manage4.StartMongoLog(connection);
                Assert.Same(logger, Manage4.GetProjectLogger());
                Assert.Equal(string.Empty, logger.OpenProject("Grid.prj", "engineer", "admin"));
                Assert.Null(Manage4.CloseMongoLog(logger));
                Assert.False(logger.IsProjectOpen);

                List<string> events = new List<string>();
                foreach (BsonDocument e in new MongoClient(connection).GetServer().GetDatabase(logger.DatabaseName).GetCollection(logger.CollectionName).FindAll())
                    events.Add(e["SubCat"].AsString + ":" + e["ProjectName"].AsString);
                Assert.Equal(new[] { "ProjOpen:Grid", "ProjClose:Grid" }, events);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", oldData);
                try { System.IO.Directory.Delete(data, true); } catch (System.IO.IOException) { }
            }
        }
    }
}
