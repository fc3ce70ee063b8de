// Stand-in of the legacy query and update builders: see MongoServer.cs.
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    public interface IMongoQuery
    {
        bool Matches(BsonDocument document);
        /// <summary>The fields an upsert starts from.</summary>
        BsonDocument Seed();
    }

    public interface IMongoUpdate
    {
        void Apply(BsonDocument document);
    }
}

namespace MongoDB.Driver.Builders
{
    public static partial class Query
    {
        private class Eq : IMongoQuery
        {
            internal string Name;
            internal BsonValue Value;

            public bool Matches(BsonDocument d)
            {
                BsonValue v;
                if (!TryGetPath(d, Name, out v))
                    return Value == BsonNull.Value;
                if (v.IsBsonArray && !Value.IsBsonArray)
                    return v.AsBsonArray.Contains(Value);
                return v.Equals(Value);
            }

            public BsonDocument Seed()
            {
                return new BsonDocument(Name, Value);
            }
        }

        public static IMongoQuery EQ(string name, BsonValue value)
        {
            return new Eq { Name = name, Value = value };
        }
    }

    public class UpdateBuilder : IMongoUpdate
    {
        private readonly List<KeyValuePair<string, BsonValue>> m_sets = new List<KeyValuePair<string, BsonValue>>();
        private readonly List<KeyValuePair<string, BsonValue>> m_adds = new List<KeyValuePair<string, BsonValue>>();

        public UpdateBuilder Set(string name, BsonValue value)
        {
            m_sets.Add(new KeyValuePair<string, BsonValue>(name, value));
            return this;
        }

        public UpdateBuilder AddToSet(string name, BsonValue value)
        {
            m_adds.Add(new KeyValuePair<string, BsonValue>(name, value));
            return this;
        }

        public void Apply(BsonDocument d)
        {
            foreach (var s in m_sets)
                d[s.Key] = s.Value;
            foreach (var a in m_adds)
            {
                BsonValue v;
                if (!d.TryGetValue(a.Key, out v) || !v.IsBsonArray)
                    d[a.Key] = v = new BsonArray();
                if (!v.AsBsonArray.Contains(a.Value))
                    v.AsBsonArray.Add(a.Value);
            }
        }
    }

    public static class Update
    {
        public static UpdateBuilder Set(string name, BsonValue value)
        {
            return new UpdateBuilder().Set(name, value);
        }

        public static UpdateBuilder AddToSet(string name, BsonValue value)
        {
            return new UpdateBuilder().AddToSet(name, value);
        }
    }
}
