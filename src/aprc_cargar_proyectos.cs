/*
 * Builds the list of project rows that a spreadsheet-style grid shows, and caches that list in the
 * web session. A run starts in execute, which creates an empty result collection. It then calls
 * initialize to allocate the row buffers and the cursor provider, and executePrivate to fill the
 * collection. executePrivate first tries to restore the list from the session key
 * "ses_sdt_proyectos". Only when that yields no items does it query the database through cursor
 * P004C2, convert each row into a Sdtsdt_handsontable_data item with formatted dates, numbers and
 * domain descriptions, and write the serialized list back to the session. initialize must come
 * before executePrivate, because the buffers and provider that the query loop reads are created
 * there.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
using System.Threading;
namespace GeneXus.Programs {
   /// <summary>
   /// Keeps all working state in instance fields: the current row, the result and the cursor
   /// buffers. An instance therefore serves one run at a time, and executeSubmit creates a fresh
   /// instance for its background run.
   /// </summary>
   public class aprc_cargar_proyectos : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads its data stores, so IsMain is true and cleanup closes
      /// the connections at the end of the run.
      /// </summary>
      public aprc_cargar_proyectos( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Uses the caller's context, so IsMain is false and cleanup leaves that context's
      /// connections open for the caller.
      /// </summary>
      public aprc_cargar_proyectos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The collection is created before initialize and executePrivate run, so the session restore
      /// and the query loop always have a target. The output is assigned only after the whole run,
      /// cleanup included, has finished.
      /// </summary>
      public void execute( out GXBaseCollection<Sdtsdt_handsontable_data> aP0_respuesta )
      {
         this.AV9respuesta = new GXBaseCollection<Sdtsdt_handsontable_data>( context, "sdt_handsontable_data", "Intranetu8") ;
         initialize();
         executePrivate();
         aP0_respuesta=this.AV9respuesta;
      }

      /// <summary>
      /// Returns the list through the AV9respuesta field. The aP0_respuesta field only receives the
      /// out value of execute.
      /// </summary>
      public GXBaseCollection<Sdtsdt_handsontable_data> executeUdp( )
      {
         execute( out aP0_respuesta);
         return AV9respuesta ;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread, using a new instance that copies this context's
      /// submit configuration. The queued work fills the new instance's collection. The value
      /// handed back through aP0_respuesta is this instance's own AV9respuesta, which the
      /// background run does not touch.
      /// </summary>
      public void executeSubmit( out GXBaseCollection<Sdtsdt_handsontable_data> aP0_respuesta )
      {
         aprc_cargar_proyectos objaprc_cargar_proyectos;
         objaprc_cargar_proyectos = new aprc_cargar_proyectos();
         objaprc_cargar_proyectos.AV9respuesta = new GXBaseCollection<Sdtsdt_handsontable_data>( context, "sdt_handsontable_data", "Intranetu8") ;
         objaprc_cargar_proyectos.context.SetSubmitInitialConfig(context);
         objaprc_cargar_proyectos.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objaprc_cargar_proyectos);
         aP0_respuesta=this.AV9respuesta;
      }

      /// <summary>
      /// Entry point for the thread-pool work item. Any exception is written to the event log under
      /// "Design" and then thrown again.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((aprc_cargar_proyectos)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      private void executePrivate( )
      {
         // Parses the date literal with format code 2. The result is the single parameter passed
         // to the cursor below.
         AV11F_ProyFchSol = context.localUtil.CToD( "01/12/2018", 2);
         // If the session already holds a serialized list for this key, the query below is skipped
         // and that cached list is returned.
         AV9respuesta.FromJSonString(AV10WebSession.Get("ses_sdt_proyectos"), null);
         // The query runs whenever the restored list has no items. A query that returns zero rows
         // is still cached as an empty list, so the next call finds Count 0 and queries again.
         if ( AV9respuesta.Count <= 0 )
         {
            /* Using cursor P004C2 */
            pr_default.execute(0, new Object[] {AV11F_ProyFchSol});
            while ( (pr_default.getStatus(0) != 101) )
            {
               // The provider writes each fetched row into element 0 of the one-element P004C2
               // arrays. Each value and its n-prefixed null flag are copied into the current-row
               // fields before the next readNext overwrites them.
               A18ProyClieId = P004C2_A18ProyClieId[0];
               n18ProyClieId = P004C2_n18ProyClieId[0];
               A17ProyAreSolId = P004C2_A17ProyAreSolId[0];
               n17ProyAreSolId = P004C2_n17ProyAreSolId[0];
               A19ProyResponsable = P004C2_A19ProyResponsable[0];
               n19ProyResponsable = P004C2_n19ProyResponsable[0];
               A21ProyEstReg = P004C2_A21ProyEstReg[0];
               n21ProyEstReg = P004C2_n21ProyEstReg[0];
               A28ProyFchSol = P004C2_A28ProyFchSol[0];
               n28ProyFchSol = P004C2_n28ProyFchSol[0];
               A16ProyId = P004C2_A16ProyId[0];
               A20ProyNom = P004C2_A20ProyNom[0];
               n20ProyNom = P004C2_n20ProyNom[0];
               A458ProyDes = P004C2_A458ProyDes[0];
               n458ProyDes = P004C2_n458ProyDes[0];
               A454ProyAreSol = P004C2_A454ProyAreSol[0];
               n454ProyAreSol = P004C2_n454ProyAreSol[0];
               A476ProySolPor = P004C2_A476ProySolPor[0];
               n476ProySolPor = P004C2_n476ProySolPor[0];
               A457ProyClie = P004C2_A457ProyClie[0];
               n457ProyClie = P004C2_n457ProyClie[0];
               A470ProyFchIni = P004C2_A470ProyFchIni[0];
               n470ProyFchIni = P004C2_n470ProyFchIni[0];
               A22ProyFchFin = P004C2_A22ProyFchFin[0];
               n22ProyFchFin = P004C2_n22ProyFchFin[0];
               A23ProyFchRep = P004C2_A23ProyFchRep[0];
               n23ProyFchRep = P004C2_n23ProyFchRep[0];
               A25ProyEstado = P004C2_A25ProyEstado[0];
               n25ProyEstado = P004C2_n25ProyEstado[0];
               A455ProyAvance = P004C2_A455ProyAvance[0];
               n455ProyAvance = P004C2_n455ProyAvance[0];
               A473ProyHorTot = P004C2_A473ProyHorTot[0];
               n473ProyHorTot = P004C2_n473ProyHorTot[0];
               A484ProyPerTot = P004C2_A484ProyPerTot[0];
               n484ProyPerTot = P004C2_n484ProyPerTot[0];
               A483ProyOrgCUsuNomC = P004C2_A483ProyOrgCUsuNomC[0];
               n483ProyOrgCUsuNomC = P004C2_n483ProyOrgCUsuNomC[0];
               A27ProyTipoAreaGraf = P004C2_A27ProyTipoAreaGraf[0];
               n27ProyTipoAreaGraf = P004C2_n27ProyTipoAreaGraf[0];
               A463ProyEdit = P004C2_A463ProyEdit[0];
               n463ProyEdit = P004C2_n463ProyEdit[0];
               A457ProyClie = P004C2_A457ProyClie[0];
               n457ProyClie = P004C2_n457ProyClie[0];
               A454ProyAreSol = P004C2_A454ProyAreSol[0];
               n454ProyAreSol = P004C2_n454ProyAreSol[0];
               A483ProyOrgCUsuNomC = P004C2_A483ProyOrgCUsuNomC[0];
               n483ProyOrgCUsuNomC = P004C2_n483ProyOrgCUsuNomC[0];
               // A new item is created for every row, so each entry added to the collection is a
               // separate object.
               AV8sdt_handsontable_data = new Sdtsdt_handsontable_data(context);
               AV8sdt_handsontable_data.gxTpr_Id = A16ProyId;
               AV8sdt_handsontable_data.gxTpr_Proy = A20ProyNom;
               AV8sdt_handsontable_data.gxTpr_Descr = A458ProyDes;
               // Dates are turned into text with format code 2 and "/" as the separator, the same
               // format code that was used to parse the query parameter.
               AV8sdt_handsontable_data.gxTpr_Fch_sol = context.localUtil.DToC( A28ProyFchSol, 2, "/");
               AV8sdt_handsontable_data.gxTpr_Area_sol = A454ProyAreSol;
               AV8sdt_handsontable_data.gxTpr_Sol_por = A476ProySolPor;
               AV8sdt_handsontable_data.gxTpr_Clie = A457ProyClie;
               AV8sdt_handsontable_data.gxTpr_Fch_ini = context.localUtil.DToC( A470ProyFchIni, 2, "/");
               AV8sdt_handsontable_data.gxTpr_Fch_fin = context.localUtil.DToC( A22ProyFchFin, 2, "/");
               AV8sdt_handsontable_data.gxTpr_Fch_rep = context.localUtil.DToC( A23ProyFchRep, 2, "/");
               // Coded columns (state, area type and the yes/no edit flag) are replaced by their
               // domain descriptions rather than their raw stored values.
               AV8sdt_handsontable_data.gxTpr_Est = gxdomainestadoproyecto.getDescription(context,A25ProyEstado);
               // The stored short is divided by 100 and written with 2 decimals in a 10-character
               // field. For example, a stored 7550 becomes 75.50.
               AV8sdt_handsontable_data.gxTpr_Avan = StringUtil.Str( (decimal)(A455ProyAvance)/ 100, 10, 2);
               // Hours are written with 1 decimal in an 18-character field, and the person count
               // with no decimals in a 4-character field.
               AV8sdt_handsontable_data.gxTpr_Tie_emp = StringUtil.Str( A473ProyHorTot, 18, 1);
               AV8sdt_handsontable_data.gxTpr_Nro_per = StringUtil.Str( A484ProyPerTot, 4, 0);
               AV8sdt_handsontable_data.gxTpr_Resp_proy = A483ProyOrgCUsuNomC;
               // This column is always sent as an empty string.
               AV8sdt_handsontable_data.gxTpr_Resp_des = "";
               AV8sdt_handsontable_data.gxTpr_Div_sol = gxdomaintipoareagraf.getDescription(context,A27ProyTipoAreaGraf);
               AV8sdt_handsontable_data.gxTpr_Es_edi = gxdomainsino.getDescription(context,A463ProyEdit);
               AV9respuesta.Add(AV8sdt_handsontable_data, 0);
               // Advances cursor 0 and refills the element-0 buffers, or sets status 101 when no
               // row remains.
               pr_default.readNext(0);
            }
            // The cursor is closed before the session write, so the serialized list holds every
            // fetched row.
            pr_default.close(0);
            // Caches the list as JSON under the same key that is read above, so later calls in
            // this session skip the query.
            AV10WebSession.Set("ses_sdt_proyectos", AV9respuesta.ToJSonString(false));
         }
         // cleanup is called from inside executePrivate, so the background path through
         // executePrivateCatch also releases its resources.
         cleanup();
      }

      /// <summary>
      /// Closes cursors first. It then closes connections only when this instance created its own
      /// context, and finally calls exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate. It fetches the session, resets the row fields and
      /// allocates the one-element buffers that the provider binds to cursor 0.
      /// </summary>
      public override void initialize( )
      {
         AV11F_ProyFchSol = DateTime.MinValue;
         AV10WebSession = context.GetSession();
         scmdbuf = "" ;
         P004C2_A18ProyClieId = new long[1] ;
         P004C2_n18ProyClieId = new bool[] {false} ;
         P004C2_A17ProyAreSolId = new long[1] ;
         P004C2_n17ProyAreSolId = new bool[] {false} ;
         P004C2_A19ProyResponsable = new string[] {""} ;
         P004C2_n19ProyResponsable = new bool[] {false} ;
         P004C2_A21ProyEstReg = new string[] {""} ;
         P004C2_n21ProyEstReg = new bool[] {false} ;
         P004C2_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
         P004C2_n28ProyFchSol = new bool[] {false} ;
         P004C2_A16ProyId = new string[] {""} ;
         P004C2_A20ProyNom = new string[] {""} ;
         P004C2_n20ProyNom = new bool[] {false} ;
         P004C2_A458ProyDes = new string[] {""} ;
         P004C2_n458ProyDes = new bool[] {false} ;
         P004C2_A454ProyAreSol = new string[] {""} ;
         P004C2_n454ProyAreSol = new bool[] {false} ;
         P004C2_A476ProySolPor = new string[] {""} ;
         P004C2_n476ProySolPor = new bool[] {false} ;
         P004C2_A457ProyClie = new string[] {""} ;
         P004C2_n457ProyClie = new bool[] {false} ;
         P004C2_A470ProyFchIni = new DateTime[] {DateTime.MinValue} ;
         P004C2_n470ProyFchIni = new bool[] {false} ;
         P004C2_A22ProyFchFin = new DateTime[] {DateTime.MinValue} ;
         P004C2_n22ProyFchFin = new bool[] {false} ;
         P004C2_A23ProyFchRep = new DateTime[] {DateTime.MinValue} ;
         P004C2_n23ProyFchRep = new bool[] {false} ;
         P004C2_A25ProyEstado = new string[] {""} ;
         P004C2_n25ProyEstado = new bool[] {false} ;
         P004C2_A455ProyAvance = new short[1] ;
         P004C2_n455ProyAvance = new bool[] {false} ;
         P004C2_A473ProyHorTot = new decimal[1] ;
         P004C2_n473ProyHorTot = new bool[] {false} ;
         P004C2_A484ProyPerTot = new short[1] ;
         P004C2_n484ProyPerTot = new bool[] {false} ;
         P004C2_A483ProyOrgCUsuNomC = new string[] {""} ;
         P004C2_n483ProyOrgCUsuNomC = new bool[] {false} ;
         P004C2_A27ProyTipoAreaGraf = new string[] {""} ;
         P004C2_n27ProyTipoAreaGraf = new bool[] {false} ;
         P004C2_A463ProyEdit = new string[] {""} ;
         P004C2_n463ProyEdit = new bool[] {false} ;
         A19ProyResponsable = "";
         A21ProyEstReg = "";
         A28ProyFchSol = DateTime.MinValue;
         A16ProyId = "";
         A20ProyNom = "";
         A458ProyDes = "";
         A454ProyAreSol = "";
         A476ProySolPor = "";
         A457ProyClie = "";
         A470ProyFchIni = DateTime.MinValue;
         A22ProyFchFin = DateTime.MinValue;
         A23ProyFchRep = DateTime.MinValue;
         A25ProyEstado = "";
         A483ProyOrgCUsuNomC = "";
         A27ProyTipoAreaGraf = "";
         A463ProyEdit = "";
         AV8sdt_handsontable_data = new Sdtsdt_handsontable_data(context);
         // The order of the arrays in this Object[] is the binding order for the cursor's columns.
         // Each value array is followed by its null-flag array, except P004C2_A16ProyId, which has
         // none. Reordering the arrays here without matching the cursor definition would place
         // values in the wrong fields.
         pr_default = new DataStoreProvider(context, new aprc_cargar_proyectos__default(),
            new Object[][] {
                new Object[] {
               P004C2_A18ProyClieId, P004C2_n18ProyClieId, P004C2_A17ProyAreSolId, P004C2_n17ProyAreSolId, P004C2_A19ProyResponsable, P004C2_n19ProyResponsable, P004C2_A21ProyEstReg, P004C2_n21ProyEstReg, P004C2_A28ProyFchSol, P004C2_n28ProyFchSol,
               P004C2_A16ProyId, P004C2_A20ProyNom, P004C2_n20ProyNom, P004C2_A458ProyDes, P004C2_n458ProyDes, P004C2_A454ProyAreSol, P004C2_n454ProyAreSol, P004C2_A476ProySolPor, P004C2_n476ProySolPor, P004C2_A457ProyClie,
               P004C2_n457ProyClie, P004C2_A470ProyFchIni, P004C2_n470ProyFchIni, P004C2_A22ProyFchFin, P004C2_n22ProyFchFin, P004C2_A23ProyFchRep, P004C2_n23ProyFchRep, P004C2_A25ProyEstado, P004C2_n25ProyEstado, P004C2_A455ProyAvance,
               P004C2_n455ProyAvance, P004C2_A473ProyHorTot, P004C2_n473ProyHorTot, P004C2_A484ProyPerTot, P004C2_n484ProyPerTot, P004C2_A483ProyOrgCUsuNomC, P004C2_n483ProyOrgCUsuNomC, P004C2_A27ProyTipoAreaGraf, P004C2_n27ProyTipoAreaGraf, P004C2_A463ProyEdit,
               P004C2_n463ProyEdit
               }
            }
         );
         // Clears the context error code before the run begins.
         context.Gx_err = 0;
      }

      /// <summary>
      /// A-prefixed fields hold the columns of the row being mapped, and are overwritten on every
      /// loop pass.
      /// </summary>
      private short A455ProyAvance ;
      private short A484ProyPerTot ;
      private long A18ProyClieId ;
      private long A17ProyAreSolId ;
      private decimal A473ProyHorTot ;
      private string scmdbuf ;
      private DateTime AV11F_ProyFchSol ;
      private DateTime A28ProyFchSol ;
      private DateTime A470ProyFchIni ;
      private DateTime A22ProyFchFin ;
      private DateTime A23ProyFchRep ;
      /// <summary>
      /// n-prefixed fields hold the null flags of the current row, copied from the matching P004C2
      /// flag arrays.
      /// </summary>
      private bool n18ProyClieId ;
      private bool n17ProyAreSolId ;
      private bool n19ProyResponsable ;
      private bool n21ProyEstReg ;
      private bool n28ProyFchSol ;
      private bool n20ProyNom ;
      private bool n458ProyDes ;
      private bool n454ProyAreSol ;
      private bool n476ProySolPor ;
      private bool n457ProyClie ;
      private bool n470ProyFchIni ;
      private bool n22ProyFchFin ;
      private bool n23ProyFchRep ;
      private bool n25ProyEstado ;
      private bool n455ProyAvance ;
      private bool n473ProyHorTot ;
      private bool n484ProyPerTot ;
      private bool n483ProyOrgCUsuNomC ;
      private bool n27ProyTipoAreaGraf ;
      private bool n463ProyEdit ;
      private string A19ProyResponsable ;
      private string A21ProyEstReg ;
      private string A16ProyId ;
      private string A20ProyNom ;
      private string A458ProyDes ;
      private string A454ProyAreSol ;
      private string A476ProySolPor ;
      private string A457ProyClie ;
      private string A25ProyEstado ;
      private string A483ProyOrgCUsuNomC ;
      private string A27ProyTipoAreaGraf ;
      private string A463ProyEdit ;
      /// <summary>
      /// The web session that holds the cached JSON list under "ses_sdt_proyectos".
      /// </summary>
      private GeneXus.Http.IGxSession AV10WebSession ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Cursor provider created in initialize. Its cursor 0 is read through the P004C2 buffers.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that the provider refills on each execute and readNext for cursor 0.
      /// </summary>
      private long[] P004C2_A18ProyClieId ;
      private bool[] P004C2_n18ProyClieId ;
      private long[] P004C2_A17ProyAreSolId ;
      private bool[] P004C2_n17ProyAreSolId ;
      private string[] P004C2_A19ProyResponsable ;
      private bool[] P004C2_n19ProyResponsable ;
      private string[] P004C2_A21ProyEstReg ;
      private bool[] P004C2_n21ProyEstReg ;
      private DateTime[] P004C2_A28ProyFchSol ;
      private bool[] P004C2_n28ProyFchSol ;
      private string[] P004C2_A16ProyId ;
      private string[] P004C2_A20ProyNom ;
      private bool[] P004C2_n20ProyNom ;
      private string[] P004C2_A458ProyDes ;
      private bool[] P004C2_n458ProyDes ;
      private string[] P004C2_A454ProyAreSol ;
      private bool[] P004C2_n454ProyAreSol ;
      private string[] P004C2_A476ProySolPor ;
      private bool[] P004C2_n476ProySolPor ;
      private string[] P004C2_A457ProyClie ;
      private bool[] P004C2_n457ProyClie ;
      private DateTime[] P004C2_A470ProyFchIni ;
      private bool[] P004C2_n470ProyFchIni ;
      private DateTime[] P004C2_A22ProyFchFin ;
      private bool[] P004C2_n22ProyFchFin ;
      private DateTime[] P004C2_A23ProyFchRep ;
      private bool[] P004C2_n23ProyFchRep ;
      private string[] P004C2_A25ProyEstado ;
      private bool[] P004C2_n25ProyEstado ;
      private short[] P004C2_A455ProyAvance ;
      private bool[] P004C2_n455ProyAvance ;
      private decimal[] P004C2_A473ProyHorTot ;
      private bool[] P004C2_n473ProyHorTot ;
      private short[] P004C2_A484ProyPerTot ;
      private bool[] P004C2_n484ProyPerTot ;
      private string[] P004C2_A483ProyOrgCUsuNomC ;
      private bool[] P004C2_n483ProyOrgCUsuNomC ;
      private string[] P004C2_A27ProyTipoAreaGraf ;
      private bool[] P004C2_n27ProyTipoAreaGraf ;
      private string[] P004C2_A463ProyEdit ;
      private bool[] P004C2_n463ProyEdit ;
      /// <summary>
      /// Receives the out value when executeUdp calls execute.
      /// </summary>
      private GXBaseCollection<Sdtsdt_handsontable_data> aP0_respuesta ;
      /// <summary>
      /// The result list. execute replaces it with a new collection on every call, before any
      /// session restore or query.
      /// </summary>
      private GXBaseCollection<Sdtsdt_handsontable_data> AV9respuesta ;
      /// <summary>
      /// Item being built for the current row. initialize and each loop pass replace it with a new
      /// instance.
      /// </summary>
      private Sdtsdt_handsontable_data AV8sdt_handsontable_data ;
   }

}
