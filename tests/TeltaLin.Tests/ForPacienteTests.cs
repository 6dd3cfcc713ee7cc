/*
 * Tests the patient form (ForPaciente.aspx) end to end through a ClienteWeb that opens pages,
 * fills fields with Con and posts buttons with Clic. The main test adds a patient with a fresh
 * CURP, finds it in the PacienteDoc.aspx list and follows its Ver link. It then updates the phone
 * number and deletes the patient, rereading the stored values from the Ver URL after each step.
 * The other tests check the messages for empty fields, a missing id and a repeated CURP, and the
 * Regresar button.
 */
namespace TeltaLin.Tests
{
    public class ForPacienteTests
    {
        /// <summary>
        /// Builds an 18-character CURP from "PRUEBA" plus the first 12 hex digits of a new GUID,
        /// uppercased, so each run's patient can be told apart from rows left by earlier runs.
        /// </summary>
        internal static string CurpNueva() => ("PRUEBA" + Guid.NewGuid().ToString("N")).Substring(0, 18).ToUpperInvariant();

        private static Pagina Llenar(Pagina pagina, string curp)
        {
            // Dates go in as yyyy-MM-dd; the assertions after Ver expect the form to show them
            // back in that same format.
            return pagina.Con("txtNombre", "Lucía").Con("txtApellidoPaterno", "Ramos").Con("txtApellidoMaterno", "Díaz")
                .Con("txtFechaNacimiento", "1990-05-17").Con("txtSexo", "F").Con("txtTelefono", "5511122233")
                .Con("txtCURP", curp).Con("txtCorreo", "lucia@correo.mx").Con("txtFechaRegistro", "2026-01-10")
                .Con("txtEspecialidadDeseada", "Fertilización in vitro");
        }

        [Fact]
        public async Task AgregarVerDesdeLaListaActualizarYBorrar()
        {
            var cliente = new ClienteWeb();
            var curp = CurpNueva();
            var agregado = await cliente.Clic(Llenar(await cliente.Abrir("/ForPaciente.aspx"), curp), "btnAgregar");
            Assert.Contains("agregado con éxito", agregado.Texto("lblMensaje"));

            var lista = await cliente.Abrir("/PacienteDoc.aspx");
            // The list can hold many patients, so the row index is found by the CURP cell and then
            // passed to Enlace to follow that row's link.
            var fila = lista.Filas("gvPaciente").FindIndex(celdas => celdas.Contains(curp));
            var ficha = await cliente.Enlace(lista, "Ver", fila);
            // Ver must lead back to the form with the patient's id in the query; later steps
            // reopen this URL to read what was really stored.
            Assert.Contains("ForPaciente.aspx?IdPaciente=", ficha.Url.PathAndQuery);
            Assert.Equal("Lucía", ficha.Valor("txtNombre"));
            Assert.Equal("1990-05-17", ficha.Valor("txtFechaNacimiento"));
            Assert.Equal("2026-01-10", ficha.Valor("txtFechaRegistro"));

            var actualizado = await cliente.Clic(ficha.Con("txtTelefono", "5599988877"), "btnActualizar");
            Assert.Contains("actualizado", actualizado.Texto("lblMensaje"));
            // The phone is read from a freshly opened page rather than the postback result, so it
            // checks the stored value.
            Assert.Equal("5599988877", (await cliente.Abrir(ficha.Url.PathAndQuery)).Valor("txtTelefono"));

            // The page returned by the update still carries the patient's id, which is what Borrar
            // acts on.
            var borrado = await cliente.Clic(actualizado, "btnBorrar");
            Assert.Contains("eliminado", borrado.Texto("lblMensaje"));
            // Once the patient is deleted, opening the same id shows an empty form.
            Assert.Equal("", (await cliente.Abrir(ficha.Url.PathAndQuery)).Valor("txtNombre"));
        }

        [Fact]
        public async Task CamposVaciosYBorrarUnIdQueNoExiste()
        {
            var cliente = new ClienteWeb();
            var vacio = await cliente.Clic(await cliente.Abrir("/ForPaciente.aspx"), "btnAgregar");
            Assert.Contains("complete todos los campos antes de agregar", vacio.Texto("lblMensaje"));

            var sinActualizar = await cliente.Clic(vacio, "btnActualizar");
            Assert.Contains("complete todos los campos antes de actualizar", sinActualizar.Texto("lblMensaje"));

            // An id of 999999 is assumed not to exist, so Borrar must report that nothing was
            // found.
            var inexistente = await cliente.Clic(vacio.Con("txtIdPaciente", "999999"), "btnBorrar");
            Assert.Contains("No se encontró ningún historial con ese ID", inexistente.Texto("lblMensaje"));
        }

        [Fact]
        public async Task UnSegundoPacienteConLaMismaCurpSeRechaza()
        {
            var cliente = new ClienteWeb();
            var curp = CurpNueva();
            await cliente.Clic(Llenar(await cliente.Abrir("/ForPaciente.aspx"), curp), "btnAgregar");
            // The second add reuses the CURP on a fresh page, and the message must carry the error
            // prefix and the word UNIQUE.
            var repetido = await cliente.Clic(Llenar(await cliente.Abrir("/ForPaciente.aspx"), curp), "btnAgregar");
            Assert.StartsWith("❌ Error:", repetido.Texto("lblMensaje"));
            Assert.Contains("UNIQUE", repetido.Texto("lblMensaje"));
        }

        [Fact]
        public async Task RegresarVaALaListaDePacientes()
        {
            var cliente = new ClienteWeb();
            var lista = await cliente.Clic(await cliente.Abrir("/ForPaciente.aspx"), "btnRegresar");
            Assert.EndsWith("/PacienteDoc.aspx", lista.Url.AbsolutePath);
        }
    }
}
