/*
 * End-to-end tests that drive the doctor pages of the site through ClienteWeb, the way a browser
 * would. Each test opens a page, sets fields with Pagina.Con, presses a button by its server ID,
 * and then checks the message label, the final URL after redirects, the page HTML or the rows of a
 * grid. AgregarYVer, Actualizar and Borrar chain one record's life: add it through its form, find
 * its row in the list, follow that row's "Ver" link to the detail form, then update or delete it
 * and reopen the detail URL to confirm. Values built with Unico let each test pick out its own
 * rows from whatever the shared database already holds. Each test creates its own ClienteWeb, so
 * each has its own cookie session. The assembly attribute runs the tests one at a time.
 */
using System.Text.RegularExpressions;

namespace TeltaLin.Tests
{
    /// <summary>
    /// Every test needs the site at the SITIO address (or the local default) and a database that
    /// already has the ids these tests type in, such as patient 1 and doctors 1 to 3.
    /// </summary>
    public class DoctorTests
    {
        /// <summary>
        /// Appends the first 10 hex digits of a new GUID in "N" format (32 digits, no dashes), e.g.
        /// "Revisión 3f2a9c01bd". The tests then find their own record with Contains in grid cells
        /// and form fields.
        /// </summary>
        private static string Unico(string prefijo) => prefijo + " " + Guid.NewGuid().ToString("N").Substring(0, 10);

        // Va a la última página de una lista paginada siguiendo, como un usuario, el número de página más alto que muestre el paginador.
        private static async Task<Pagina> UltimaPagina(ClienteWeb cliente, Pagina lista, string grid)
        {
            // Each pass reads the pager of the current page and posts back to a higher page
            // number, until no link points past the current one.
            while (true)
            {
                // Pager links are the anchors whose href contains "Page$". Each href is
                // URL-decoded, then matched for the __doPostBack target and page number. Sorting
                // by the parsed int keeps "10" after "9".
                var paginas = lista.Control(grid).QuerySelectorAll("a[href*='Page$']")
                    .Select(a => Regex.Match(System.Net.WebUtility.UrlDecode(a.GetAttribute("href")), @"__doPostBack\('([^']*)','Page\$(\d+)'\)"))
                    .Where(m => m.Success).OrderBy(m => int.Parse(m.Groups[2].Value)).ToList();
                // The current page is shown as a span, not a link, inside the pager's nested
                // table. With no such span (the grid has no pager) the page counts as 1.
                var actual = int.Parse(lista.Control(grid).QuerySelector("tr td table span")?.TextContent ?? "1");
                // Takes the highest linked number above the current page. Example: on page 1 with
                // links for 2 to 5, it jumps straight to 5. On page 5 with no link above 5,
                // siguiente is null.
                var siguiente = paginas.LastOrDefault(m => int.Parse(m.Groups[2].Value) > actual);
                // Nothing higher means this is the last page, or a grid with no pager at all.
                if (siguiente == null)
                    return lista;
                // Sends the same postback the link would: the link's target, with "Page$n" as the
                // argument.
                lista = await cliente.Evento(lista, siguiente.Groups[1].Value, "Page$" + siguiente.Groups[2].Value);
            }
        }

        // Agrega con el formulario, abre la lista, sigue "Ver" en la fila que tiene el valor y devuelve la ficha, que lo muestra en su campo.
        private static async Task<Pagina> AgregarYVer(ClienteWeb cliente, string formulario, Func<Pagina, Pagina> llenar,
            string agregado, string url, string grid, string campo, string valor, bool paginada = false)
        {
            // Opens a blank form, lets llenar set its fields with Con, then presses btnAgregar.
            // The returned page must show the success text in lblMensaje.
            var mensaje = await cliente.Clic(llenar(await cliente.Abrir(formulario)), "btnAgregar");
            Assert.Contains(agregado, mensaje.Texto("lblMensaje"));

            // The list comes from a fresh GET, so it reflects the record just added.
            var lista = await cliente.Abrir(url);
            // For paged lists the search looks only at the last page, where the test expects the
            // new row to land.
            if (paginada)
                lista = await UltimaPagina(cliente, lista, grid);
            // The index counts the tr elements that have td cells; header rows use th and are
            // skipped. It is then reused as the position of the "Ver" link, so each data row above
            // the match must hold one such link.
            var fila = lista.Filas(grid).FindIndex(celdas => celdas.Any(c => c.Contains(valor)));
            // FindIndex returns -1 when no cell contains the value.
            Assert.True(fila >= 0, $"No está {valor} en {url}");
            var ficha = await cliente.Enlace(lista, "Ver", fila);
            // Contains rather than Equal, because a detail form may show more than was typed. The
            // cita form, for example, appends " - Servicio: ..." to the motivo.
            Assert.Contains(valor, ficha.Valor(campo));
            return ficha;
        }

        /// <summary>
        /// Presses btnBorrar on the detail page and checks the message. It then reopens the same
        /// path and query, which still carry the record's id, and expects the field to come back
        /// empty because nothing is loaded for that id.
        /// </summary>
        private static async Task Borrar(ClienteWeb cliente, Pagina ficha, string eliminado, string campo)
        {
            var borrado = await cliente.Clic(ficha, "btnBorrar");
            Assert.Contains(eliminado, borrado.Texto("lblMensaje"));
            Assert.Equal("", (await cliente.Abrir(ficha.Url.PathAndQuery)).Valor(campo));
        }

        /// <summary>
        /// Con changes only the one field; every other field is posted with the value the detail
        /// page was loaded with. Reopening the detail URL then shows whether the new value was
        /// stored.
        /// </summary>
        private static async Task Actualizar(ClienteWeb cliente, Pagina ficha, string actualizado, string campo, string valor)
        {
            // Con stores the change on the ficha object itself, so any later click on that same
            // page also carries it.
            var cambio = await cliente.Clic(ficha.Con(campo, valor), "btnActualizar");
            Assert.Contains(actualizado, cambio.Texto("lblMensaje"));
            Assert.Equal(valor, (await cliente.Abrir(ficha.Url.PathAndQuery)).Valor(campo));
        }

        /// <summary>
        /// Logs in through ValidarDoctor and checks the menu reached after the redirect.
        /// </summary>
        [Fact]
        public async Task UnMedicoEntraConSuCorreoYVeSuMenu()
        {
            var cliente = new ClienteWeb();
            var acceso = await cliente.Abrir("/ValidarDoctor.aspx");
            // The e-mail goes into the field whose server ID is txtCurp.
            var menu = await cliente.Clic(acceso.Con("txtCurp", "laura.torres@teltalin.mx"), "btnEntrar");
            // The URL checked is the final one after HttpClient follows the redirect, because Leer
            // reads RequestMessage.RequestUri.
            Assert.EndsWith("/DoctorVis.aspx", menu.Url.AbsolutePath);
            Assert.Equal("laura.torres@teltalin.mx", menu.Texto("lblUsuario"));
            // The selector matches the href attribute exactly, so each menu entry must be a
            // relative link with this exact name and case.
            foreach (var pagina in new[] { "PacienteDoc", "CitasDoc", "ExpedienteDoc", "DiagnosticoDoc", "AntecedentesDoc", "DetalleDoc",
                "PrescripcionesDoc", "ProcedimientoDoc", "SesionDoc", "TratamientoDoc1", "ResultadoDoc1", "HistorialDoc" })
                Assert.NotNull(menu.Documento.QuerySelector($"a[href='{pagina}.aspx']"));
        }

        /// <summary>
        /// The same account typed in other letter cases must still reach the menu, so the lookup
        /// has to ignore case.
        /// </summary>
        [Fact]
        public async Task ElCorreoSeReconoceEnOtrasMayusculas()
        {
            var cliente = new ClienteWeb();
            var menu = await cliente.Clic((await cliente.Abrir("/ValidarDoctor.aspx")).Con("txtCurp", "Ana.Lopez@TeltaLin.MX"), "btnEntrar");
            Assert.EndsWith("/DoctorVis.aspx", menu.Url.AbsolutePath);
        }

        /// <summary>
        /// A word in the numeric txtIdPsicologo field must show an error and save nothing.
        /// </summary>
        [Fact]
        public async Task LetrasEnUnCampoNumericoMuestranElErrorYNoSeGuardan()
        {
            var cliente = new ClienteWeb();
            var observaciones = Unico("Insomnio");
            var rechazada = await cliente.Clic((await cliente.Abrir("/ForSesion.aspx")).Con("txtIdPaciente", "1").Con("txtIdPsicologo", "cuatro")
                .Con("txtFecha", "2026-05-12").Con("txtObservaciones", observaciones), "btnAgregar");
            // The expected text is the database conversion error, shown verbatim after the "❌
            // Error: " prefix.
            Assert.StartsWith("❌ Error: Conversion failed when converting the nvarchar value 'cuatro' to data type int.", rechazada.Texto("lblMensaje"));
            var lista = await cliente.Abrir("/SesionDoc.aspx");
            // The unique observation must be absent from the whole list HTML, which shows that no
            // row was inserted.
            Assert.DoesNotContain(observaciones, lista.Html);
        }

        /// <summary>
        /// Checks the two login failures, each reported through a script alert in the returned
        /// HTML.
        /// </summary>
        [Fact]
        public async Task CorreoVacioYDoctorDesconocidoMuestranSuAlerta()
        {
            var cliente = new ClienteWeb();
            // Nothing is set with Con, so the e-mail field is posted with whatever value the page
            // rendered.
            var vacio = await cliente.Clic(await cliente.Abrir("/ValidarDoctor.aspx"), "btnEntrar");
            Assert.Contains("alert('Por favor ingrese un Correo.')", vacio.Html);

            // Submits from the page the first failure returned, reusing its hidden fields. The
            // address is made unique so that no doctor matches it.
            var desconocido = await cliente.Clic(vacio.Con("txtCurp", Unico("nadie") + "@teltalin.mx"), "btnEntrar");
            Assert.EndsWith("/ValidarDoctor.aspx", desconocido.Url.AbsolutePath);
            Assert.Contains("alert('Doctor no encontrado.')", desconocido.Html);
        }

        /// <summary>
        /// Full life of a cita: add, view, check its fields, change its service, then delete it.
        /// </summary>
        [Fact]
        public async Task CitaAgregarVerYBorrar()
        {
            var cliente = new ClienteWeb();
            var motivo = Unico("Revisión");
            var ficha = await AgregarYVer(cliente, "/ForCitas.aspx", p => p.Con("txtFecha", "2026-03-04").Con("txtHora", "10:00")
                .Con("txtMotivo", motivo).Con("txtIdPaciente", "1").Con("txtIdMedico", "2").Con("txtIdConsultorio", "1")
                .Con("ddlServicios", "Fertilización in vitro"), "Cita agregada con éxito", "/CitasDoc.aspx", "gvCitas", "txtMotivo", motivo);
            Assert.Contains("ForCitas.aspx?IdCita=", ficha.Url.PathAndQuery);
            // The detail form shows the motivo with the chosen service appended.
            Assert.Equal(motivo + " - Servicio: Fertilización in vitro", ficha.Valor("txtMotivo"));
            Assert.Equal("2026-03-04", ficha.Valor("txtFecha"));
            // The list row must start with the motivo and show the hour as "10:00:00", with
            // seconds.
            Assert.Contains((await cliente.Abrir("/CitasDoc.aspx")).Filas("gvCitas"), f => f.Any(c => c.StartsWith(motivo)) && f.Contains("10:00:00"));
            // Actualizar cambia el servicio del motivo, sin agregar otro.
            var actualizada = await cliente.Clic(ficha.Con("ddlServicios", "Ovodonación"), "btnActualizar");
            Assert.Contains("Cita actualizada correctamente", actualizada.Texto("lblMensaje"));
            // The reopened motivo must carry only the new service, which shows the old suffix was
            // replaced rather than a second one added.
            Assert.Equal(motivo + " - Servicio: Ovodonación", (await cliente.Abrir(ficha.Url.PathAndQuery)).Valor("txtMotivo"));
            // ficha still carries the ddlServicios change from Con, so the delete posts that too.
            await Borrar(cliente, ficha, "Cita eliminada con éxito", "txtMotivo");
        }

        /// <summary>
        /// The expediente list is paged, so AgregarYVer looks on its last page.
        /// </summary>
        [Fact]
        public async Task ExpedienteAgregarVerYActualizar()
        {
            var cliente = new ClienteWeb();
            var historial = Unico("Historial");
            var ficha = await AgregarYVer(cliente, "/ForExpediente.aspx", p => p.Con("txtHistorialClinico", historial)
                .Con("txtIdPaciente", "1").Con("txtIdMedico", "1"), "Expediente agregado con éxito",
                "/ExpedienteDoc.aspx", "gvExpedientes", "txtHistorialClinico", historial, paginada: true);
            Assert.Contains("ForExpediente.aspx?Id_Expediente=", ficha.Url.PathAndQuery);
            await Actualizar(cliente, ficha, "Expediente actualizado", "txtHistorialClinico", historial + " revisado");
        }

        /// <summary>
        /// Proves the expediente grid pages by ten, and that "Ver" on page 2 opens a record from
        /// page 2.
        /// </summary>
        [Fact]
        public async Task LaListaDeExpedientesPasaALaSegundaPagina()
        {
            var cliente = new ClienteWeb();
            var marca = Unico("Paginado");
            var formulario = await cliente.Abrir("/ForExpediente.aspx");
            // Eleven adds are one more than the ten rows on the first page, so a second page must
            // exist. Each Clic returns a new page that becomes the next form, so its hidden fields
            // come along and the Con values are set again.
            for (int i = 0; i < 11; i++)
                formulario = await cliente.Clic(formulario.Con("txtHistorialClinico", marca + " " + i)
                    .Con("txtIdPaciente", "1").Con("txtIdMedico", "1"), "btnAgregar");

            var primera = await cliente.Abrir("/ExpedienteDoc.aspx");
            // Data rows are the ones whose first cell is the "Ver" link. There must be exactly 10
            // of them.
            Assert.Equal(10, primera.Filas("gvExpedientes").Count(f => f[0] == "Ver"));
            // Follows the pager link whose text is "2".
            var segunda = await cliente.Enlace(primera, "2");
            // The second cell is taken as the expediente id.
            var ids = segunda.Filas("gvExpedientes").Where(f => f[0] == "Ver").Select(f => f[1]).ToList();
            Assert.NotEmpty(ids);
            // No id may appear on both pages.
            Assert.Empty(ids.Intersect(primera.Filas("gvExpedientes").Select(f => f[1])));

            // "Ver" en la segunda página abre el expediente de esa fila, no el de la primera página.
            var ficha = await cliente.Enlace(segunda, "Ver", 0);
            // The opened detail form must show the id of the first row on page 2.
            Assert.Equal(ids[0], ficha.Valor("txtIdExpediente"));
        }

        [Fact]
        public async Task DiagnosticoAgregarVerYActualizar()
        {
            var cliente = new ClienteWeb();
            var descripcion = Unico("Diagnóstico");
            // Adds a diagnóstico linked to expediente 1, then checks its date and an update of its
            // description.
            var ficha = await AgregarYVer(cliente, "/ForDiagnostico.aspx", p => p.Con("txtDescripcion", descripcion)
                .Con("txtFecha", "2026-02-03").Con("txtIdExpediente", "1"), "Diagnóstico agregado con éxito",
                "/DiagnosticoDoc.aspx", "gvDiagnostico", "txtDescripcion", descripcion);
            Assert.Contains("ForDiagnostico.aspx?Id_Diagnostico=", ficha.Url.PathAndQuery);
            Assert.Equal("2026-02-03", ficha.Valor("txtFecha"));
            await Actualizar(cliente, ficha, "Diagnóstico actualizado correctamente", "txtDescripcion", descripcion + " revisado");
        }

        [Fact]
        public async Task AntecedenteAgregarVerYBorrar()
        {
            var cliente = new ClienteWeb();
            var descripcion = Unico("Antecedente");
            // Adds an antecedente, checks its date on the detail form, then deletes it.
            var ficha = await AgregarYVer(cliente, "/ForAntecedente.aspx", p => p.Con("txtIdExpediente", "1").Con("txtTipo", "Quirúrgico")
                .Con("txtDescripcion", descripcion).Con("txtGravedad", "Leve").Con("txtFechaRegistro", "2025-11-20"),
                "Antecedente agregado con éxito", "/AntecedentesDoc.aspx", "gvAntecedentes", "txtDescripcion", descripcion);
            Assert.Contains("ForAntecedente.aspx?Id_Antecedente=", ficha.Url.PathAndQuery);
            Assert.Equal("2025-11-20", ficha.Valor("txtFechaRegistro"));
            await Borrar(cliente, ficha, "Antecedente eliminado", "txtDescripcion");
        }

        [Fact]
        public async Task DetalleAgregarVerYActualizar()
        {
            var cliente = new ClienteWeb();
            var instrucciones = Unico("En ayunas");
            // Adds a detalle and then changes its duration from 14 to 21 days.
            var ficha = await AgregarYVer(cliente, "/ForDetalle.aspx", p => p.Con("txtIdTratamiento", "1").Con("txtFrecuencia", "Cada 8 horas")
                .Con("txtDuracionDias", "14").Con("txtInstrucciones", instrucciones), "Detalle de tratamiento agregado con éxito",
                "/DetalleDoc.aspx", "gvDetalles", "txtInstrucciones", instrucciones);
            Assert.Contains("ForDetalle.aspx?Id_Detalle_Tratamiento=", ficha.Url.PathAndQuery);
            Assert.Equal("14", ficha.Valor("txtDuracionDias"));
            await Actualizar(cliente, ficha, "Detalle de tratamiento actualizado", "txtDuracionDias", "21");
        }

        [Fact]
        public async Task PrescripcionAgregarVerYBorrar()
        {
            var cliente = new ClienteWeb();
            var observaciones = Unico("Con alimentos");
            // Adds a prescripción with its full set of dates, checks the end date, then deletes
            // it.
            var ficha = await AgregarYVer(cliente, "/ForPrescripciones.aspx", p => p.Con("txtIdExpediente", "1").Con("txtIdMedico", "1")
                .Con("txtIdTratamiento", "1").Con("txtFechaPrescripcion", "2026-01-05").Con("txtFechaInicio", "2026-01-06")
                .Con("txtFechaFin", "2026-02-06").Con("txtObservaciones", observaciones).Con("txtEstado", "Activa"),
                "Prescripción agregada exitosamente", "/PrescripcionesDoc.aspx", "gvPrescripciones", "txtObservaciones", observaciones);
            Assert.Contains("ForPrescripciones.aspx?Id_Prescripcion=", ficha.Url.PathAndQuery);
            Assert.Equal("2026-02-06", ficha.Valor("txtFechaFin"));
            await Borrar(cliente, ficha, "Prescripción eliminada", "txtObservaciones");
        }

        [Fact]
        public async Task ProcedimientoAgregarVerYActualizar()
        {
            var cliente = new ClienteWeb();
            var nombre = Unico("Histeroscopia");
            // Adds a procedimiento and then updates its description.
            var ficha = await AgregarYVer(cliente, "/ForProcedimiento.aspx", p => p.Con("txtIdTratamiento", "1").Con("txtNombre", nombre)
                .Con("txtDescripcion", "Diagnóstica").Con("txtFecha", "2026-04-10"), "Procedimiento agregado con éxito",
                "/ProcedimientoDoc.aspx", "gvProcedimientos", "txtNombre", nombre);
            Assert.Contains("ForProcedimiento.aspx?Id_Procedimiento=", ficha.Url.PathAndQuery);
            Assert.Equal("2026-04-10", ficha.Valor("txtFecha"));
            await Actualizar(cliente, ficha, "Procedimiento actualizado", "txtDescripcion", "Quirúrgica");
        }

        [Fact]
        public async Task SesionAgregarVerYBorrar()
        {
            var cliente = new ClienteWeb();
            var observaciones = Unico("Ansiedad");
            // Adds a sesión with psychologist id 4, checks that id on the detail form, then
            // deletes it.
            var ficha = await AgregarYVer(cliente, "/ForSesion.aspx", p => p.Con("txtIdPaciente", "1").Con("txtIdPsicologo", "4")
                .Con("txtFecha", "2026-05-12").Con("txtObservaciones", observaciones), "Sesión agregada con éxito",
                "/SesionDoc.aspx", "gvSesiones", "txtObservaciones", observaciones);
            Assert.Contains("ForSesion.aspx?Id_Sesion=", ficha.Url.PathAndQuery);
            Assert.Equal("4", ficha.Valor("txtIdPsicologo"));
            await Borrar(cliente, ficha, "Sesión eliminada", "txtObservaciones");
        }

        [Fact]
        public async Task TratamientoAgregarVerYActualizar()
        {
            var cliente = new ClienteWeb();
            var nombre = Unico("Estimulación ovárica");
            // Sin Id: la base lo asigna.
            var ficha = await AgregarYVer(cliente, "/ForTratamiento.aspx", p => p.Con("txtNombre", nombre)
                .Con("txtDescripcion", "Fase 1").Con("txtFechaInicio", "2026-06-01").Con("txtFechaFin", "2026-06-20")
                .Con("txtIdPaciente", "1").Con("txtIdMedico", "3"), "Tratamiento agregado con éxito",
                "/TratamientoDoc1.aspx", "gvTratamientos", "txtNombre", nombre);
            Assert.Contains("ForTratamiento.aspx?IdTratamiento=", ficha.Url.PathAndQuery);
            Assert.Equal("2026-06-20", ficha.Valor("txtFechaFin"));
            await Actualizar(cliente, ficha, "Tratamiento actualizado", "txtDescripcion", "Fase 2");
        }

        [Fact]
        public async Task ResultadoAgregarVerYBorrar()
        {
            var cliente = new ClienteWeb();
            var resultado = Unico("Normal");
            // Adds a lab result, checks its date, then deletes it.
            var ficha = await AgregarYVer(cliente, "/ForResultadoLaboratorio.aspx", p => p.Con("txtTipoEstudio", "Perfil hormonal")
                .Con("txtResultado", resultado).Con("txtFecha", "2026-07-15").Con("txtIdPaciente", "1").Con("txtIdLaboratorista", "1"),
                "Resultado agregado con éxito", "/ResultadoDoc1.aspx", "gvResultados", "txtResultado", resultado);
            Assert.Contains("ForResultadoLaboratorio.aspx?IdResultado=", ficha.Url.PathAndQuery);
            Assert.Equal("2026-07-15", ficha.Valor("txtFecha"));
            await Borrar(cliente, ficha, "Resultado eliminado", "txtResultado");
        }

        [Fact]
        public async Task HistorialAgregarVerYActualizar()
        {
            var cliente = new ClienteWeb();
            var sintomas = Unico("Dolor pélvico");
            // Adds a historial and then updates its diagnosis text.
            var ficha = await AgregarYVer(cliente, "/ForHistorial.aspx", p => p.Con("txtIdPaciente", "1").Con("txtFechaConsulta", "2026-08-20")
                .Con("txtSintomas", sintomas).Con("txtDiagnostico", "Endometriosis").Con("txtTratamientoSugerido", "Laparoscopia")
                .Con("txtObservaciones", "Control en un mes").Con("txtIdMedico", "1").Con("txtPsicologo", "Miguel Hernández"),
                "Historial agregado con éxito", "/HistorialDoc.aspx", "gvHistoriales", "txtSintomas", sintomas);
            Assert.Contains("ForHistorial.aspx?IdHistorial=", ficha.Url.PathAndQuery);
            Assert.Equal("2026-08-20", ficha.Valor("txtFechaConsulta"));
            await Actualizar(cliente, ficha, "Historial actualizado", "txtDiagnostico", "Endometriosis leve");
        }

        [Fact]
        public async Task CamposVaciosYBorrarUnIdQueNoExiste()
        {
            // Each tuple holds a form page, its id field, and the expected messages for an empty
            // add, an update with no record loaded, and a delete of an id the test expects to be
            // absent. The wording differs per page, so each message is listed as that page shows
            // it.
            var casos = new[]
            {
                ("ForCitas", "txtIdCita", "complete todos los campos antes de continuar", "Complete todos los campos y seleccione una cita válida", "No se encontró una cita con ese ID"),
                ("ForExpediente", "txtIdExpediente", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ningún expediente con ese ID"),
                ("ForDiagnostico", "txtIdDiagnostico", "complete todos los campos antes de agregar", "Complete todos los campos antes de actualizar", "No se encontró ese diagnóstico"),
                ("ForAntecedente", "txtIdAntecedente", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ningún antecedente con ese ID"),
                ("ForDetalle", "txtIdDetalleTratamiento", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ningún detalle con ese ID"),
                ("ForPrescripciones", "txtIdPrescripcion", "Complete todos los campos.", "Debe cargar una prescripción antes de actualizar", "No se encontró esa prescripción"),
                ("ForProcedimiento", "txtIdProcedimiento", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ningún procedimiento con ese ID"),
                ("ForSesion", "txtIdSesion", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ninguna sesión con ese ID"),
                ("ForTratamiento", "txtIdTratamiento", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ningún tratamiento con ese ID"),
                ("ForResultadoLaboratorio", "txtIdResultado", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ningún resultado con ese ID"),
                ("ForHistorial", "txtIdHistorial", "complete todos los campos antes de agregar", "complete todos los campos antes de actualizar", "No se encontró ningún historial con ese ID"),
            };
            var cliente = new ClienteWeb();
            // One client and one blank form per page serve all three clicks.
            foreach (var (pagina, id, vacio, sinActualizar, inexistente) in casos)
            {
                var formulario = await cliente.Abrir($"/{pagina}.aspx");
                // The first two clicks send the form as rendered, with no id set.
                Assert.Contains(vacio, (await cliente.Clic(formulario, "btnAgregar")).Texto("lblMensaje"));
                Assert.Contains(sinActualizar, (await cliente.Clic(formulario, "btnActualizar")).Texto("lblMensaje"));
                // Con comes last because it changes formulario itself; applied earlier, the update
                // click would also carry the id.
                Assert.Contains(inexistente, (await cliente.Clic(formulario.Con(id, "999999"), "btnBorrar")).Texto("lblMensaje"));
            }
        }

        /// <summary>
        /// An update with every field filled but no id set must report that no record was found.
        /// </summary>
        [Fact]
        public async Task ActualizarSinIdAvisaQueNoEncontroElRegistro()
        {
            var cliente = new ClienteWeb();
            var historial = (await cliente.Abrir("/ForHistorial.aspx")).Con("txtIdPaciente", "1").Con("txtFechaConsulta", "2026-08-20")
                .Con("txtSintomas", "Dolor").Con("txtDiagnostico", "Endometriosis").Con("txtTratamientoSugerido", "Laparoscopia")
                .Con("txtObservaciones", "Control").Con("txtIdMedico", "1").Con("txtPsicologo", "Miguel Hernández");
            Assert.Contains("No se encontró ningún historial con ese ID", (await cliente.Clic(historial, "btnActualizar")).Texto("lblMensaje"));

            var resultado = (await cliente.Abrir("/ForResultadoLaboratorio.aspx")).Con("txtTipoEstudio", "Perfil hormonal")
                .Con("txtResultado", "Normal").Con("txtFecha", "2026-07-15").Con("txtIdPaciente", "1").Con("txtIdLaboratorista", "1");
            Assert.Contains("No se encontró ningún resultado con ese ID", (await cliente.Clic(resultado, "btnActualizar")).Texto("lblMensaje"));
        }

        /// <summary>
        /// Pairs each page with the page btnRegresar must lead to: form pages go back to their
        /// list, lists go to the DoctorVis menu, and the login page goes to Default.
        /// </summary>
        [Fact]
        public async Task RegresarVuelveALaListaAlMenuOAlInicio()
        {
            var casos = new[]
            {
                ("ForCitas", "CitasDoc"), ("ForExpediente", "ExpedienteDoc"), ("ForDiagnostico", "DiagnosticoDoc"),
                ("ForAntecedente", "AntecedentesDoc"), ("ForDetalle", "DetalleDoc"), ("ForPrescripciones", "PrescripcionesDoc"),
                ("ForProcedimiento", "ProcedimientoDoc"), ("ForSesion", "SesionDoc"), ("ForTratamiento", "TratamientoDoc1"),
                ("ForResultadoLaboratorio", "ResultadoDoc1"), ("ForHistorial", "HistorialDoc"),
                ("CitasDoc", "DoctorVis"), ("ExpedienteDoc", "DoctorVis"), ("DiagnosticoDoc", "DoctorVis"), ("AntecedentesDoc", "DoctorVis"),
                ("DetalleDoc", "DoctorVis"), ("PrescripcionesDoc", "DoctorVis"), ("ProcedimientoDoc", "DoctorVis"), ("SesionDoc", "DoctorVis"),
                ("TratamientoDoc1", "DoctorVis"), ("ResultadoDoc1", "DoctorVis"), ("HistorialDoc", "DoctorVis"), ("ValidarDoctor", "Default"),
            };
            // One client runs all the cases, and each case starts from a fresh GET of its page.
            var cliente = new ClienteWeb();
            foreach (var (pagina, destino) in casos)
                Assert.EndsWith($"/{destino}.aspx", (await cliente.Clic(await cliente.Abrir($"/{pagina}.aspx"), "btnRegresar")).Url.AbsolutePath);
        }
    }
}
