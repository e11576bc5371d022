// Does the web host's part: makes the context, loads its data stores from the GX_CONNECTION_*
// settings, calls the procedure and prints the rows.
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using GeneXus.Utils;

GxContext context = new GxContext( );
DataStoreUtil.LoadDataStores( context);
new aprc_cargar_proyectos( context).execute( out GXBaseCollection<Sdtsdt_handsontable_data> rows);
System.Console.WriteLine( rows.ToJSonString( false));
