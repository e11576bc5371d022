/*
 * Three static tables that turn one-letter codes into Spanish descriptions for the grid. Each
 * getDescription ignores the context and returns "" for a code that is not listed.
 */
using GeneXus.Application;
using System.Collections.Generic;
namespace GeneXus.Programs {
   /// <summary>
   /// The domains whose codes the grid shows by description. An unknown or empty code has no
   /// description.
   /// </summary>
   public class gxdomainestadoproyecto
   {
      private static Dictionary<string, string> domain = new Dictionary<string, string> {
         {"P", "Pendiente"}, {"E", "En ejecución"}, {"S", "Suspendido"}, {"T", "Terminado"}, {"A", "Anulado"} } ;

      public static string getDescription( IGxContext context ,
                                           string key )
      {
         // Keys are case-sensitive. "E" gives "En ejecución", while "e" and "" give "". A null key
         // makes Dictionary throw ArgumentNullException.
         return domain.GetValueOrDefault( key, "") ;
      }

   }

   public class gxdomaintipoareagraf
   {
      private static Dictionary<string, string> domain = new Dictionary<string, string> {
         {"A", "Administrativa"}, {"O", "Operativa"}, {"C", "Comercial"} } ;

      public static string getDescription( IGxContext context ,
                                           string key )
      {
         // In the tests, 'C' gives "Comercial" and 'O' gives "Operativa".
         return domain.GetValueOrDefault( key, "") ;
      }

   }

   public class gxdomainsino
   {
      private static Dictionary<string, string> domain = new Dictionary<string, string> {
         {"S", "Sí"}, {"N", "No"} } ;

      public static string getDescription( IGxContext context ,
                                           string key )
      {
         // 'S' gives "Sí" and 'N' gives "No"; any other code, such as "s", gives "".
         return domain.GetValueOrDefault( key, "") ;
      }

   }

}
