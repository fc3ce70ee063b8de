/*
 * Adds BsonDocument helpers that return an empty string for a null document or a missing field,
 * rather than throwing.
 */
using MongoDB.Bson;
using SelriRel;

namespace DaltaRio
{
	public static class MyExtensions
	{
	    public static string StrOrEmpty(this BsonDocument d, string fieldName)
	    {
	        if (d==null ||  !d.Contains(fieldName))
	        {
	            return string.Empty;
	        }
	        
	        var bsonValue = d[fieldName];
	        if (bsonValue.IsString)
	        {
	            return bsonValue.AsString;
	        }

	        // Non-string values come back in their BSON text form, so an Int32 of 5 yields "5".
	        return bsonValue.ToString();
	    }
	    
	    public static string Pretty(this BsonDocument d)
	    {
	        if (d==null)
	        {
	            return System.String.Empty;
	        }
	        return BsonDocumentCompare.Pretty(d.ToString());
	    }
	}
}
