/*
 * Site-wide checks: a page is served from a URL without ".aspx", and the view switcher toggles
 * between the desktop and mobile master pages and back.
 */
namespace TeltaLin.Tests
{
    public class SitioTests
    {
        [Fact]
        public async Task UrlSinExtensionSirveSuPagina()
        {
            var pagina = await new ClienteWeb().Abrir("/About");
            Assert.Contains("Acerca de TeltaLin", pagina.Html);
            // The form posts back to the extensionless URL it was opened with.
            Assert.Equal("About", pagina.Documento.QuerySelector("form").GetAttribute("action"));
        }

        [Fact]
        public async Task CambiarAVistaMovilYVolverCambiaElMaestro()
        {
            var cliente = new ClienteWeb();
            var escritorio = await cliente.Abrir("/About");
            Assert.Contains("Vista Desktop", escritorio.Texto("viewSwitcher"));

            // Following the switcher's link must land back on /About, now under the mobile master
            // page.
            var movil = await cliente.Abrir(escritorio.Control("viewSwitcher").QuerySelector("a").GetAttribute("href"));
            Assert.Equal("/About", movil.Url.AbsolutePath);
            Assert.Contains("Vista Mobile", movil.Texto("viewSwitcher"));
            Assert.Contains("TeltaLin móvil", movil.Html);

            // A second switch, on the same client, returns to the desktop view without the mobile
            // markup.
            var deNuevo = await cliente.Abrir(movil.Control("viewSwitcher").QuerySelector("a").GetAttribute("href"));
            Assert.Contains("Vista Desktop", deNuevo.Texto("viewSwitcher"));
            Assert.DoesNotContain("TeltaLin móvil", deNuevo.Html);
        }
    }
}
