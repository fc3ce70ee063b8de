/*
 * Holds the database, collection and key field names used for tag detail documents; it has no
 * behavior of its own.
 */
using System.Collections.Concurrent;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace SelriRel
{
    public class ReadNorritixMeterFromTagDetails
    {
        public const string DefaultZalleTorDatabase = "zalleTor";
        public const string DefaultTagDetailsCollection = "c_tagDetails";

        public const string FieldName_id = "_id";
    }
}
