using System.Net;
using System.Text.RegularExpressions;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;

// Todas las pruebas usan el mismo sitio y la misma base: una a la vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeltaLin.Tests
{
    // Usa las páginas Web Forms del sitio como un navegador: GET, botones y __doPostBack con los campos
    // ocultos de la página, y la misma cookie de sesión en todas las peticiones.
    public class ClienteWeb
    {
        public static readonly string Sitio = Environment.GetEnvironmentVariable("SITIO") ?? "http://127.0.0.1:8080";
        private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri(Sitio),
            Timeout = TimeSpan.FromMinutes(5)
        };

        public async Task<Pagina> Abrir(string url)
        {
            return await Leer(await http.GetAsync(url));
        }

        // Pulsa el botón (por su ID) con los valores que tenga el formulario.
        public Task<Pagina> Clic(Pagina pagina, string boton)
        {
            var control = pagina.Control(boton);
            var campos = pagina.Campos();
            campos[control.GetAttribute("name")] = control.GetAttribute("value") ?? "";
            return Enviar(pagina, campos);
        }

        // Sigue el enlace __doPostBack que tenga ese texto (el n-ésimo si hay varios), como Ver, Select o un día del calendario.
        public Task<Pagina> Enlace(Pagina pagina, string texto, int numero = 0)
        {
            var enlace = pagina.Documento.QuerySelectorAll("a").Where(a => a.TextContent.Trim() == texto).ElementAt(numero);
            var llamada = Regex.Match(WebUtility.UrlDecode(enlace.GetAttribute("href")), @"__doPostBack\('([^']*)','([^']*)'\)");
            return Evento(pagina, llamada.Groups[1].Value, llamada.Groups[2].Value);
        }

        // Un postback hacia el control (su name), como el de una lista con AutoPostBack.
        public Task<Pagina> Evento(Pagina pagina, string destino, string argumento = "")
        {
            var campos = pagina.Campos();
            campos["__EVENTTARGET"] = destino;
            campos["__EVENTARGUMENT"] = argumento;
            return Enviar(pagina, campos);
        }

        private async Task<Pagina> Enviar(Pagina pagina, Dictionary<string, string> campos)
        {
            var accion = new Uri(pagina.Url, pagina.Documento.QuerySelector("form").GetAttribute("action"));
            return await Leer(await http.PostAsync(accion, new FormUrlEncodedContent(campos)));
        }

        private static async Task<Pagina> Leer(HttpResponseMessage respuesta)
        {
            var html = await respuesta.Content.ReadAsStringAsync();
            Assert.True(respuesta.IsSuccessStatusCode, $"{(int)respuesta.StatusCode} {respuesta.RequestMessage.RequestUri}\n{html}");
            return new Pagina(respuesta.RequestMessage.RequestUri, html);
        }
    }

    public class Pagina
    {
        private readonly Dictionary<string, string> cambios = new Dictionary<string, string>();

        public Pagina(Uri url, string html)
        {
            Url = url;
            Html = html;
            Documento = new HtmlParser().ParseDocument(html);
        }

        public Uri Url { get; }
        public string Html { get; }
        public IDocument Documento { get; }

        // El control por su ID del servidor (el id de la página termina en él).
        public IElement Control(string id)
        {
            return Documento.QuerySelectorAll("[id]").FirstOrDefault(e => e.Id == id || e.Id.EndsWith("_" + id))
                ?? throw new Xunit.Sdk.XunitException($"No hay control {id} en {Url}");
        }

        public string Texto(string id) => Control(id).TextContent.Trim();

        // El name del control: el destino del __doPostBack de una lista con AutoPostBack.
        public string Nombre(string id) => Control(id).GetAttribute("name");

        public string Valor(string id)
        {
            var control = Control(id);
            return control.LocalName == "select"
                ? (control.QuerySelector("option[selected]") ?? control.QuerySelector("option"))?.GetAttribute("value")
                : control.LocalName == "textarea" ? control.TextContent : control.GetAttribute("value") ?? "";
        }

        // Escribe en un campo del formulario antes de enviarlo.
        public Pagina Con(string id, string valor)
        {
            cambios[Control(id).GetAttribute("name")] = valor;
            return this;
        }

        // Las filas de datos de un GridView, como textos de sus celdas.
        public List<string[]> Filas(string grid)
        {
            return Control(grid).QuerySelectorAll("tr").Where(f => f.QuerySelector("td") != null)
                .Select(f => f.QuerySelectorAll("td").Select(c => c.TextContent.Trim()).ToArray()).ToList();
        }

        internal Dictionary<string, string> Campos()
        {
            var campos = new Dictionary<string, string>();
            foreach (var e in Documento.QuerySelectorAll("input[name], select[name], textarea[name]"))
            {
                var tipo = e.GetAttribute("type") ?? "";
                if (tipo == "submit" || tipo == "image" || ((tipo == "checkbox" || tipo == "radio") && !e.HasAttribute("checked")))
                    continue;
                campos[e.GetAttribute("name")] = e.LocalName == "select" ? Valor(e.Id) ?? "" : e.LocalName == "textarea" ? e.TextContent : e.GetAttribute("value") ?? "";
            }
            foreach (var cambio in cambios)
                campos[cambio.Key] = cambio.Value;
            return campos;
        }
    }
}
