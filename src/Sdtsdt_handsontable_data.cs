/*
 * One row of the projects grid: eighteen text items that System.Text.Json writes under the
 * lowercase names in their JsonPropertyName attributes. Each item starts as "", so a row that is
 * only partly filled still writes every key and no nulls. The tests expect the keys in the order
 * they are declared here.
 */
using GeneXus.Application;
using System.Text.Json.Serialization;
namespace GeneXus.Programs {
   /// <summary>
   /// One row of the projects grid. Every item is text; its JSON name is the item's name.
   /// </summary>
   public class Sdtsdt_handsontable_data
   {
      /// <summary>
      /// System.Text.Json needs this public parameterless constructor to create rows when a JSON
      /// list is read back.
      /// </summary>
      public Sdtsdt_handsontable_data( )
      {
      }

      /// <summary>
      /// Takes nothing from the context; the row starts with every item empty.
      /// </summary>
      public Sdtsdt_handsontable_data( IGxContext context )
      {
      }

      [JsonPropertyName("id")]
      public string gxTpr_Id { get; set; } = "";

      [JsonPropertyName("proy")]
      public string gxTpr_Proy { get; set; } = "";

      [JsonPropertyName("descr")]
      public string gxTpr_Descr { get; set; } = "";

      /// <summary>
      /// Holds a date already written as text, such as "01/12/2018" in the tests, or "" when there
      /// is no date.
      /// </summary>
      [JsonPropertyName("fch_sol")]
      public string gxTpr_Fch_sol { get; set; } = "";

      [JsonPropertyName("area_sol")]
      public string gxTpr_Area_sol { get; set; } = "";

      [JsonPropertyName("sol_por")]
      public string gxTpr_Sol_por { get; set; } = "";

      [JsonPropertyName("clie")]
      public string gxTpr_Clie { get; set; } = "";

      [JsonPropertyName("fch_ini")]
      public string gxTpr_Fch_ini { get; set; } = "";

      [JsonPropertyName("fch_fin")]
      public string gxTpr_Fch_fin { get; set; } = "";

      [JsonPropertyName("fch_rep")]
      public string gxTpr_Fch_rep { get; set; } = "";

      /// <summary>
      /// Holds the state's description, not its code: code E arrives as "En ejecución".
      /// </summary>
      [JsonPropertyName("est")]
      public string gxTpr_Est { get; set; } = "";

      /// <summary>
      /// Keeps the number's left padding, such as "     75.50" in the tests.
      /// </summary>
      [JsonPropertyName("avan")]
      public string gxTpr_Avan { get; set; } = "";

      [JsonPropertyName("tie_emp")]
      public string gxTpr_Tie_emp { get; set; } = "";

      [JsonPropertyName("nro_per")]
      public string gxTpr_Nro_per { get; set; } = "";

      [JsonPropertyName("resp_proy")]
      public string gxTpr_Resp_proy { get; set; } = "";

      [JsonPropertyName("resp_des")]
      public string gxTpr_Resp_des { get; set; } = "";

      [JsonPropertyName("div_sol")]
      public string gxTpr_Div_sol { get; set; } = "";

      [JsonPropertyName("es_edi")]
      public string gxTpr_Es_edi { get; set; } = "";
   }

}
