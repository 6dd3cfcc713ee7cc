/*
 * Exercises the record pages through the same web client, mostly in one pass per page. Recorrer
 * adds a record holding a value unique to the run, selects it from the grid, changes one field,
 * updates and deletes it, and checks the Swal.fire text at each step through Alerta. EnLaFila
 * finds a row by a cell value and follows that row's link by index, and Filas allows for a grid
 * that is not drawn at all. Other tests reuse the pattern to check that text is stored unchanged,
 * that emptied fields stay empty, and that each page rejects bad numbers, dates and phone numbers
 * with its own message.
 */
using System.Text.RegularExpressions;

namespace TeltaLin.Tests
{
    // Páginas de registros sobre las clases del Modelo: un formulario, Agregar, una lista con Seleccionar y Eliminar,
    // y Actualizar tras seleccionar. Los mensajes salen en Swal.fire.
    public class ModeloTests
    {
        /// <summary>
        /// Ten hex characters from a new GUID, enough to keep each run's values apart from rows
        /// already in the database.
        /// </summary>
        private static string Unico() => Guid.NewGuid().ToString("N").Substring(0, 10);

        // Solo letras, para los campos que las exigen.
        private static string Letras() => new string(Unico().Select(c => char.IsDigit(c) ? (char)('g' + c - '0') : c).ToArray());

        /// <summary>
        /// A random nine-digit number, used where the unique value must go in a numeric field.
        /// </summary>
        private static string Numero() => Random.Shared.Next(100000000, 999999999).ToString();

        // El texto del Swal.fire que la página registró.
        private static string Alerta(Pagina pagina) => Regex.Match(pagina.Html, @"Swal\.fire\(\{[^}]*text: '([^']*)'").Groups[1].Value;

        // Las filas del grid; un GridView sin filas no se dibuja.
        private static List<string[]> Filas(Pagina pagina, string grid) =>
            pagina.Documento.QuerySelector($"table[id$='_{grid}']") == null ? new List<string[]>() : pagina.Filas(grid);

        // Sigue el enlace (Seleccionar o Eliminar) de la fila que tiene ese valor.
        private static Task<Pagina> EnLaFila(ClienteWeb cliente, Pagina pagina, string grid, string valor, string enlace)
        {
            // FindIndex gives -1 when no row holds the value; the assertion stops there with a
            // readable message instead of following a link by a bad index.
            var fila = pagina.Filas(grid).FindIndex(celdas => celdas.Contains(valor));
            Assert.True(fila >= 0, $"{valor} no está en {grid}");
            return cliente.Enlace(pagina, enlace, fila);
        }

        // Agrega el registro, lo selecciona en la lista por su valor único, cambia un campo y actualiza,
        // y lo elimina; cada paso muestra su mensaje (agregado, actualizado, eliminado).
        private static async Task Recorrer(string url, string grid, string boton, (string id, string valor)[] campos,
            string unico, (string id, string valor, string celda) cambio, params string[] mensajes)
        {
            var cliente = new ClienteWeb();
            var pagina = await cliente.Abrir(url);
            // On a freshly opened page, looking up btnActualizar must throw, so the update button
            // only appears once a record is selected.
            Assert.Throws<Xunit.Sdk.XunitException>(() => pagina.Control("btnActualizar"));
            foreach (var (id, valor) in campos)
                pagina.Con(id, valor);
            var agregado = await cliente.Clic(pagina, boton);
            // mensajes holds exactly three texts in order: add, update and delete.
            Assert.Equal(mensajes[0], Alerta(agregado));

            var seleccionado = await EnLaFila(cliente, agregado, grid, unico, "Seleccionar");
            // At least one form field must hold the unique value, which shows the selected row's
            // data was loaded into the form.
            Assert.Contains(campos, c => seleccionado.Valor(c.id) == unico);
            var actualizado = await cliente.Clic(seleccionado.Con(cambio.id, cambio.valor), "btnActualizar");
            Assert.Equal(mensajes[1], Alerta(actualizado));
            // The updated row is found by the unique value and must also show the changed field's
            // cell text.
            Assert.Contains(actualizado.Filas(grid), f => f.Contains(unico) && f.Contains(cambio.celda));

            var eliminado = await EnLaFila(cliente, actualizado, grid, unico, "Eliminar");
            Assert.Equal(mensajes[2], Alerta(eliminado));
            // The page is reopened so the check reads the stored rows rather than the postback.
            // Filas is used because the grid may now be empty and not drawn.
            Assert.DoesNotContain(Filas(await cliente.Abrir(url), grid), f => f.Contains(unico));
        }

        private static (string, string)[] DatosPaciente(string nombre) => new[] { ("txtNombre", nombre), ("txtApellido_P", "Ramos"),
            ("txtApellido_M", "Diaz"), ("txtFecha_Nacimiento", "1990-05-17"), ("txtSexo", "F"), ("txtTelefono", "5511122233"), ("txtCorreo", "lucia@correo.mx") };

        /// <summary>
        /// The phone is a parameter so the ten-digit test can reuse the same doctor data with bad
        /// numbers.
        /// </summary>
        private static (string, string)[] DatosMedico(string nombre, string telefono) => new[] { ("txtNombre", nombre), ("txtApellido_P", "Ruiz"),
            ("txtApellido_M", "Soto"), ("txtEspecialidad", "Ginecologia"), ("txtTelefono", telefono), ("txtCorreo", "medico@teltalin.mx"), ("txtId_Resultados", "1") };

        [Fact]
        public Task PacienteNuevo()
        {
            // Name fields take letters only, so the suffix comes from Letras rather than Unico.
            var nombre = "Lucia " + Letras();
            return Recorrer("/Paciente_Nuevo.aspx", "grid_Paciente_Nuevo", "btn_Agregar", DatosPaciente(nombre), nombre,
                ("txtTelefono", "5599988877", "5599988877"),
                "Ingreso exitoso del paciente", "Actualizacion de los datos del paciente exitosa", "Se elimino al paciente correctamente");
        }

        [Fact]
        public Task Medico()
        {
            var nombre = "Ana " + Letras();
            return Recorrer("/Medico.aspx", "grid_Medico", "btn_Agregar", DatosMedico(nombre, "5512345678"), nombre,
                ("txtEspecialidad", "Urologia", "Urologia"),
                "Ingreso exitoso del medico", "Actualizacion de los datos del medico exitosa", "Se elimino al medico correctamente");
        }

        [Fact]
        public Task Citas()
        {
            var motivo = "Consulta " + Unico();
            // The appointment is updated by giving it a new random patient id, and the grid cell
            // must show that number.
            var paciente = Numero();
            return Recorrer("/Citas.aspx", "grid_Cita", "btn_Agregar", new[] { ("txtFecha", "2030-01-15"), ("txtHora", "10:00"),
                ("txtMotivo", motivo), ("txtId_Medico", "1"), ("txtId_Paciente", "1"), ("txtid_consultorio", "1") }, motivo,
                ("txtId_Paciente", paciente, paciente),
                "Ingreso exitoso del paciente", "Actualizacion del consultorio exitosa", "Se elimino el expediente correctamente");
        }

        [Fact]
        public Task Consultorios()
        {
            var nombre = "Consultorio " + Unico();
            return Recorrer("/Consultorios.aspx", "grid_Consultorios", "btn_Agregar", new[] { ("txtNombre", nombre),
                ("txtUbicacion", "Planta alta"), ("txtDescripcion", "Ultrasonido"), ("txtActivo", "1") }, nombre,
                ("txtUbicacion", "Segundo piso", "Segundo piso"),
                "Ingreso exitoso del consultorio", "Actualizacion del consultorio exitosa", "Se elimino el consultorio correctamente");
        }

        [Fact]
        public Task Diagnostico()
        {
            var descripcion = "Endometriosis " + Unico();
            var expediente = Numero();
            return Recorrer("/Diagnostico.aspx", "grid_Diagnostico", "btn_Agregar", new[] { ("txtDescripcion", descripcion),
                ("txtFecha", "2024-03-01"), ("txtId_Expediente", "1") }, descripcion, ("txtId_Expediente", expediente, expediente),
                "Ingreso exitoso del paciente", "Actualizacion del consultorio exitosa", "Se elimino el expediente correctamente");
        }

        [Fact]
        public Task Expediente()
        {
            var historial = "Historial " + Unico();
            var medico = Numero();
            return Recorrer("/Expediente.aspx", "grid_Expediente", "btn_Agregar", new[] { ("txtHistorial_Clinico", historial),
                ("txtId_Paciente", "1"), ("txtId_Medico", "1") }, historial, ("txtId_Medico", medico, medico),
                "Ingreso exitoso del expediente", "Actualizacion del consultorio exitosa", "Se elimino el expediente correctamente");
        }

        [Fact]
        public Task Antecedentes()
        {
            var tipo = "Alergia " + Unico();
            return Recorrer("/Antecedentes.aspx", "grid_Antecedentes", "btnAgregar", new[] { ("txtId_Expediente", "1"), ("txtTipo", tipo),
                ("txtDescripcion", "Penicilina"), ("txtGravedad", "Leve"), ("txtFecha_Registro", "2024-02-01") }, tipo,
                ("txtGravedad", "Alta", "Alta"),
                "Antecedente ingresado correctamente", "Antecedente actualizado correctamente", "Antecedente eliminado correctamente");
        }

        [Fact]
        public Task DetallesTratamiento()
        {
            var instrucciones = "Tomar con agua " + Unico();
            return Recorrer("/Detalles_Tratamiento.aspx", "grid_Detalles_Tratamiento", "btnAgregar", new[] { ("txtId_Tratamiento", "1"),
                ("txtFrecuencia", "Cada 8 horas"), ("txtDuracion_Dias", "7"), ("txtInstrucciones_Especificas", instrucciones) }, instrucciones,
                ("txtFrecuencia", "Cada 12 horas", "Cada 12 horas"),
                "Detalle de tratamiento ingresado correctamente", "Detalle actualizado correctamente", "Detalle eliminado correctamente");
        }

        [Fact]
        public Task Prescripciones()
        {
            var observaciones = "Estradiol " + Unico();
            return Recorrer("/Prescripciones.aspx", "grid_Prescripciones", "btnAgregar", new[] { ("txtId_Expediente", "1"), ("txtId_Medico", "1"),
                ("txtId_Tratamiento", "1"), ("txtFecha_Prescripcion", "2024-06-01"), ("txtFecha_Inicio", "2024-06-02"), ("txtFecha_Fin", "2024-06-30"),
                ("txtObservaciones", observaciones), ("txtEstado", "Activa") }, observaciones, ("txtEstado", "Terminada", "Terminada"),
                "Prescripción ingresada correctamente", "Prescripción actualizada correctamente", "Prescripción eliminada correctamente");
        }

        [Fact]
        public Task ResultadosLaboratorio()
        {
            var tipo = "Hormonal " + Letras();
            return Recorrer("/Resultados_Laboratorio.aspx", "grid_Resultados_Laboratorio", "btn_Agregar", new[] { ("txtTipo_Estudio", tipo),
                ("txtId_Paciente", "1"), ("txtID_Laboratorista", "1"), ("txtResultados", "Normal"), ("txtfecha", "2024-04-10") }, tipo,
                ("txtResultados", "Alterado", "Alterado"),
                "Ingreso exitoso de los resultados de laboratorio", "Actualizacion de los datos del paciente exitosa", "Se elimino al paciente correctamente");
        }

        [Fact]
        public Task Recepcion()
        {
            var usuario = "recepcion" + Unico();
            return Recorrer("/Recepcion.aspx", "grid_Recepcion", "btnAgregar", new[] { ("txtNombre_Usuario", usuario), ("txtContrasena_Hash", "secreta"),
                ("txtFecha_Registro", "2024-01-10"), ("txtUltimo_Acceso", "09:30"), ("txtActivo", "1"), ("txtId_Paciente", "1"),
                ("txtId_Cita", "1"), ("txtId_Paciente_Existe", "1"), ("txtId_Expediente", "1") }, usuario, ("txtContrasena_Hash", "otra", "otra"),
                "Recepción ingresada correctamente", "Recepción actualizada correctamente", "Recepción eliminada correctamente");
        }

        [Fact]
        public Task Roles()
        {
            var nombre = "Rol " + Unico();
            return Recorrer("/Roles.aspx", "grid_Roles", "btnAgregar", new[] { ("txtNombre", nombre), ("txtDescripcion", "Recepción") }, nombre,
                ("txtDescripcion", "Caja", "Caja"), "Rol agregado correctamente", "Rol actualizado correctamente", "Rol eliminado correctamente");
        }

        [Fact]
        public Task Permisos()
        {
            var nombre = "Permiso " + Unico();
            return Recorrer("/Permisos.aspx", "grid_Permisos", "btnAgregar", new[] { ("txtNombre", nombre), ("txtDescripcion", "Ver citas"),
                ("txtCodigo", "101") }, nombre, ("txtCodigo", "202", "202"),
                "Permiso ingresado correctamente", "Permiso actualizado correctamente", "Permiso eliminado correctamente");
        }

        [Fact]
        public Task UsuarioRoles()
        {
            var recepcion = Numero();
            return Recorrer("/Usuario_Roles.aspx", "grid_UsuarioRoles", "btnAgregar", new[] { ("txtId_Recepcion", recepcion), ("txtId_Rol", "1"),
                ("txtFecha_Asignacion", "2024-05-01") }, recepcion, ("txtFecha_Asignacion", "2024-06-15", "15/06/2024 12:00:00 a. m."),
                "Asignación agregada correctamente", "Asignación actualizada correctamente", "Asignación eliminada correctamente");
        }

        // Agrega un registro con acentos y ñ, lo selecciona y lo actualiza sin cambios: la lista y el formulario
        // muestran cada texto tal como se escribió, antes y después de actualizar.
        private static async Task ActualizarSinCambios(string url, string grid, string boton, (string id, string valor)[] campos, string actualizado)
        {
            var cliente = new ClienteWeb();
            var pagina = await cliente.Abrir(url);
            foreach (var (id, valor) in campos)
                pagina.Con(id, valor);
            var agregado = await cliente.Clic(pagina, boton);
            // Right after adding, one row must contain every typed value verbatim, accents, ñ and
            // & included.
            Assert.Contains(agregado.Filas(grid), f => campos.All(c => f.Contains(c.valor)));

            // The row is located by the first field's value, which each caller makes unique.
            var seleccionado = await EnLaFila(cliente, agregado, grid, campos[0].valor, "Seleccionar");
            Assert.All(campos, c => Assert.Equal(c.valor, seleccionado.Valor(c.id)));
            // The selected form is posted back untouched, so the update must keep every value
            // exactly as it was read.
            var guardado = await cliente.Clic(seleccionado, "btnActualizar");
            Assert.Equal(actualizado, Alerta(guardado));
            Assert.Contains(guardado.Filas(grid), f => campos.All(c => f.Contains(c.valor)));
        }

        [Fact]
        public Task MedicoConAcentosSeActualizaSinCambios() =>
            ActualizarSinCambios("/Medico.aspx", "grid_Medico", "btn_Agregar", new[] { ("txtNombre", "Íñigo " + Letras()), ("txtApellido_P", "Muñoz"),
                ("txtApellido_M", "Méndez"), ("txtEspecialidad", "Biología de la reproducción"), ("txtTelefono", "5512345678"),
                ("txtCorreo", "inigo@teltalin.mx"), ("txtId_Resultados", "1") }, "Actualizacion de los datos del medico exitosa");

        [Fact]
        public Task RolConAcentosSeActualizaSinCambios() =>
            ActualizarSinCambios("/Roles.aspx", "grid_Roles", "btnAgregar", new[] { ("txtNombre", "Recepción de Méndez " + Unico()),
                ("txtDescripcion", "Señalización & cobros") }, "Rol actualizado correctamente");

        [Fact]
        public async Task UnMedicoDeLosDatosInicialesSeActualizaSinCambios()
        {
            var cliente = new ClienteWeb();
            // Depends on a doctor with this email already being in the database before the test
            // runs; EnLaFila fails if it is not there.
            var seleccionado = await EnLaFila(cliente, await cliente.Abrir("/Medico.aspx"), "grid_Medico", "ana.lopez@teltalin.mx", "Seleccionar");
            Assert.Equal("López", seleccionado.Valor("txtApellido_P"));
            var guardado = await cliente.Clic(seleccionado, "btnActualizar");
            Assert.Equal("Actualizacion de los datos del medico exitosa", Alerta(guardado));
            Assert.Contains(guardado.Filas("grid_Medico"), f => f.Contains("ana.lopez@teltalin.mx") && f.Contains("López"));
        }

        [Fact]
        public async Task LaMismaAsignacionDeRolNoSeAgregaDosVeces()
        {
            var cliente = new ClienteWeb();
            var recepcion = Numero();
            // Uses role 2 with a new random reception id so the first add cannot clash with an
            // existing assignment.
            var pagina = (await cliente.Abrir("/Usuario_Roles.aspx")).Con("txtId_Recepcion", recepcion).Con("txtId_Rol", "2").Con("txtFecha_Asignacion", "2024-05-01");
            var agregada = await cliente.Clic(pagina, "btnAgregar");
            Assert.Equal("Asignación agregada correctamente", Alerta(agregada));
            // Posting the same page again repeats the same values, and the page must refuse it.
            Assert.Equal("No se pudo agregar la asignación", Alerta(await cliente.Clic(agregada, "btnAgregar")));
            // Single requires exactly one row with that reception id, so the refused second add
            // stored nothing.
            Assert.Single((await cliente.Abrir("/Usuario_Roles.aspx")).Filas("grid_UsuarioRoles"), f => f.Contains(recepcion));
        }

        // Crea un rol o un permiso con ese nombre por su página.
        private static async Task Crear(ClienteWeb cliente, string url, string nombre)
        {
            // The click's result is not checked here; callers check afterwards that the name shows
            // up where they need it.
            var pagina = (await cliente.Abrir(url)).Con("txtNombre", nombre).Con("txtDescripcion", "Prueba");
            if (url == "/Permisos.aspx")
                pagina.Con("txtCodigo", "1");
            await cliente.Clic(pagina, "btnAgregar");
        }

        private static string Opcion(Pagina pagina, string lista, string texto) =>
            pagina.Control(lista).QuerySelectorAll("option").Single(o => o.TextContent == texto).GetAttribute("value");

        [Fact]
        public async Task RolPermisos()
        {
            var cliente = new ClienteWeb();
            string rol = "Rol " + Unico(), permiso = "Permiso " + Unico(), otro = "Permiso " + Unico();
            await Crear(cliente, "/Roles.aspx", rol);
            await Crear(cliente, "/Permisos.aspx", permiso);
            await Crear(cliente, "/Permisos.aspx", otro);

            var pagina = await cliente.Abrir("/Rol_Permisos.aspx");
            // The dropdowns are set to option values, not texts, looked up by the names just
            // created.
            var agregado = await cliente.Clic(pagina.Con("ddlRol", Opcion(pagina, "ddlRol", rol)).Con("ddlPermiso", Opcion(pagina, "ddlPermiso", permiso)), "btnAgregar");
            Assert.Equal("Permiso asignado correctamente", Alerta(agregado));

            var seleccionado = await EnLaFila(cliente, agregado, "grid_RolPermisos", permiso, "Seleccionar");
            // Option values come from the page opened before the add and are compared with the
            // selected page's dropdowns, which must preselect the chosen role and permission.
            Assert.Equal(Opcion(pagina, "ddlRol", rol), seleccionado.Valor("ddlRol"));
            Assert.Equal(Opcion(pagina, "ddlPermiso", permiso), seleccionado.Valor("ddlPermiso"));
            var actualizado = await cliente.Clic(seleccionado.Con("ddlPermiso", Opcion(pagina, "ddlPermiso", otro)), "btnActualizar");
            Assert.Equal("Permiso actualizado correctamente", Alerta(actualizado));
            Assert.Contains(actualizado.Filas("grid_RolPermisos"), f => f.Contains(rol) && f.Contains(otro));
            // After switching to the other permission, no row may still show the first one, so the
            // update changed the row rather than adding a new one.
            Assert.DoesNotContain(Filas(actualizado, "grid_RolPermisos"), f => f.Contains(permiso));

            var eliminado = await EnLaFila(cliente, actualizado, "grid_RolPermisos", otro, "Eliminar");
            Assert.Equal("Permiso eliminado correctamente", Alerta(eliminado));
            // The role had only this one assignment, so after deleting it no row may mention the
            // role.
            Assert.DoesNotContain(Filas(eliminado, "grid_RolPermisos"), f => f.Contains(rol));
        }

        // Un campo guardado vacío se selecciona vacío, no con el relleno que la lista dibuja en su celda.
        private static async Task VaciarYSeleccionar(string url, string grid, string boton, (string id, string valor)[] campos, string unico, string campo)
        {
            var cliente = new ClienteWeb();
            var pagina = await cliente.Abrir(url);
            foreach (var (id, valor) in campos)
                pagina.Con(id, valor);
            var seleccionado = await EnLaFila(cliente, await cliente.Clic(pagina, boton), grid, unico, "Seleccionar");
            // The field is cleared on the selected form and updated, and then the row is selected
            // again from the page the update returned.
            var vaciado = await cliente.Clic(seleccionado.Con(campo, ""), "btnActualizar");
            Assert.Equal("", (await EnLaFila(cliente, vaciado, grid, unico, "Seleccionar")).Valor(campo));
        }

        [Fact]
        public async Task UnCampoVacioSeSeleccionaVacio()
        {
            var paciente = Numero();
            // The random patient id is the unique value, so Motivo can be emptied without losing
            // the way to find the row.
            await VaciarYSeleccionar("/Citas.aspx", "grid_Cita", "btn_Agregar", new[] { ("txtFecha", "2030-01-15"), ("txtHora", "10:00"),
                ("txtMotivo", "Consulta"), ("txtId_Medico", "1"), ("txtId_Paciente", paciente), ("txtid_consultorio", "1") }, paciente, "txtMotivo");
            var medico = Numero();
            await VaciarYSeleccionar("/Expediente.aspx", "grid_Expediente", "btn_Agregar", new[] { ("txtHistorial_Clinico", "Historial"),
                ("txtId_Paciente", "1"), ("txtId_Medico", medico) }, medico, "txtHistorial_Clinico");
        }

        [Fact]
        public async Task UnMedicoSinIdDeResultadosSeSeleccionaYSeActualiza()
        {
            var cliente = new ClienteWeb();
            var correo = Unico() + "@teltalin.mx";
            // The doctor is added through ForMedico.aspx, whose form has no Id_Resultados field,
            // so the record starts without one; field ids are used as the page spells them.
            await cliente.Clic((await cliente.Abrir("/ForMedico.aspx")).Con("txtNombre", "Sofía").Con("txtApellidoPaterno", "Mendoza")
                .Con("txtApellidoMaterno", "Vega").Con("txtEspecilidad", "Ginecología").Con("txtTelefono", "5512345678").Con("txtCorreo", correo), "btnAgregar");
            var seleccionado = await EnLaFila(cliente, await cliente.Abrir("/Medico.aspx"), "grid_Medico", correo, "Seleccionar");
            Assert.Equal("", seleccionado.Valor("txtId_Resultados"));
            // Updating with the empty Id_Resultados must fail, and the expected text ends with a
            // space that must match exactly.
            Assert.Equal("Fallo la actualizacion de los datos del medico ", Alerta(await cliente.Clic(seleccionado, "btnActualizar")));
            var guardado = await cliente.Clic(seleccionado.Con("txtId_Resultados", "2"), "btnActualizar");
            Assert.Equal("Actualizacion de los datos del medico exitosa", Alerta(guardado));
            // The tenth cell of the doctor's row must now show the id set in the second update.
            Assert.Contains(guardado.Filas("grid_Medico"), f => f.Contains(correo) && f[9] == "2");
        }

        [Fact]
        public async Task UnRolSeGuardaComoSeEscribio()
        {
            var cliente = new ClienteWeb();
            var nombre = "Caja & Recepción " + Unico();
            await Crear(cliente, "/Roles.aspx", nombre);
            var opciones = (await cliente.Abrir("/Rol_Permisos.aspx")).Control("ddlRol").QuerySelectorAll("option");
            // TextContent is the decoded text, so the option must match the name as typed, &
            // included, not its HTML-encoded form.
            Assert.Contains(opciones, o => o.TextContent == nombre);
        }

        // Letras en un campo numérico (o una fecha que la página no admite): al agregar y al actualizar la página
        // muestra su mensaje de fallo y no guarda nada.
        private static async Task Rechazar(string url, string grid, string boton, (string id, string valor)[] campos, string unico,
            (string id, string valor) malo, string alAgregar, string alActualizar)
        {
            var cliente = new ClienteWeb();
            var pagina = await cliente.Abrir(url);
            foreach (var (id, valor) in campos)
                pagina.Con(id, valor);
            // The bad value is set last so it overrides the matching field in campos before the
            // first add.
            Assert.Equal(alAgregar, Alerta(await cliente.Clic(pagina.Con(malo.id, malo.valor), boton)));
            // A freshly opened page must show no row with the unique value, so the rejected add
            // stored nothing.
            Assert.DoesNotContain(Filas(await cliente.Abrir(url), grid), f => f.Contains(unico));

            var correcta = await cliente.Abrir(url);
            foreach (var (id, valor) in campos)
                correcta.Con(id, valor);
            // A valid record is then added on a fresh page and selected, so the update can be
            // tried with the bad value.
            var seleccionado = await EnLaFila(cliente, await cliente.Clic(correcta, boton), grid, unico, "Seleccionar");
            Assert.Equal(alActualizar, Alerta(await cliente.Clic(seleccionado.Con(malo.id, malo.valor), "btnActualizar")));
            // Only a row with both the unique value and the bad value is ruled out, since the
            // valid record itself stays in the grid.
            Assert.DoesNotContain(Filas(await cliente.Abrir(url), grid), f => f.Contains(unico) && f.Contains(malo.valor));
        }

        [Fact]
        public async Task DatosQueNoSonNumerosNiFechasSeRechazanConElMensajeDeLaPagina()
        {
            var recepcion = Numero();
            await Rechazar("/Usuario_Roles.aspx", "grid_UsuarioRoles", "btnAgregar", new[] { ("txtId_Recepcion", recepcion), ("txtId_Rol", "1"),
                ("txtFecha_Asignacion", "2024-05-01") }, recepcion, ("txtId_Rol", "uno"), "No se pudo agregar la asignación", "No se pudo actualizar la asignación");
            var tipo = "Alergia " + Unico();
            await Rechazar("/Antecedentes.aspx", "grid_Antecedentes", "btnAgregar", new[] { ("txtId_Expediente", "1"), ("txtTipo", tipo),
                ("txtDescripcion", "Penicilina"), ("txtGravedad", "Leve"), ("txtFecha_Registro", "2024-02-01") }, tipo,
                ("txtFecha_Registro", "ayer"), "No se pudo ingresar el antecedente", "No se pudo actualizar el antecedente");
            var consultorio = "Consultorio " + Unico();
            await Rechazar("/Consultorios.aspx", "grid_Consultorios", "btn_Agregar", new[] { ("txtNombre", consultorio), ("txtUbicacion", "Planta alta"),
                ("txtDescripcion", "Ultrasonido"), ("txtActivo", "1") }, consultorio, ("txtActivo", "sí"),
                "No se pudo ingresar el consultorio", "Fallo la actualizacion del consultorio");
            var instrucciones = "Tomar con agua " + Unico();
            await Rechazar("/Detalles_Tratamiento.aspx", "grid_Detalles_Tratamiento", "btnAgregar", new[] { ("txtId_Tratamiento", "1"),
                ("txtFrecuencia", "Cada 8 horas"), ("txtDuracion_Dias", "7"), ("txtInstrucciones_Especificas", instrucciones) }, instrucciones,
                ("txtId_Tratamiento", "uno"), "No se pudo ingresar el detalle de tratamiento", "No se pudo actualizar el detalle");
            var estudio = "Hormonal " + Letras();
            await Rechazar("/Resultados_Laboratorio.aspx", "grid_Resultados_Laboratorio", "btn_Agregar", new[] { ("txtTipo_Estudio", estudio),
                ("txtId_Paciente", "1"), ("txtID_Laboratorista", "1"), ("txtResultados", "Normal"), ("txtfecha", "2024-04-10") }, estudio,
                ("txtId_Paciente", "uno"), "El ID del paciente debe contener solo números.", "Fallo la actualizacion de los datos");
            var descripcion = "Endometriosis " + Unico();
            await Rechazar("/Diagnostico.aspx", "grid_Diagnostico", "btn_Agregar", new[] { ("txtDescripcion", descripcion), ("txtFecha", "2024-03-01"),
                ("txtId_Expediente", "1") }, descripcion, ("txtId_Expediente", "uno"), "No se pudo ingresar el paciente", "Fallo la actualizacion del consultorio");
            var futuro = "Quiste " + Unico();
            await Rechazar("/Diagnostico.aspx", "grid_Diagnostico", "btn_Agregar", new[] { ("txtDescripcion", futuro), ("txtFecha", "2024-03-01"),
                ("txtId_Expediente", "1") }, futuro, ("txtFecha", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd")),
                "La fecha de nacimiento no puede ser mayor a la fecha actual.", "Fallo la actualizacion del consultorio");
        }

        [Theory]
        [InlineData("/Paciente_Nuevo.aspx", "Nombre, Apellido Paterno, Apellido Materno, Fecha de Nacimiento, Sexo, Teléfono, Correo")]
        [InlineData("/Medico.aspx", "Nombre, Apellido Paterno, Apellido Materno, Especialidad, Teléfono, Correo, Id_Resultados")]
        [InlineData("/Citas.aspx", "Fecha, Hora, Motivo, Id_Medico, Id_Paciente, id_consultorio")]
        [InlineData("/Consultorios.aspx", "Nombre, Ubicacion, Descripcion, Activo")]
        [InlineData("/Diagnostico.aspx", "Descripcion, Fecha, Id_Expediente")]
        [InlineData("/Expediente.aspx", "Historial_Clinico, Id_Paciente, Id_Medico")]
        public async Task SinLlenarSeListanLosCamposQueFaltan(string url, string faltan)
        {
            var cliente = new ClienteWeb();
            var pagina = await cliente.Clic(await cliente.Abrir(url), "btn_Agregar");
            Assert.Equal("Debes llenar los siguientes campos: " + faltan, Alerta(pagina));
        }

        [Fact]
        public async Task ElTelefonoDebeTenerDiezDigitos()
        {
            var cliente = new ClienteWeb();
            const string mensaje = "El número de teléfono debe contener exactamente 10 dígitos numéricos.";
            // Nine digits, eleven digits, and ten characters with a dash: all must get the same
            // message.
            foreach (var telefono in new[] { "551234567", "55123456789", "55-1234567" })
            {
                var paciente = await cliente.Abrir("/Paciente_Nuevo.aspx");
                var nombre = "Lucia " + Letras();
                foreach (var (id, valor) in DatosPaciente(nombre))
                    paciente.Con(id, valor);
                var rechazado = await cliente.Clic(paciente.Con("txtTelefono", telefono), "btn_Agregar");
                Assert.Equal(mensaje, Alerta(rechazado));
                // A new name is used each time so that the check for no stored patient looks only
                // at this attempt.
                Assert.DoesNotContain(Filas(await cliente.Abrir("/Paciente_Nuevo.aspx"), "grid_Paciente_Nuevo"), f => f.Contains(nombre));

                var medico = await cliente.Abrir("/Medico.aspx");
                foreach (var (id, valor) in DatosMedico("Ana " + Letras(), telefono))
                    medico.Con(id, valor);
                // For the doctor only the message is checked, not the grid.
                Assert.Equal(mensaje, Alerta(await cliente.Clic(medico, "btn_Agregar")));
            }
        }

        [Fact]
        public async Task LaFechaDeNacimientoYLaDelDiagnosticoNoPuedenSerFuturas()
        {
            var cliente = new ClienteWeb();
            var manana = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            var paciente = await cliente.Abrir("/Paciente_Nuevo.aspx");
            var nombre = "Lucia " + Letras();
            foreach (var (id, valor) in DatosPaciente(nombre))
                paciente.Con(id, valor);
            var futura = await cliente.Clic(paciente.Con("txtFecha_Nacimiento", manana), "btn_Agregar");
            Assert.Equal("La fecha de nacimiento no puede ser mayor a la fecha actual.", Alerta(futura));
            Assert.DoesNotContain(Filas(await cliente.Abrir("/Paciente_Nuevo.aspx"), "grid_Paciente_Nuevo"), f => f.Contains(nombre));
            // The page returned by the rejected add still holds the other fields, so only the date
            // is changed, this time to one with month 13.
            var invalida = await cliente.Clic(futura.Con("txtFecha_Nacimiento", "1990-13-45"), "btn_Agregar");
            Assert.Equal("La fecha de nacimiento ingresada no es válida.", Alerta(invalida));

            var descripcion = "Quiste " + Unico();
            var diagnostico = (await cliente.Abrir("/Diagnostico.aspx")).Con("txtDescripcion", descripcion).Con("txtId_Expediente", "1");
            var futuro = await cliente.Clic(diagnostico.Con("txtFecha", manana), "btn_Agregar");
            Assert.Equal("La fecha de nacimiento no puede ser mayor a la fecha actual.", Alerta(futuro));
            Assert.DoesNotContain(Filas(await cliente.Abrir("/Diagnostico.aspx"), "grid_Diagnostico"), f => f.Contains(descripcion));
            // The diagnosis gets the same two checks as the birth date: a future date and text
            // that is not a date.
            var invalido = await cliente.Clic(futuro.Con("txtFecha", "ayer"), "btn_Agregar");
            Assert.Equal("La fecha de nacimiento ingresada no es válida.", Alerta(invalido));
        }

        [Fact]
        public async Task ResultadosDeLaboratorioExigenSoloLetrasYSoloNumeros()
        {
            var cliente = new ClienteWeb();
            var casos = new[]
            {
                ("txtTipo_Estudio", "Perfil 3", "El tipo de estudio debe contener solo letras."),
                ("txtResultados", "FSH 12", "Los resultados deben contener solo letras."),
                ("txtId_Paciente", "uno", "El ID del paciente debe contener solo números."),
                ("txtID_Laboratorista", "1a", "El ID del laboratorista debe contener solo números.")
            };
            // Each case starts from a valid form and overrides one field, so each message can be
            // traced to that field alone.
            foreach (var (campo, valor, mensaje) in casos)
            {
                var tipo = "Hormonal " + Letras();
                var pagina = (await cliente.Abrir("/Resultados_Laboratorio.aspx")).Con("txtTipo_Estudio", tipo).Con("txtId_Paciente", "1")
                    .Con("txtID_Laboratorista", "1").Con("txtResultados", "Normal").Con("txtfecha", "2024-04-10");
                var rechazado = await cliente.Clic(pagina.Con(campo, valor), "btn_Agregar");
                Assert.Equal(mensaje, Alerta(rechazado));
                // The grid must not show the original study name; in the first case that name is
                // overwritten, so the check passes anyway.
                Assert.DoesNotContain(Filas(await cliente.Abrir("/Resultados_Laboratorio.aspx"), "grid_Resultados_Laboratorio"), f => f.Contains(tipo));
            }
        }
    }
}
