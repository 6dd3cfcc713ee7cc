/*
 * Shows a fixed table of descriptions and prices for an ovum-donation treatment, and sends the
 * visitor on to patient validation. On the first request it builds a three-column DataTable in
 * memory, adds five rows of text and binds it to GridView1; nothing is read from a database.
 */
using System;
using System.Data;
using System.Web.UI;

namespace TeltaLin
{
    public partial class Ovodonacion : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Concepto");
                dt.Columns.Add("Descripcion");
                dt.Columns.Add("Costo");

                dt.Rows.Add("Técnica", "Fecundación de óvulos en laboratorio y transferencia de embrionaria", "$120,000 - $200,000 pesos");
                dt.Rows.Add("Selección de donante", "Mujeres jóvenes y saludables; anónimas", "Incluido");
                // A single space, not an empty string, fills Costo in rows that have no price.
                dt.Rows.Add("Indicaciones", "Baja reserva ovárica/ menopausia precoz/ enfermedades genéticas", " ");
                dt.Rows.Add("Criopreservación adicional", "Conservación de embriones no transferidos", "$10,000 - $20,000 extra");
                dt.Rows.Add("Taza de éxito", "55% - 70% por intento", " ");

                GridView1.DataSource = dt;
                GridView1.DataBind();
            }
        }

        protected void btn_Agregar_Click1(object sender, EventArgs e)
        {
            Response.Redirect("Validar_pacienteNE.aspx");
        }
    }
}
