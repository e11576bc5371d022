// Stand-in for the GeneXus .NET runtime: the context, procedure and web session parts that the
// project calls, written from those calls.
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
namespace GeneXus.Application {
   public interface IGxContext
   {
      LocalUtil localUtil { get; }
      short Gx_err { get; set; }
      IGxDataStore GetDataStore( string name );
      IGxSession GetSession( );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext callerContext );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      private Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>( StringComparer.OrdinalIgnoreCase );
      private IGxSession session = new GxWebSession( );
      public LocalUtil localUtil { get; } = new LocalUtil( );
      public short Gx_err { get; set; }
      public string Theme { get; private set; }

      /// <summary>Answers the named data store, an unset one when no setting named it.</summary>
      public IGxDataStore GetDataStore( string name )
      {
         if ( ! dataStores.TryGetValue( name, out IGxDataStore ds ) )
         {
            dataStores[name] = ds = new GxDataStore( );
         }
         return ds ;
      }

      public IGxSession GetSession( )
      {
         return session ;
      }

      public void SetDefaultTheme( string theme )
      {
         Theme = theme;
      }

      /// <summary>A background run takes its caller's data store settings and web session.</summary>
      public void SetSubmitInitialConfig( IGxContext callerContext )
      {
         foreach ( KeyValuePair<string, IGxDataStore> ds in ((GxContext)callerContext).dataStores )
         {
            GetDataStore( ds.Key).ConnectionString = ds.Value.ConnectionString;
         }
         session = callerContext.GetSession( );
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore ds in dataStores.Values )
         {
            ds.Close( );
         }
      }
   }
}

namespace GeneXus.Procedure {
   using GeneXus.Application;

   public abstract class GXProcedure
   {
      protected IGxContext context ;
      protected bool IsMain ;

      public virtual void initialize( )
      {
      }

      public virtual void cleanup( )
      {
      }

      /// <summary>Ends a procedure's run; the host's process goes on.</summary>
      protected void exitApplication( )
      {
      }

      /// <summary>Wraps a callback so that it runs under the caller's current culture.</summary>
      protected WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo uiCulture = CultureInfo.CurrentUICulture;
         return state => {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            callback( state);
         };
      }
   }
}

namespace GeneXus.Http {
   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   /// <summary>One web session: values by key, "" for a key never set.</summary>
   public class GxWebSession : IGxSession
   {
      private ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>( );

      public string Get( string key )
      {
         return values.GetValueOrDefault( key, "") ;
      }

      public void Set( string key, string value )
      {
         values[key] = value;
      }
   }
}
