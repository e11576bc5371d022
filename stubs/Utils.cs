// Stand-in for the GeneXus .NET runtime: the collection, text and date helpers that the project
// calls, written from those calls.
using GeneXus.Application;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
namespace GeneXus.Utils {
   /// <summary>A list of SDTs that travels as a JSON array of their items.</summary>
   public class GXBaseCollection<T> : List<T>
   {
      private static JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

      public GXBaseCollection( IGxContext context, string type, string nameSpace )
      {
      }

      /// <summary>Adds at the 1-based position idx, or at the end when idx is 0.</summary>
      public void Add( T item, int idx )
      {
         Insert( (idx == 0) ? Count : idx - 1, item);
      }

      public string ToJSonString( bool includeState )
      {
         return JsonSerializer.Serialize<List<T>>( this, options) ;
      }

      /// <summary>Replaces the items with those of the JSON array; "" leaves the list empty.</summary>
      public void FromJSonString( string json, object messages )
      {
         Clear( );
         if ( ! string.IsNullOrEmpty( json) )
         {
            AddRange( JsonSerializer.Deserialize<List<T>>( json, options));
         }
      }
   }

   public class StringUtil
   {
      /// <summary>Rounds half away from zero to decimals and right-aligns in length.</summary>
      public static string Str( decimal value, int length, int decimals )
      {
         return Math.Round( value, decimals, MidpointRounding.AwayFromZero).ToString( "F" + decimals, CultureInfo.InvariantCulture).PadLeft( length) ;
      }
   }

   public class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine( source + ": " + e);
      }
   }

   /// <summary>Dates as text. Format 2, the one that the project uses, is day/month/year.</summary>
   public class LocalUtil
   {
      public DateTime CToD( string text, int dateFormat )
      {
         return DateTime.ParseExact( text, "dd/MM/yyyy", CultureInfo.InvariantCulture) ;
      }

      /// <summary>Writes dd/MM/yyyy with sep between; an empty date writes "".</summary>
      public string DToC( DateTime date, int dateFormat, string sep )
      {
         return (date == DateTime.MinValue) ? "" : date.ToString( "dd" + sep + "MM" + sep + "yyyy", CultureInfo.InvariantCulture) ;
      }
   }
}
