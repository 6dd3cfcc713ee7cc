/*
 * Fills GridView1 on first load with a fixed table of concepts, descriptions and costs built in
 * memory, and redirects the add button to Validar_pacienteNE.aspx.
 */
using System;
using System.Data;
using System.Web.UI;

namespace TeltaLin
{
    public partial class Fertilizacion : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Crear DataTable con costos de fertilización
                DataTable dt = new DataTable();
                // Columns added by name alone are string columns, so the costs stay as display
                // text, such as ranges.
                dt.Columns.Add("Concepto");
                dt.Columns.Add("Descripcion");
                dt.Columns.Add("Costo");

                // Values go in column order: Concepto, Descripcion, Costo.
                dt.Rows.Add("Técnica", "Fecundación de óvulos en laboratorio y transferencia de embriones", "$8,000 - $14,000 pesos");
                dt.Rows.Add("ICSI", "Inyección directa de espermatozide en el óvulo", "$15,000 - $25,000 pesos extras");
                dt.Rows.Add("DGP (Diagnóstico Genética)", "Análisis genético del embrión", "$40,000 - $60,000 pesos extras");
                dt.Rows.Add("Indicaciones", "Obstrucción tubárica", "endometriosis /infertilidad severa");
                dt.Rows.Add("Taza de éxito por intento", "35% - 50%", "---");

                // No database is involved here; the table exists only for this bind.
                GridView1.DataSource = dt;
                GridView1.DataBind();
            }
        }

        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Validar_pacienteNE.aspx");
        }
    }
}
