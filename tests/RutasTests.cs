using System;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class RutasTests
    {
        /// <summary>
        /// Builds the expected opening of a gdirection div, reading each field's current value from
        /// the page and adding the ctl00_ContentPlaceHolder1_ prefix to its id; the tag is left
        /// unclosed so callers can append more attributes or match just this prefix.
        /// </summary>
        private static string Direccion(Navegador n, string desde, string hasta, string boton)
        {
            return "<div class=\"gdirection\" data-from=\"ctl00_ContentPlaceHolder1_" + desde + "\" data-from-value=\"" + n.Valor(desde) + "\" data-to=\"ctl00_ContentPlaceHolder1_" + hasta
                + "\" data-to-value=\"" + n.Valor(hasta) + "\" data-travel-mode=\"driving\" data-avoid-highways=\"False\" data-button=\"" + boton + "\"";
        }

        [Fact]
        public void SavedOriginAndDestinationGetDirections()
        {
            // Saving origin and destination posts both text boxes under the content prefix, so the
            // page must keep them for the assertions below.
            Navegador n = Navegador.Admin().Get(Navegador.Web + "Rutas.aspx").Click("btnGuardar", new Dictionary<string, string>
            {
                { Navegador.Contenido + "txtOrigen", "Madrid" }, { Navegador.Contenido + "txtDestino", "Toledo" },
            });
            Assert.Equal("Toledo", n.Valor("txtDestino"));
            // The saved form adds button text and a target div after the shared prefix, and closes
            // the tag.
            Assert.Contains(Direccion(n, "txtOrigen", "txtDestino", "bt_Go") + " data-button-text=\"Ir\" data-div=\"div_directions\">", n.Html);
        }

        [Fact]
        public void PickingARouteShowsItsDirections()
        {
            Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Aranjuez - Cuenca')");
            Navegador n = Navegador.Admin().Get(Navegador.Web + "Rutas.aspx");
            Assert.Contains("Ruta  Aranjuez - Cuenca", n.Lista("RadGrid1"));
            // Clicks the view button in the grid row holding this route name.
            n.ClickImagen(n.EnFila("Ruta  Aranjuez - Cuenca", "btnVerRuta"));
            // Only the start value is trimmed, so it may carry surrounding whitespace, while the
            // destination must match exactly.
            Assert.Equal("Aranjuez", n.Valor("tbInicioOculto").Trim());
            Assert.Equal("Cuenca", n.Valor("tbDestionOculto"));
            // Matches only the prefix, so the attributes after data-button are not checked for
            // this button.
            Assert.Contains(Direccion(n, "tbInicioOculto", "tbDestionOculto", "btn_go2"), n.Html);
        }

        [Fact]
        public void ARouteNameWithoutDashLeavesThePageAsItWas()
        {
            Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Circular centro')");
            Navegador n = Navegador.Admin().Get(Navegador.Web + "Rutas.aspx");
            n.ClickImagen(n.EnFila("Circular centro", "btnVerRuta"));
            // A name without a dash leaves the start field empty and adds no directions markup.
            Assert.Equal("", n.Valor("tbInicioOculto"));
            Assert.DoesNotContain("gdirection", n.Html);
        }

        [Fact]
        public void MapaFillsTownAndPostcodeAndAddsDrivingDirections()
        {
            // Runs without the admin login, and the ids use the Mapa1_ prefix, so Direccion is not
            // reused; each field joins town and postcode with a space, as in Madrid with 28001
            // giving "Madrid 28001".
            Navegador n = new Navegador().Get(Navegador.Locator + "Default.aspx?From=Madrid&To=Toledo&CPFrom=28001&CPTo=45001");
            Assert.Equal("Madrid 28001", n.Valor("txtRuta1"));
            Assert.Equal("Toledo 45001", n.Valor("txtRuta2"));
            Assert.Contains("<div class=\"gdirection\" data-from=\"Mapa1_txtRuta1\" data-from-value=\"Madrid 28001\" data-to=\"Mapa1_txtRuta2\" data-to-value=\"Toledo 45001\" data-travel-mode=\"driving\" data-avoid-highways=\"False\" data-button=\"bt_Go\" data-button-text=\"Ir\" data-div=\"div_directions\">", n.Html);
        }

        [Fact]
        public void UriReadsTheGeocodeAnswer()
        {
            dynamic json = new Uri(Navegador.Maps + "geocode/json?sensor=true&address=Toledo").GetDynamicJsonObject();
            Assert.Equal("OK", json.status);
            // The latitude is compared as an exact double, so any change in the returned
            // coordinates fails the test.
            Assert.Equal(39.86283, (double)json.results[0].geometry.location.lat);
            // An address with no match returns an empty results list.
            Assert.Equal(0, new Uri(Navegador.Maps + "geocode/json?address=Atlantida").GetDynamicJsonObject().results.Count);
        }
    }
}
