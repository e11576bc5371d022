// Stand-in for the GeneXus .NET runtime: the data stores and cursors that the project calls, written
// from those calls. Each data store is an SQLite database reached through Microsoft.Data.Sqlite;
// dates are stored as yyyy-MM-dd text.
using GeneXus.Application;
using Microsoft.Data.Sqlite;
using System;
using System.Collections;
using System.Globalization;
namespace GeneXus.Data {
   public interface IGxDataStore
   {
      string ConnectionString { get; set; }
      SqliteConnection Connection { get; }
      SqliteConnection Open( );
      void Close( );
   }

   public class GxDataStore : IGxDataStore
   {
      public string ConnectionString { get; set; }
      public SqliteConnection Connection { get; private set; }

      /// <summary>Opens the connection on first use and keeps it until Close.</summary>
      public SqliteConnection Open( )
      {
         if ( Connection == null )
         {
            Connection = new SqliteConnection( ConnectionString);
            Connection.Open( );
         }
         return Connection ;
      }

      public void Close( )
      {
         Connection?.Dispose( );
         Connection = null;
      }
   }

   public class DataStoreUtil
   {
      public const string SettingPrefix = "GX_CONNECTION_";

      /// <summary>Each data store's connection string is the environment variable GX_CONNECTION_
      /// followed by its name in upper case.</summary>
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( DictionaryEntry setting in Environment.GetEnvironmentVariables( ) )
         {
            string key = (string)setting.Key;
            if ( key.StartsWith( SettingPrefix, StringComparison.Ordinal) )
            {
               context.GetDataStore( key.Substring( SettingPrefix.Length)).ConnectionString = (string)setting.Value;
            }
         }
      }
   }
}

namespace GeneXus.Data.NTier {
   using GeneXus.Data;

   /// <summary>A generated cursor class: the SQL of each cursor, its parameters and how a row
   /// fills the cursor's buffers.</summary>
   public interface IDataStoreHelper
   {
      string getStatement( int cursor );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public interface IFieldSetter
   {
      void SetParameter( string name, DateTime value );
   }

   /// <summary>Reads the current row's 1-based column id; NULL reads as the type's empty value.</summary>
   public interface IFieldGetter
   {
      short getShort( int id );
      long getLong( int id );
      decimal getDecimal( int id );
      string getVarchar( int id );
      DateTime getGXDate( int id );
      bool wasNull( int id );
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor, Object[] parms );
      short getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   internal class SqliteFields : IFieldSetter, IFieldGetter
   {
      private const string DateFormat = "yyyy-MM-dd";
      internal SqliteCommand cmd ;
      internal SqliteDataReader reader ;

      internal SqliteFields( SqliteCommand cmd )
      {
         this.cmd = cmd;
      }

      public void SetParameter( string name, DateTime value )
      {
         cmd.Parameters.AddWithValue( name, value.ToString( DateFormat, CultureInfo.InvariantCulture));
      }

      private T get<T>( int id, T empty )
      {
         return wasNull( id) ? empty : reader.GetFieldValue<T>( id - 1) ;
      }

      public short getShort( int id ) { return get( id, (short)0) ; }
      public long getLong( int id ) { return get( id, 0L) ; }
      public decimal getDecimal( int id ) { return get( id, 0m) ; }
      public string getVarchar( int id ) { return get( id, "") ; }
      public DateTime getGXDate( int id ) { return wasNull( id) ? DateTime.MinValue : DateTime.ParseExact( reader.GetString( id - 1), DateFormat, CultureInfo.InvariantCulture) ; }
      public bool wasNull( int id ) { return reader.IsDBNull( id - 1) ; }
   }

   /// <summary>Runs a cursor class's cursors on the Default data store, one row at a time into
   /// the cursor's buffers. Status 101 means there is no current row.</summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      private IGxContext context ;
      private IDataStoreHelper helper ;
      private Object[][] buffers ;
      private SqliteFields[] cursors ;
      private short[] status ;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = new SqliteFields[buffers.Length];
         status = new short[buffers.Length];
      }

      public void execute( int cursor, Object[] parms )
      {
         SqliteCommand cmd = context.GetDataStore( "Default").Open( ).CreateCommand( );
         cmd.CommandText = helper.getStatement( cursor);
         cursors[cursor] = new SqliteFields( cmd);
         helper.setParameters( cursor, cursors[cursor], parms);
         cursors[cursor].reader = cmd.ExecuteReader( );
         readNext( cursor);
      }

      public short getStatus( int cursor )
      {
         return status[cursor] ;
      }

      public void readNext( int cursor )
      {
         status[cursor] = (short)(cursors[cursor].reader.Read( ) ? 0 : 101);
         if ( status[cursor] == 0 )
         {
            helper.getResults( cursor, cursors[cursor], buffers[cursor]);
         }
      }

      public void close( int cursor )
      {
         cursors[cursor].reader.Dispose( );
         cursors[cursor].cmd.Dispose( );
         cursors[cursor] = null;
      }
   }
}
