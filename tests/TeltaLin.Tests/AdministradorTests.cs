/*
 * Drives the administrator pages end to end through ClienteWeb: each test opens a page, fills
 * fields with Con, clicks a button and asserts on the resulting URL, label text, field values or
 * HTML. Records get a random mark from Marca, so a test can find its own row by substring in lists
 * that may also hold rows from other tests or earlier runs. VerDesdeLaLista goes from a list to a
 * record's page through its "Ver" link. RegresarHastaElMenu checks that two btnRegresar clicks
 * lead back through the list to the menu. Several adds send 1 or 2 as ids of related records and
 * expect success, so the database the tests run against must accept those ids.
 */
namespace TeltaLin.Tests
{
    public class AdministradorTests
    {
        /// <summary>
        /// A GUID in "N" format is 32 hex digits without dashes, and its first ten practically
        /// never repeat, so a Contains match in a list finds only the row this test created.
        /// </summary>
        private static string Marca() => Guid.NewGuid().ToString("N").Substring(0, 10);

        // Abre la lista, sigue el "Ver" de la fila que contiene la marca y devuelve la ficha.
        private static async Task<Pagina> VerDesdeLaLista(ClienteWeb cliente, string lista, string grid, string marca)
        {
            var pagina = await cliente.Abrir(lista);
            // FindIndex gives -1 when no row has a cell containing the mark, and the assert turns
            // that into a message naming the mark and the list; otherwise the row's position is
            // what Enlace gets for choosing the "Ver" link.
            var fila = pagina.Filas(grid).FindIndex(celdas => celdas.Any(c => c.Contains(marca)));
            Assert.True(fila >= 0, $"No está {marca} en {lista}");
            return await cliente.Enlace(pagina, "Ver", fila);
        }

        // Regresar de la ficha lleva a su lista y de la lista al menú del administrador.
        private static async Task RegresarHastaElMenu(ClienteWeb cliente, Pagina ficha, string lista)
        {
            // The first click must land on the list whose page name is given, and the second on
            // the administrator menu.
            var pagina = await cliente.Clic(ficha, "btnRegresar");
            Assert.EndsWith("/" + lista, pagina.Url.AbsolutePath);
            Assert.EndsWith("/AdministradorVis.aspx", (await cliente.Clic(pagina, "btnRegresar")).Url.AbsolutePath);
        }

        [Fact]
        public async Task EntrarConLaContrasenaLlevaAlMenuConTodasLasListas()
        {
            var cliente = new ClienteWeb();
            // The administrator password is typed into the field named txtCurp; a successful entry
            // must redirect to the menu and show "Administrador" in lblUsuario.
            var menu = await cliente.Clic((await cliente.Abrir("/ValidarAdministrador.aspx")).Con("txtCurp", "admin123"), "btnEntrar");
            Assert.EndsWith("/AdministradorVis.aspx", menu.Url.AbsolutePath);
            Assert.Equal("Administrador", menu.Texto("lblUsuario"));
            // Each of the seven list pages must be linked from the menu with exactly this relative
            // href, and following the link must return HTML with an h2 heading.
            foreach (var lista in new[] { "CitasAdmin", "ConsultorioAdmin", "PagoAdmin", "ResultadosLaboratorioAdmin", "UsuarioAdmin", "MedicoAdmin", "LaboratoristaAdmin" })
            {
                var enlace = menu.Documento.QuerySelector($"a[href='{lista}.aspx']");
                Assert.NotNull(enlace);
                Assert.Contains("<h2>", (await cliente.Abrir("/" + enlace.GetAttribute("href"))).Html);
            }
        }

        [Fact]
        public async Task ContrasenaVaciaODesconocidaAvisanYRegresarVaAlInicio()
        {
            var cliente = new ClienteWeb();
            var entrada = await cliente.Abrir("/ValidarAdministrador.aspx");
            // Clicking Entrar with the field left empty must raise the alert and stay on the entry
            // page.
            var vacia = await cliente.Clic(entrada, "btnEntrar");
            Assert.Contains("alert('Por favor ingrese la contraseña hash.')", vacia.Html);
            Assert.EndsWith("/ValidarAdministrador.aspx", vacia.Url.AbsolutePath);

            // A random value cannot match any stored password, so the not-found alert is expected.
            var desconocida = await cliente.Clic(entrada.Con("txtCurp", "no-existe-" + Marca()), "btnEntrar");
            Assert.Contains("alert('Paciente no encontrado.')", desconocida.Html);

            var inicio = await cliente.Clic(await cliente.Abrir("/ValidarAdministrador.aspx"), "btnRegresar");
            Assert.EndsWith("/Default.aspx", inicio.Url.AbsolutePath);
        }

        [Fact]
        public async Task ConsultorioSeAgregaSeVeEnLaListaYSeActualiza()
        {
            var cliente = new ClienteWeb();
            var nombre = "Consultorio " + Marca();
            // txtActivo starts as "1" and the update sets "0", so reading it back shows that the
            // update reached that column too.
            var agregado = await cliente.Clic((await cliente.Abrir("/ForConsultorio.aspx"))
                .Con("txtNombre", nombre).Con("txtUbicacion", "Planta baja").Con("txtActivo", "1"), "btnAgregar");
            Assert.Contains("agregado con éxito", agregado.Texto("lblMensaje"));

            var ficha = await VerDesdeLaLista(cliente, "/ConsultorioAdmin.aspx", "gvConsultorio", nombre);
            Assert.Contains("ForConsultorio.aspx?IdConsultorio=", ficha.Url.PathAndQuery);
            Assert.Equal(nombre, ficha.Valor("txtNombre"));
            Assert.Equal("Planta baja", ficha.Valor("txtUbicacion"));

            var actualizado = await cliente.Clic(ficha.Con("txtUbicacion", "Primer piso").Con("txtActivo", "0"), "btnActualizar");
            Assert.Contains("actualizado", actualizado.Texto("lblMensaje"));
            // Reopening the record's own URL reads it anew, so these asserts see the stored values
            // rather than the form that was just posted.
            var otraVez = await cliente.Abrir(ficha.Url.PathAndQuery);
            Assert.Equal("Primer piso", otraVez.Valor("txtUbicacion"));
            Assert.Equal("0", otraVez.Valor("txtActivo"));
            await RegresarHastaElMenu(cliente, otraVez, "ConsultorioAdmin.aspx");
        }

        [Fact]
        public async Task PagoSeAgregaDesdeLaListaSeVeYSeActualizaConservandoSuFecha()
        {
            var cliente = new ClienteWeb();
            var metodo = "Tarjeta " + Marca();
            var lista = await cliente.Abrir("/PagoAdmin.aspx");
            // The "Agregar" link is resolved against the list's URL with new Uri(base, relative);
            // Single fails the test unless exactly one anchor has that text.
            var formulario = await cliente.Abrir(new Uri(lista.Url, lista.Documento.QuerySelectorAll("a").Single(a => a.TextContent == "Agregar").GetAttribute("href")).ToString());
            Assert.EndsWith("/ForPago.aspx", formulario.Url.AbsolutePath);
            // The form reached from Agregar must start with an empty id, so the click below adds a
            // new payment instead of changing one.
            Assert.Equal("", formulario.Valor("txtIdPago"));
            var agregado = await cliente.Clic(formulario.Con("txtMonto", "1500.50")
                .Con("txtFecha", "2026-10-05").Con("txtMetodoPago", metodo).Con("txtIdTratamiento", "1"), "btnAgregar");
            Assert.Contains("agregado con éxito", agregado.Texto("lblMensaje"));

            var ficha = await VerDesdeLaLista(cliente, "/PagoAdmin.aspx", "gvPago", metodo);
            Assert.Contains("ForPago.aspx?IdPago=", ficha.Url.PathAndQuery);
            Assert.Equal(metodo, ficha.Valor("txtMetodoPago"));
            Assert.Equal("2026-10-05", ficha.Valor("txtFecha"));
            // Parsing with the invariant culture reads the decimal point as a dot on any machine,
            // and decimal equality ignores trailing zeros, so "1500.5" or "1500.5000" also pass.
            Assert.Equal(1500.50m, decimal.Parse(ficha.Valor("txtMonto"), System.Globalization.CultureInfo.InvariantCulture));

            var actualizado = await cliente.Clic(ficha.Con("txtMetodoPago", metodo + " efectivo"), "btnActualizar");
            Assert.Contains("actualizado", actualizado.Texto("lblMensaje"));
            var otraVez = await cliente.Abrir(ficha.Url.PathAndQuery);
            Assert.Equal(metodo + " efectivo", otraVez.Valor("txtMetodoPago"));
            // Only the method was changed, and this check after reopening shows that the update
            // leaves the stored date as it was.
            Assert.Equal("2026-10-05", otraVez.Valor("txtFecha"));
            await RegresarHastaElMenu(cliente, actualizado, "PagoAdmin.aspx");
        }

        [Fact]
        public async Task UsuarioSeAgregaSeVeEnLaListaSeActualizaYSuContrasenaDaEntrada()
        {
            var cliente = new ClienteWeb();
            var marca = Marca();
            var agregado = await cliente.Clic((await cliente.Abrir("/ForUsuario.aspx")).Con("txtNombreUsuario", "usuario-" + marca)
                .Con("txtCorreo", marca + "@teltalin.mx").Con("txtContrasenaHash", "clave-" + marca), "btnAgregar");
            Assert.Contains("agregado con éxito", agregado.Texto("lblMensaje"));

            var ficha = await VerDesdeLaLista(cliente, "/UsuarioAdmin.aspx", "gvUsuario", "usuario-" + marca);
            Assert.Contains("ForUsuario.aspx?IdUsuario=", ficha.Url.PathAndQuery);
            Assert.Equal(marca + "@teltalin.mx", ficha.Valor("txtCorreo"));
            Assert.Equal("clave-" + marca, ficha.Valor("txtContrasenaHash"));

            var actualizado = await cliente.Clic(ficha.Con("txtContrasenaHash", "nueva-" + marca), "btnActualizar");
            Assert.Contains("actualizado", actualizado.Texto("lblMensaje"));
            // Logging in at the administrator entry with the new value must reach the menu, so the
            // updated user's password is what that entry accepts.
            var menu = await cliente.Clic((await cliente.Abrir("/ValidarAdministrador.aspx")).Con("txtCurp", "nueva-" + marca), "btnEntrar");
            Assert.EndsWith("/AdministradorVis.aspx", menu.Url.AbsolutePath);
            await RegresarHastaElMenu(cliente, actualizado, "UsuarioAdmin.aspx");
        }

        [Fact]
        public async Task MedicoSeAgregaSeVeEnLaListaYSeBorra()
        {
            var cliente = new ClienteWeb();
            var correo = Marca() + "@teltalin.mx";
            var agregado = await cliente.Clic((await cliente.Abrir("/ForMedico.aspx")).Con("txtNombre", "Sofía")
                .Con("txtApellidoPaterno", "Mendoza").Con("txtApellidoMaterno", "Vega").Con("txtEspecilidad", "Ginecología")
                .Con("txtTelefono", "5512345678").Con("txtCorreo", correo), "btnAgregar");
            Assert.Contains("agregado con éxito", agregado.Texto("lblMensaje"));

            var ficha = await VerDesdeLaLista(cliente, "/MedicoAdmin.aspx", "gvMedico", correo);
            Assert.Contains("ForMedico.aspx?IdMedico=", ficha.Url.PathAndQuery);
            Assert.Equal("Sofía", ficha.Valor("txtNombre"));
            Assert.Equal("Ginecología", ficha.Valor("txtEspecilidad"));

            var borrado = await cliente.Clic(ficha, "btnBorrar");
            Assert.Contains("eliminado", borrado.Texto("lblMensaje"));
            // After the delete, the same record URL must show an empty name, meaning the id no
            // longer loads a doctor.
            Assert.Equal("", (await cliente.Abrir(ficha.Url.PathAndQuery)).Valor("txtNombre"));
            await RegresarHastaElMenu(cliente, borrado, "MedicoAdmin.aspx");
        }

        [Fact]
        public async Task LaboratoristaSeAgregaSeVeEnLaListaYSeActualiza()
        {
            var cliente = new ClienteWeb();
            var correo = Marca() + "@laboratorio.mx";
            var agregado = await cliente.Clic((await cliente.Abrir("/ForLaboratorista.aspx")).Con("txtNombre", "Raúl Ortega")
                .Con("txtCorreo", correo).Con("txtTelefono", "5587654321"), "btnAgregar");
            Assert.Contains("agregado con éxito", agregado.Texto("lblMensaje"));

            var ficha = await VerDesdeLaLista(cliente, "/LaboratoristaAdmin.aspx", "gvLaboratorista", correo);
            Assert.Contains("ForLaboratorista.aspx?IdLaboratorista=", ficha.Url.PathAndQuery);
            Assert.Equal("Raúl Ortega", ficha.Valor("txtNombre"));

            var actualizado = await cliente.Clic(ficha.Con("txtTelefono", "5500001111"), "btnActualizar");
            Assert.Contains("actualizado", actualizado.Texto("lblMensaje"));
            Assert.Equal("5500001111", (await cliente.Abrir(ficha.Url.PathAndQuery)).Valor("txtTelefono"));
            await RegresarHastaElMenu(cliente, actualizado, "LaboratoristaAdmin.aspx");
        }

        [Fact]
        public async Task FormulariosAvisanDeCamposVaciosYDeUnIdQueNoExiste()
        {
            var cliente = new ClienteWeb();
            // Each form is paired with its id field, and the same empty-field and unknown-id
            // messages are checked on all five.
            var formularios = new[] { ("ForConsultorio", "txtIdConsultorio"), ("ForPago", "txtIdPago"), ("ForMedico", "txtIdMedico"),
                                      ("ForLaboratorista", "txtIdLaboratorista"), ("ForUsuario", "txtIdUsuario") };
            foreach (var (formulario, campoId) in formularios)
            {
                var vacio = await cliente.Clic(await cliente.Abrir($"/{formulario}.aspx"), "btnAgregar");
                Assert.Contains("complete todos los campos antes de agregar", vacio.Texto("lblMensaje"));
                // The page returned by the empty Agregar is reused for Actualizar and Borrar, so
                // each click starts from empty fields.
                Assert.Contains("complete todos los campos antes de actualizar", (await cliente.Clic(vacio, "btnActualizar")).Texto("lblMensaje"));
                Assert.Contains("seleccione o ingrese un ID de", (await cliente.Clic(vacio, "btnBorrar")).Texto("lblMensaje"));
                // 999999 is taken as an id that no table holds; deleting it must report that
                // nothing has that id.
                var inexistente = await cliente.Clic(vacio.Con(campoId, "999999"), "btnBorrar");
                Assert.Contains("con ese ID", inexistente.Texto("lblMensaje"));
            }
        }

        [Fact]
        public async Task ActualizarSinIdAvisaQueNoEncontroElRegistro()
        {
            var cliente = new ClienteWeb();
            var medico = (await cliente.Abrir("/ForMedico.aspx")).Con("txtNombre", "Sofía").Con("txtApellidoPaterno", "Mendoza")
                .Con("txtApellidoMaterno", "Vega").Con("txtEspecilidad", "Ginecología").Con("txtTelefono", "5512345678").Con("txtCorreo", Marca() + "@teltalin.mx");
            // Every field is filled but no id is given, so the update finds no record to change.
            Assert.Contains("No se encontró ningún resultado con ese ID", (await cliente.Clic(medico, "btnActualizar")).Texto("lblMensaje"));

            var laboratorista = (await cliente.Abrir("/ForLaboratorista.aspx")).Con("txtNombre", "Raúl Ortega")
                .Con("txtCorreo", Marca() + "@laboratorio.mx").Con("txtTelefono", "5587654321");
            Assert.Contains("No se encontró ningún resultado con ese ID", (await cliente.Clic(laboratorista, "btnActualizar")).Texto("lblMensaje"));
        }

        [Fact]
        public async Task VerDeCitasAdminAbreLaCita()
        {
            var cliente = new ClienteWeb();
            var motivo = "Revisión " + Marca();
            var agregada = await cliente.Clic((await cliente.Abrir("/ForCitas.aspx")).Con("txtFecha", "2026-03-09").Con("txtHora", "10:30")
                .Con("txtMotivo", motivo).Con("txtIdPaciente", "1").Con("txtIdMedico", "2").Con("txtIdConsultorio", "1"), "btnAgregar");
            Assert.Contains("Cita agregada con éxito", agregada.Texto("lblMensaje"));

            var ficha = await VerDesdeLaLista(cliente, "/CitasAdmin.aspx", "gvCitas", motivo);
            Assert.Contains("ForCitas.aspx?IdCita=", ficha.Url.PathAndQuery);
            // StartsWith rather than Equal, so extra text stored after the motive still passes.
            Assert.StartsWith(motivo, ficha.Valor("txtMotivo"));
            Assert.Equal("2026-03-09", ficha.Valor("txtFecha"));
            Assert.Equal("2", ficha.Valor("txtIdMedico"));
            // From CitasAdmin a single Regresar click reaches the menu directly, unlike the
            // two-step path that RegresarHastaElMenu checks.
            Assert.EndsWith("/AdministradorVis.aspx", (await cliente.Clic(await cliente.Abrir("/CitasAdmin.aspx"), "btnRegresar")).Url.AbsolutePath);
        }

        [Fact]
        public async Task VerDeResultadosLaboratorioAdminAbreElResultado()
        {
            var cliente = new ClienteWeb();
            var estudio = "Hormonal " + Marca();
            var agregado = await cliente.Clic((await cliente.Abrir("/ForResultadoLaboratorio.aspx")).Con("txtTipoEstudio", estudio)
                .Con("txtResultado", "Valores normales").Con("txtFecha", "2026-04-21").Con("txtIdPaciente", "1").Con("txtIdLaboratorista", "1"), "btnAgregar");
            Assert.Contains("agregado con éxito", agregado.Texto("lblMensaje"));

            var ficha = await VerDesdeLaLista(cliente, "/ResultadosLaboratorioAdmin.aspx", "gvResultado", estudio);
            Assert.Contains("ForResultadoLaboratorio.aspx?IdResultado=", ficha.Url.PathAndQuery);
            Assert.Equal(estudio, ficha.Valor("txtTipoEstudio"));
            Assert.Equal("Valores normales", ficha.Valor("txtResultado"));
            Assert.Equal("2026-04-21", ficha.Valor("txtFecha"));
            // The same one-click return to the menu as for the appointments list.
            Assert.EndsWith("/AdministradorVis.aspx", (await cliente.Clic(await cliente.Abrir("/ResultadosLaboratorioAdmin.aspx"), "btnRegresar")).Url.AbsolutePath);
        }
    }
}
