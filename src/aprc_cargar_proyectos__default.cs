/*
 * Describes the only cursor used here: its SQL, its one date parameter and the row layout.
 * getStatement and setParameters ignore the cursor number, so any number gets the same query.
 * getResults copies the 21 selected columns into the caller's buffer slots. Each column is
 * followed by its null flag, except ProyId, which has none, so 41 slots are filled.
 */
using GeneXus.Data.NTier;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// The cursor class of aprc_cargar_proyectos on the Default data store. Cursor P004C2 reads the
   /// projects requested on or after its parameter, in ProyId order, with the names of their client,
   /// requesting area and responsible, which may be missing.
   /// </summary>
   public class aprc_cargar_proyectos__default : IDataStoreHelper
   {
      public string getStatement( int cursor )
      {
         // The LEFT JOINs keep projects that have no client, area or responsible; their joined
         // names come back NULL and read as "". For example, P3 in the tests has no client and
         // still loads with "clie":"". ORDER BY ProyId puts P2 before P3 even though P3 was
         // inserted first. Because the filter uses >=, a request made on the bound date itself is
         // included.
         return "SELECT T1.ProyClieId, T1.ProyAreSolId, T1.ProyResponsable, T1.ProyEstReg, T1.ProyFchSol, T1.ProyId, T1.ProyNom, T1.ProyDes, T3.AreNom AS ProyAreSol, T1.ProySolPor, T2.ClieNom AS ProyClie, T1.ProyFchIni, T1.ProyFchFin, T1.ProyFchRep, T1.ProyEstado, T1.ProyAvance, T1.ProyHorTot, T1.ProyPerTot, T4.OrgCUsuNomC AS ProyOrgCUsuNomC, T1.ProyTipoAreaGraf, T1.ProyEdit FROM ((Proyecto T1 LEFT JOIN Cliente T2 ON T2.ClieId = T1.ProyClieId) LEFT JOIN Area T3 ON T3.AreId = T1.ProyAreSolId) LEFT JOIN OrgCUsuario T4 ON T4.OrgCUsuId = T1.ProyResponsable WHERE T1.ProyFchSol >= @AV11F_ProyFchSol ORDER BY T1.ProyId" ;
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // parms[0] must be a boxed DateTime, or the cast throws InvalidCastException. The name
         // must match the placeholder in the SQL text.
         stmt.SetParameter( "@AV11F_ProyFchSol", (DateTime)parms[0]);
      }

      /// <summary>
      /// Column ids are 1-based, and every buf slot must be a one-element array of exactly the cast
      /// type. A NULL reads as 0, "" or DateTime.MinValue, so the flag in the next slot is the only
      /// way to tell NULL from an empty value. Because ProyId (column 6) has no flag, column n
      /// before it goes to buf[2n-2], and column n after it goes to buf[2n-3]. For example, column
      /// 21 goes to buf[39] with its flag in buf[40].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1) ;
         ((bool[]) buf[1])[0] = rslt.wasNull(1);
         ((long[]) buf[2])[0] = rslt.getLong(2) ;
         ((bool[]) buf[3])[0] = rslt.wasNull(2);
         ((string[]) buf[4])[0] = rslt.getVarchar(3) ;
         ((bool[]) buf[5])[0] = rslt.wasNull(3);
         ((string[]) buf[6])[0] = rslt.getVarchar(4) ;
         ((bool[]) buf[7])[0] = rslt.wasNull(4);
         ((DateTime[]) buf[8])[0] = rslt.getGXDate(5) ;
         ((bool[]) buf[9])[0] = rslt.wasNull(5);
         ((string[]) buf[10])[0] = rslt.getVarchar(6) ;
         ((string[]) buf[11])[0] = rslt.getVarchar(7) ;
         ((bool[]) buf[12])[0] = rslt.wasNull(7);
         ((string[]) buf[13])[0] = rslt.getVarchar(8) ;
         ((bool[]) buf[14])[0] = rslt.wasNull(8);
         ((string[]) buf[15])[0] = rslt.getVarchar(9) ;
         ((bool[]) buf[16])[0] = rslt.wasNull(9);
         ((string[]) buf[17])[0] = rslt.getVarchar(10) ;
         ((bool[]) buf[18])[0] = rslt.wasNull(10);
         ((string[]) buf[19])[0] = rslt.getVarchar(11) ;
         ((bool[]) buf[20])[0] = rslt.wasNull(11);
         ((DateTime[]) buf[21])[0] = rslt.getGXDate(12) ;
         ((bool[]) buf[22])[0] = rslt.wasNull(12);
         ((DateTime[]) buf[23])[0] = rslt.getGXDate(13) ;
         ((bool[]) buf[24])[0] = rslt.wasNull(13);
         ((DateTime[]) buf[25])[0] = rslt.getGXDate(14) ;
         ((bool[]) buf[26])[0] = rslt.wasNull(14);
         ((string[]) buf[27])[0] = rslt.getVarchar(15) ;
         ((bool[]) buf[28])[0] = rslt.wasNull(15);
         ((short[]) buf[29])[0] = rslt.getShort(16) ;
         ((bool[]) buf[30])[0] = rslt.wasNull(16);
         ((decimal[]) buf[31])[0] = rslt.getDecimal(17) ;
         ((bool[]) buf[32])[0] = rslt.wasNull(17);
         ((short[]) buf[33])[0] = rslt.getShort(18) ;
         ((bool[]) buf[34])[0] = rslt.wasNull(18);
         ((string[]) buf[35])[0] = rslt.getVarchar(19) ;
         ((bool[]) buf[36])[0] = rslt.wasNull(19);
         ((string[]) buf[37])[0] = rslt.getVarchar(20) ;
         ((bool[]) buf[38])[0] = rslt.wasNull(20);
         ((string[]) buf[39])[0] = rslt.getVarchar(21) ;
         ((bool[]) buf[40])[0] = rslt.wasNull(21);
      }
   }

}
