/*
 * End-to-end tests for the patient side of the site: they drive pages through ClienteWeb, fill
 * controls with Con, post with Clic, Evento or Enlace, and assert on labels, alert scripts, grid
 * rows and the URL reached. Most tests create a fresh account with CurpNueva and CrearCuenta, pick
 * a random doctor and day with DiaAlAzar and ElegirDia, then choose hours through the
 * PanelHorarios buttons. Booking is checked from both ends: a created appointment must later show
 * its hour as disabled in the calendar. Unique CURPs and names let tests find their own rows in
 * shared grids.
 */
namespace TeltaLin.Tests
{
    public class PacienteTests
    {
        /// <summary>
        /// "PAC" plus 32 hex digits is cut to 18 characters, so the result is "PAC" followed by 15
        /// uppercase hex digits, fresh on every call.
        /// </summary>
        private static string CurpNueva() => ("PAC" + Guid.NewGuid().ToString("N")).Substring(0, 18).ToUpperInvariant();

        // Crea la cuenta en Paciente_Nuevo_Usuario; la página lleva al calendario.
        private static async Task<Pagina> CrearCuenta(ClienteWeb cliente, string curp, string nombre, string nacimiento = "1990-05-17")
        {
            // The default birth date is ISO formatted;
            // LaFechaDeNacimientoDiaPrimeroSeGuardaComoSeEscribio passes a day-first date instead.
            var alta = (await cliente.Abrir("/Paciente_Nuevo_Usuario.aspx")).Con("txtNombre", nombre).Con("txtApellidoP", "Ramos")
                .Con("txtFechaNacimiento", nacimiento).Con("ddlSexo", "Femenino").Con("txtCURP", curp);
            // On a repeated CURP the returned page stays on Paciente_Nuevo_Usuario with an alert,
            // so callers must check the URL when it matters.
            return await cliente.Clic(alta, "btn_Agregar");
        }

        // El médico en la lista y el día en el calendario (avanzando de mes con ">" hasta que se vea); el argumento
        // del día son los días desde 2000-01-01.
        private static async Task<Pagina> ElegirDia(ClienteWeb cliente, Pagina calendario, string medico, DateTime fecha)
        {
            // The doctor list is posted back through its own event before any day is chosen, so
            // the calendar page that follows already reflects that doctor.
            var pagina = await cliente.Evento(calendario.Con("ddlMedicos", medico), calendario.Nombre("ddlMedicos"));
            // Example: 2000-01-31 gives "30", the number the calendar uses as the postback
            // argument for that day.
            var dias = (fecha - new DateTime(2000, 1, 1)).Days.ToString();
            // The search is for the quoted number followed by a closing parenthesis, so day "3"
            // does not match "30". The loop has no limit of its own; DiaAlAzar dates lie 3 to 59
            // days ahead, so only a few ">" clicks are ever needed.
            while (!pagina.Control("Calendar1").InnerHtml.Contains($"'{dias}')"))
                pagina = await cliente.Enlace(pagina, ">");
            // Raising the calendar's event with the day number stands for clicking that day in the
            // browser.
            return await cliente.Evento(pagina, pagina.Control("Calendar1").Id, dias);
        }

        /// <summary>
        /// The doctor is "1" to "4" and the date is 3 to 59 days after today, because Random.Next
        /// excludes its upper bound; the spread keeps runs from picking the same slot every time.
        /// </summary>
        private static (string medico, DateTime fecha) DiaAlAzar() =>
            (Random.Shared.Next(1, 5).ToString(), DateTime.Today.AddDays(Random.Shared.Next(3, 60)));

        /// <summary>
        /// First throws when no submit button carries that value, so asking for an hour not shown
        /// fails the test here.
        /// </summary>
        private static AngleSharp.Dom.IElement BotonHora(Pagina pagina, string hora) =>
            pagina.Control("PanelHorarios").QuerySelectorAll("input[type=submit]").First(b => b.GetAttribute("value") == hora);

        /// <summary>
        /// Only buttons with the "disponible" class count, and the values come back in page order
        /// as the hour text.
        /// </summary>
        private static string[] HorasLibres(Pagina pagina) =>
            pagina.Control("PanelHorarios").QuerySelectorAll("input[type=submit]")
                .Where(b => b.ClassList.Contains("disponible")).Select(b => b.GetAttribute("value")).ToArray();

        /// <summary>
        /// The button is clicked by its element id, found through its displayed hour.
        /// </summary>
        private static Task<Pagina> ClicHora(ClienteWeb cliente, Pagina pagina, string hora) =>
            cliente.Clic(pagina, BotonHora(pagina, hora).Id);

        // Del calendario ya con médico y día hasta CitasFormulario: elige una hora libre y luego la cambia por otra.
        private static async Task<(Pagina formulario, string hora)> Agendar(ClienteWeb cliente, Pagina dia)
        {
            // At least two free hours are needed, or the indexing throws.
            var libres = HorasLibres(dia);
            var hora = libres[1];
            // Clicking the first hour and then the second checks that a later choice replaces the
            // earlier one; the label and class asserts below confirm the second hour won.
            var elegida = await ClicHora(cliente, await ClicHora(cliente, dia, libres[0]), hora);
            Assert.Equal("Hora seleccionada: " + hora, elegida.Texto("lblMensaje"));
            Assert.Contains("horario-seleccionado", BotonHora(elegida, hora).ClassName);
            // The second hour is returned so callers can match it against the form and the
            // calendar.
            return (await cliente.Clic(elegida, "btnAgendar"), hora);
        }

        // Un botón con PostBackUrl envía el formulario a otra página (la de su onclick), como lo hace el script del navegador.
        private static Task<Pagina> ClicConPostBackUrl(ClienteWeb cliente, Pagina pagina, string boton)
        {
            // The first double-quoted string ending in ".aspx" inside the button's onclick script
            // is taken as the target page.
            var destino = System.Text.RegularExpressions.Regex.Match(pagina.Control(boton).GetAttribute("onclick"), "\"([^\"]+\\.aspx)\"");
            // Rewriting the form's action makes the next post go to that page, because the client
            // does not run the page's script.
            pagina.Documento.QuerySelector("form").SetAttribute("action", destino.Groups[1].Value);
            return cliente.Clic(pagina, boton);
        }

        /// <summary>
        /// The account is made with one client and the login uses another, so entering by CURP is
        /// tested apart from the session that created the account.
        /// </summary>
        [Fact]
        public async Task PacienteEntraConSuCurpAgendaYLaHoraQuedaOcupada()
        {
            var curp = CurpNueva();
            await CrearCuenta(new ClienteWeb(), curp, "Elena");
            var cliente = new ClienteWeb();
            var calendario = await cliente.Clic((await cliente.Abrir("/Validar_pacienteNE.aspx")).Con("txtCurp", curp), "btnEntrar");
            Assert.EndsWith("/CalendarioCitas.aspx", calendario.Url.AbsolutePath);

            var (medico, fecha) = DiaAlAzar();
            var (formulario, hora) = await Agendar(cliente, await ElegirDia(cliente, calendario, medico, fecha));
            Assert.EndsWith("/CitasFormulario.aspx", formulario.Url.AbsolutePath);
            // The form shows the chosen date as yyyy-MM-dd.
            Assert.Equal(fecha.ToString("yyyy-MM-dd"), formulario.Texto("lblFecha"));
            Assert.Equal(hora, formulario.Texto("lblHora"));
            Assert.StartsWith("Médico: ", formulario.Texto("lblMedico"));
            Assert.Equal("Paciente: Elena", formulario.Texto("lblPaciente"));

            // Index 0 of the consultorio list is skipped and the second option's value is used.
            var consultorio = formulario.Control("ddlConsultorio").QuerySelectorAll("option")[1].GetAttribute("value");
            var creada = await cliente.Clic(formulario.Con("ddlConsultorio", consultorio).Con("txtMotivo", "Primera consulta"), "btnCrearCita");
            Assert.Equal("¡Cita creada exitosamente!", creada.Texto("lblMensaje"));

            // The calendar is reopened and the same doctor and day picked again; the booked hour
            // must now be disabled and carry the "ocupado" class.
            var ocupada = BotonHora(await ElegirDia(cliente, await cliente.Abrir("/CalendarioCitas.aspx"), medico, fecha), hora);
            Assert.True(ocupada.HasAttribute("disabled"));
            Assert.Contains("ocupado", ocupada.ClassName);
        }

        [Fact]
        public async Task CrearLaCitaSinHaberEntradoLoAvisa()
        {
            var cliente = new ClienteWeb();
            var formulario = await cliente.Abrir("/CitasFormulario.aspx");
            // A consultorio is chosen so the form gets past that check and reaches the one for a
            // missing login, date and hour.
            var consultorio = formulario.Control("ddlConsultorio").QuerySelectorAll("option")[1].GetAttribute("value");
            var creada = await cliente.Clic(formulario.Con("ddlConsultorio", consultorio), "btnCrearCita");
            Assert.Equal("Ingrese con su CURP y elija médico, fecha y hora antes de crear la cita.", creada.Texto("lblMensaje"));
        }

        // Los datos que la cuenta deja vacíos se seleccionan vacíos en Paciente_Nuevo y se guardan así.
        [Fact]
        public async Task UnaCuentaSinDatosOpcionalesSeSeleccionaYSeActualizaEnPacienteNuevo()
        {
            var cliente = new ClienteWeb();
            var curp = CurpNueva();
            // The random suffix makes the name unique so its grid row can be found.
            var nombre = "Clara" + Guid.NewGuid().ToString("N").Substring(0, 6);
            await CrearCuenta(cliente, curp, nombre);
            var lista = await cliente.Abrir("/Paciente_Nuevo.aspx");
            // FindIndex gives the row position of the new account, and Enlace follows that row's
            // "Seleccionar" link.
            var seleccionado = await cliente.Enlace(lista, "Seleccionar", lista.Filas("grid_Paciente_Nuevo").FindIndex(f => f.Contains(nombre)));
            Assert.Equal("", seleccionado.Valor("txtApellido_M"));
            Assert.Equal("", seleccionado.Valor("txtCorreo"));
            await cliente.Clic(seleccionado, "btnActualizar");
            // The stored record is read back through PacienteDoc to confirm the update kept the
            // maternal surname empty.
            var doc = await cliente.Abrir("/PacienteDoc.aspx");
            var ficha = await cliente.Enlace(doc, "Ver", doc.Filas("gvPaciente").FindIndex(f => f.Contains(curp)));
            Assert.Equal("", ficha.Valor("txtApellidoMaterno"));
        }

        [Fact]
        public async Task UnPacienteNuevoLlegaAlFormularioDeLaCita()
        {
            var cliente = new ClienteWeb();
            var nombre = "Nueva" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A new account goes straight to the calendar, with no CURP login step.
            var calendario = await CrearCuenta(cliente, CurpNueva(), nombre);
            Assert.EndsWith("/CalendarioCitas.aspx", calendario.Url.AbsolutePath);

            var (medico, fecha) = DiaAlAzar();
            var (formulario, _) = await Agendar(cliente, await ElegirDia(cliente, calendario, medico, fecha));
            Assert.Equal("Paciente: " + nombre, formulario.Texto("lblPaciente"));
        }

        [Fact]
        public async Task CrearCuentaSinDatosOConUnaCurpRepetida()
        {
            var cliente = new ClienteWeb();
            var vacia = await cliente.Clic(await cliente.Abrir("/Paciente_Nuevo_Usuario.aspx"), "btn_Agregar");
            Assert.Contains("alert('Por favor corrige los siguientes errores:", vacia.Html);
            // The empty submit produces one alert listing every error; the check looks only for
            // the Sexo line.
            Assert.Contains("- El campo *Sexo* es obligatorio.", vacia.Html);
            // btn_Regresar posts to another page through its PostBackUrl, so it goes through
            // ClicConPostBackUrl.
            Assert.EndsWith("/Validar_pacienteNE.aspx", (await ClicConPostBackUrl(cliente, vacia, "btn_Regresar")).Url.AbsolutePath);

            var curp = CurpNueva();
            await CrearCuenta(new ClienteWeb(), curp, "Rosa");
            // The same CURP in lower case must still be rejected as already existing.
            var repetida = await CrearCuenta(cliente, curp.ToLowerInvariant(), "Rosa");
            Assert.EndsWith("/Paciente_Nuevo_Usuario.aspx", repetida.Url.AbsolutePath);
            Assert.Contains("alert('El CURP ya existe en la base de datos.')", repetida.Html);
        }

        [Fact]
        public async Task LaFechaDeNacimientoDiaPrimeroSeGuardaComoSeEscribio()
        {
            var cliente = new ClienteWeb();
            var curp = CurpNueva();
            await CrearCuenta(cliente, curp, "Marta", "05/03/1991");
            var lista = await cliente.Abrir("/PacienteDoc.aspx");
            var ficha = await cliente.Enlace(lista, "Ver", lista.Filas("gvPaciente").FindIndex(f => f.Contains(curp)));
            // "05/03/1991" must be read day first and stored as 1991-03-05.
            Assert.Equal("1991-03-05", ficha.Valor("txtFechaNacimiento"));
        }

        [Fact]
        public async Task EntrarSinCurpOConUnaCurpDesconocida()
        {
            var cliente = new ClienteWeb();
            var ingreso = await cliente.Abrir("/Validar_pacienteNE.aspx");
            // An empty CURP gets its own alert before any lookup.
            Assert.Contains("alert('Por favor ingrese un CURP.');", (await cliente.Clic(ingreso, "btnEntrar")).Html);
            // A fresh CURP has no account, so the lookup fails with "Paciente no encontrado.".
            var desconocida = await cliente.Clic(ingreso.Con("txtCurp", CurpNueva()), "btnEntrar");
            Assert.Contains("alert('Paciente no encontrado.');", desconocida.Html);
            Assert.EndsWith("/Paciente_Nuevo_Usuario.aspx", (await cliente.Clic(ingreso, "btnCrearCuenta")).Url.AbsolutePath);
            Assert.EndsWith("/Default.aspx", (await cliente.Clic(ingreso, "btnRegresar")).Url.AbsolutePath);
        }

        [Fact]
        public async Task AgendarSinFechaOSinHora()
        {
            var cliente = new ClienteWeb();
            var calendario = await cliente.Abrir("/CalendarioCitas.aspx");
            // With no date chosen, Agendar stops at the date message.
            Assert.Equal("Selecciona una fecha.", (await cliente.Clic(calendario, "btnAgendar")).Texto("lblMensaje"));

            var (medico, fecha) = DiaAlAzar();
            var dia = await ElegirDia(cliente, calendario, medico, fecha);
            // With a date but no hour, the hour message appears instead.
            Assert.Equal("Selecciona una hora antes de agendar.", (await cliente.Clic(dia, "btnAgendar")).Texto("lblMensaje"));
        }

        [Fact]
        public async Task CrearCitaSinConsultorio()
        {
            var cliente = new ClienteWeb();
            var sinConsultorio = await cliente.Clic(await cliente.Abrir("/CitasFormulario.aspx"), "btnCrearCita");
            // The consultorio check is met first when nothing is filled in.
            Assert.Equal("Seleccione un consultorio.", sinConsultorio.Texto("lblMensaje"));
            // The payment button still leads to ForPago after that error.
            Assert.EndsWith("/ForPago.aspx", (await cliente.Clic(sinConsultorio, "btnPago")).Url.AbsolutePath);
        }

        [Fact]
        public async Task CitaUsuarioAgregaUnaCitaQueOcupaLaHora()
        {
            var cliente = new ClienteWeb();
            var paciente = await cliente.Abrir("/Paciente_existente.aspx");
            // Button2 and Button1 on Paciente_existente lead to Validar_pacienteNE and
            // Expediente_usuarios.
            Assert.EndsWith("/Validar_pacienteNE.aspx", (await cliente.Clic(paciente, "Button2")).Url.AbsolutePath);
            var expediente = await cliente.Clic(paciente, "Button1");
            Assert.EndsWith("/Expediente_usuarios.aspx", expediente.Url.AbsolutePath);
            Assert.EndsWith("/Paciente_existente.aspx", (await cliente.Clic(expediente, "btnActualizar")).Url.AbsolutePath);
            var cita = await cliente.Clic(expediente, "btn_Agregar");
            Assert.EndsWith("/Cita_Usuario.aspx", cita.Url.AbsolutePath);

            var (medico, fecha) = DiaAlAzar();
            // The hour is read as free from the calendar for the same doctor and day, so the
            // Cita_Usuario entry targets an open slot.
            var hora = HorasLibres(await ElegirDia(cliente, await cliente.Abrir("/CalendarioCitas.aspx"), medico, fecha))[0];
            // The patient and consultorio ids are fixed at "1".
            var agregada = await cliente.Clic(cita.Con("txtFecha", fecha.ToString("yyyy-MM-dd")).Con("txtHora", hora).Con("txtMotivo", "Revisión")
                .Con("txtId_Medico", medico).Con("txtId_Paciente", "1").Con("txtid_consultorio", "1"), "btn_Agregar");
            Assert.Contains("text: 'Ingreso exitoso de la cita'", agregada.Html);
            // After a successful entry the date field is cleared.
            Assert.Equal("", agregada.Valor("txtFecha"));

            var dia = await ElegirDia(cliente, await cliente.Abrir("/CalendarioCitas.aspx"), medico, fecha);
            // An appointment entered through Cita_Usuario must block the same hour in the
            // calendar.
            Assert.True(BotonHora(dia, hora).HasAttribute("disabled"));
            Assert.EndsWith("/Default.aspx", (await cliente.Clic(agregada, "btnActualizar")).Url.AbsolutePath);
        }

        [Fact]
        public async Task ExpedienteUsuariosMuestraLosExpedientes()
        {
            var cliente = new ClienteWeb();
            // The random suffix lets the new record be found among earlier ones in the grid.
            var historial = "Historial " + Guid.NewGuid().ToString("N").Substring(0, 10);
            await cliente.Clic((await cliente.Abrir("/Expediente.aspx")).Con("txtHistorial_Clinico", historial)
                .Con("txtId_Paciente", "1").Con("txtId_Medico", "1"), "btn_Agregar");
            Assert.Contains((await cliente.Abrir("/Expediente_usuarios.aspx")).Filas("grid_Expediente"), f => f.Contains(historial));
        }

        [Fact]
        public async Task CitaUsuarioSinDatos()
        {
            var cliente = new ClienteWeb();
            var vacia = await cliente.Clic(await cliente.Abrir("/Cita_Usuario.aspx"), "btn_Agregar");
            // The SweetAlert message lists all six missing fields in this order.
            Assert.Contains("Swal.fire({ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: " +
                            "Fecha, Hora, Motivo, Id_Medico, Id_Paciente, id_consultorio' });", vacia.Html);
        }

        [Theory]
        [InlineData("ImageButton1", "/inseminacionArtificial.aspx")]
        [InlineData("ImageButton2", "/Fertilizacion.aspx")]
        [InlineData("ImageButton3", "/infertilidadMasculina.aspx")]
        [InlineData("ImageButton4", "/Ovodonacion.aspx")]
        public async Task CadaTratamientoDelInicioLlevaASuPaginaYAlIngreso(string boton, string destino)
        {
            var cliente = new ClienteWeb();
            var inicio = await cliente.Abrir("/");
            var tratamiento = await cliente.Evento(inicio, inicio.Nombre(boton));
            Assert.Equal(destino, tratamiento.Url.AbsolutePath);

            // The selector matches any id ending in GridView1. Pages without that grid only need a
            // link to Validar_pacienteNE.
            if (tratamiento.Documento.QuerySelector("[id$=GridView1]") == null)
            {
                Assert.NotNull(tratamiento.Documento.QuerySelector("a[href='Validar_pacienteNE.aspx']"));
                return;
            }
            // The grid must give exactly five rows as Filas returns them.
            Assert.Equal(5, tratamiento.Filas("GridView1").Count);
            // One row must have "Técnica" in its first cell and a price in "pesos" in its third.
            Assert.Contains(tratamiento.Filas("GridView1"), f => f[0] == "Técnica" && f[2].Contains("pesos"));
            Assert.EndsWith("/Validar_pacienteNE.aspx", (await cliente.Clic(tratamiento, "btn_Agregar")).Url.AbsolutePath);
        }
    }
}
