/*
 * Drives the agenda page through a logged-in admin browser and checks each step twice: in the
 * returned HTML and in the Agenda table. Nuevo saves an event through the save button. Id reads
 * that row's key by its subject, and the tests pass the key as the scheduler's postback argument
 * to select or delete the event. Id can therefore only run after the insert has been stored. With
 * a repeated subject, it returns whichever row the query yields first.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class AgendaTests
    {
        /// <summary>
        /// Full posted name of the scheduler control, used as the __doPostBack target when an event
        /// is clicked or deleted.
        /// </summary>
        private const string Agenda = Navegador.Contenido + "RadScheduler1";

        /// <summary>
        /// Opens the agenda fresh and saves one event with a fixed description and a fixed one-hour
        /// slot, so callers only vary the subject and the colour name.
        /// </summary>
        private static Navegador Nuevo(string titulo, string color)
        {
            return Navegador.Admin().Get(Navegador.Web + "Agenda.aspx").Click("btnGuardarEvento", new Dictionary<string, string>
            {
                { Navegador.Contenido + "txtTituloEvento", titulo }, { Navegador.Contenido + "txtDescripcion", "Revisión anual" },
                { Navegador.Contenido + "datFechaDesde", "2026-12-28 09:00" }, { Navegador.Contenido + "datFechaHasta", "2026-12-28 10:00" },
                { Navegador.Contenido + "color", color },
            });
        }

        /// <summary>
        /// ExecuteScalar gives the first column of the first matching row; with no match it yields
        /// null and ToString throws, so call this only once the event exists.
        /// </summary>
        private static string Id(string titulo)
        {
            return Navegador.Sql("SELECT IdAgenda FROM Agenda WHERE Asunto = @p0", titulo).ToString();
        }

        [Fact]
        public void AddPickModifyAndDeleteAnEvent()
        {
            Navegador n = Nuevo("ITV autocar", "Verde");
            Assert.Contains("Insertado correctamente", n.Html);
            // The scheduler paints the event with the colour chosen as Verde and wires its subject
            // link to a click postback whose argument is click: followed by the row key.
            Assert.Contains("style=\"background-color:#71843F\"><a class=\"rsAptSubject\" href=\"javascript:__doPostBack('" + Agenda + "','click:" + Id("ITV autocar") + "')\">ITV autocar</a>", n.Html);

            // Replaying that postback loads the event into the form: the save button switches to
            // modify mode and the cancel button appears.
            n.Evento(Agenda, "click:" + Id("ITV autocar"));
            Assert.Equal("ITV autocar", n.Valor("txtTituloEvento"));
            Assert.Contains("value=\"Modificar este evento\"", n.Html);
            Assert.Contains(n.Nombre("btnNoEditar"), n.Html);

            // Field names are resolved from the current page because the edit form is already
            // loaded; only the changed fields are sent, the rest keep their loaded values.
            n.Click("btnGuardarEvento", new Dictionary<string, string>
            {
                { n.Nombre("txtTituloEvento"), "ITV pasada" }, { n.Nombre("datFechaDesde"), "2026-12-29 11:00" },
                { n.Nombre("datFechaHasta"), "2026-12-29 12:30" }, { n.Nombre("color"), "Rojo" },
            });
            Assert.Contains("Modificado correctamente", n.Html);
            // A plain GET shows the stored state rather than the postback's own echo.
            n.Get(Navegador.Web + "Agenda.aspx");
            Assert.Contains("background-color:#A90329", n.Html);
            Assert.Contains(">ITV pasada</a>", n.Html);
            // The stored times carry seconds, so each posted minute value comes back followed by
            // :00.
            Assert.Equal("2026-12-29 11:00:00 2026-12-29 12:30:00", Navegador.Sql("SELECT Comienza || ' ' || Acaba FROM Agenda WHERE Asunto = 'ITV pasada'"));

            // The delete: argument removes the event directly, without selecting it first.
            n.Evento(Agenda, "delete:" + Id("ITV pasada"));
            Assert.Contains("Eliminado correctamente", n.Html);
            Assert.DoesNotContain(">ITV pasada</a>", n.Html);
            Assert.Equal(0L, Navegador.Sql("SELECT count(*) FROM Agenda WHERE Asunto = 'ITV pasada'"));
        }

        [Fact]
        public void CancelEditingGoesBackToANewEvent()
        {
            Navegador n = Nuevo("Reunión", "Azul");
            // Loading an event and then cancelling must reset the hidden type to 0, clear the
            // title, restore the new-event caption and hide the cancel button.
            n.Evento(Agenda, "click:" + Id("Reunión")).Click("btnNoEditar");
            Assert.Contains("value=\"Guardar nuevo evento\"", n.Html);
            Assert.Equal("0", n.Valor("hiddenTipoEvento"));
            Assert.Equal("", n.Valor("txtTituloEvento"));
            // The cancel button's full name is built from the save button's prefix, because Nombre
            // would throw once btnNoEditar is no longer on the page.
            Assert.DoesNotContain(n.Nombre("btnGuardarEvento").Replace("btnGuardarEvento", "btnNoEditar"), n.Html);
        }

        [Fact]
        public void SavingWithoutDatesShowsTheError()
        {
            // Only a title is posted; without dates the page must show an error and store no row.
            Navegador n = Navegador.Admin().Get(Navegador.Web + "Agenda.aspx").Click("btnGuardarEvento", new Dictionary<string, string> { { Navegador.Contenido + "txtTituloEvento", "Sin fecha" } });
            Assert.Contains(">Error: ", n.Html);
            Assert.Equal(0L, Navegador.Sql("SELECT count(*) FROM Agenda WHERE Asunto = 'Sin fecha'"));
        }
    }
}
