/*
 * Each test builds a new SQLite database file from schema.sql plus seed rows, points
 * GX_CONNECTION_DEFAULT at it and loads a fresh context. It then runs aprc_cargar_proyectos and
 * compares the rows' JSON. Together the tests cover column formatting, reuse of the list stored in
 * the session under "ses_sdt_proyectos", the case where an empty list is not stored, and a
 * background run that fills the caller's session.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using GeneXus.Utils;
using Microsoft.Data.Sqlite;
using System;
using System.IO;
using System.Threading;
using Xunit;

// One class, so that the tests, which share the GX_CONNECTION_DEFAULT setting, run one at a time.
public class ProcedureTests
{
   /// <summary>
   /// P1 was requested on 2018-11-30, one day before the earliest request that loads, so this row
   /// alone yields "[]".
   /// </summary>
   const string Old = "INSERT INTO Proyecto (ProyId, ProyNom, ProyFchSol, ProyEstado) VALUES ('P1', 'Archivo', '2018-11-30', 'T');";
   /// <summary>
   /// P3 is inserted before P2 to show the output ordering by ProyId. P3 has no client, area,
   /// responsible, dates or state, which exercises every empty case.
   /// </summary>
   const string Projects = Old + @"
INSERT INTO Cliente VALUES (1, 'Banco Andino');
INSERT INTO Area VALUES (10, 'Finanzas');
INSERT INTO OrgCUsuario VALUES ('jperez', 'Juan Pérez');
INSERT INTO Proyecto VALUES ('P3', 'Intranet', 'Sin cliente', NULL, NULL, NULL, 'A', '2019-02-01', 'Luis', NULL, NULL, NULL, NULL, 0, 0, 1, 'O', 'N');
INSERT INTO Proyecto VALUES ('P2', 'Portal', 'Portal web', 1, 10, 'jperez', 'A', '2018-12-01', 'Ana', '2018-12-03', '2019-03-29', '2019-02-15', 'E', 7550, 12.35, 12, 'C', 'S');";

   string connectionString ;

   GxContext NewContext( string data )
   {
      // A new GUID file name gives each call its own database, so no test sees another test's
      // rows.
      connectionString = "Data Source=" + Path.Combine( Path.GetTempPath( ), Guid.NewGuid( ) + ".db");
      // The schema and seed statements run as one batch of SQL text.
      Exec( File.ReadAllText( Path.Combine( AppContext.BaseDirectory, "schema.sql")) + data);
      // The setting must be in place before LoadDataStores reads the environment. The context
      // matches DEFAULT to "Default" without regard to case.
      Environment.SetEnvironmentVariable( "GX_CONNECTION_DEFAULT", connectionString);
      GxContext context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      return context ;
   }

   /// <summary>
   /// Uses its own connection, apart from the context's, to change data behind the procedure's
   /// back.
   /// </summary>
   void Exec( string sql )
   {
      using SqliteConnection connection = new SqliteConnection( connectionString);
      connection.Open( );
      new SqliteCommand( sql, connection).ExecuteNonQuery( );
   }

   static string Run( IGxContext context )
   {
      new aprc_cargar_proyectos( context).execute( out GXBaseCollection<Sdtsdt_handsontable_data> rows);
      return rows.ToJSonString( false) ;
   }

   [Fact]
   public void LoadsProjectsRequestedSinceDecember2018InProyIdOrder( )
   {
      // Missing dates and joined names come out as "". Progress 7550 appears as "     75.50", and
      // hours 12.35 appear as "              12.4", rounded half away from zero to one decimal.
      Assert.Equal( "[{\"id\":\"P2\",\"proy\":\"Portal\",\"descr\":\"Portal web\",\"fch_sol\":\"01/12/2018\",\"area_sol\":\"Finanzas\",\"sol_por\":\"Ana\",\"clie\":\"Banco Andino\","
         + "\"fch_ini\":\"03/12/2018\",\"fch_fin\":\"29/03/2019\",\"fch_rep\":\"15/02/2019\",\"est\":\"En ejecución\",\"avan\":\"     75.50\",\"tie_emp\":\"              12.4\","
         + "\"nro_per\":\"  12\",\"resp_proy\":\"Juan Pérez\",\"resp_des\":\"\",\"div_sol\":\"Comercial\",\"es_edi\":\"Sí\"},"
         + "{\"id\":\"P3\",\"proy\":\"Intranet\",\"descr\":\"Sin cliente\",\"fch_sol\":\"01/02/2019\",\"area_sol\":\"\",\"sol_por\":\"Luis\",\"clie\":\"\",\"fch_ini\":\"\",\"fch_fin\":\"\","
         + "\"fch_rep\":\"\",\"est\":\"\",\"avan\":\"      0.00\",\"tie_emp\":\"               0.0\",\"nro_per\":\"   1\",\"resp_proy\":\"\",\"resp_des\":\"\",\"div_sol\":\"Operativa\",\"es_edi\":\"No\"}]",
         Run( NewContext( Projects)));
   }

   [Fact]
   public void SecondCallReturnsTheCachedRowsAndLeavesTheCallersConnectionOpen( )
   {
      GxContext context = NewContext( Projects);
      string first = Run( context);
      // If the rows were read again, the names would change, so equal output shows that the
      // session copy was used.
      Exec( "UPDATE Proyecto SET ProyNom = 'Cambiado'");
      Assert.Equal( first, Run( context));
      Assert.Equal( first, context.GetSession( ).Get( "ses_sdt_proyectos"));
      Assert.NotNull( context.GetDataStore( "Default").Connection);
   }

   [Fact]
   public void EmptyResultIsNotCachedSoTheNextCallQueriesAgain( )
   {
      // An empty result is not stored, so the UPDATE below becomes visible on the next run.
      GxContext context = NewContext( Old);
      Assert.Equal( "[]", Run( context));
      Exec( "UPDATE Proyecto SET ProyFchSol = '2019-01-01'");
      Assert.Contains( "\"id\":\"P1\"", Run( context));
   }

   [Fact]
   public void SubmitLoadsTheListIntoTheCallersSessionInTheBackground( )
   {
      GxContext context = NewContext( Projects);
      // The background run's own context must take the Default data store from the caller's.
      Environment.SetEnvironmentVariable( "GX_CONNECTION_DEFAULT", null);
      new aprc_cargar_proyectos( context).executeSubmit( out _);
      // Polls for up to 100 × 100 ms, about ten seconds, until the background run stores the list.
      for ( int i = 0; i < 100 && context.GetSession( ).Get( "ses_sdt_proyectos") == ""; i++ )
      {
         Thread.Sleep( 100);
      }
      string cached = context.GetSession( ).Get( "ses_sdt_proyectos");
      Assert.Contains( "\"id\":\"P3\"", cached);
      // With every project deleted, equal output shows that Run answers from the stored list.
      Exec( "DELETE FROM Proyecto");
      Assert.Equal( cached, Run( context));
   }
}
