/*
 * Logs in through the login form and judges each attempt by the final URL after redirects. The
 * admin lands on the overview, while a wrong password or a non-admin user stays on the login page
 * without a usable session. The overview must list rows inserted straight into the database.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void AdminLogsInAndSeesTheOverview()
        {
            Navegador n = Navegador.Admin();
            // Navegador follows redirects, so Url is the page finally shown.
            Assert.EndsWith("/Index.aspx", n.Url);
            Assert.Contains(">Administrador</span>", n.Html);
            Assert.Contains("admin@gestbus.local", n.Html);
        }

        [Fact]
        public void OverviewListsWhatTheServiceHolds()
        {
            Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Segovia - Ávila')");
            Navegador.Sql("INSERT INTO Pasajero (Nombre, NIF) VALUES ('Lucía Vista', '11111111H')");
            Navegador.Sql("INSERT INTO Autocar (Matricula, IdMarca, Modelo) VALUES ('9999VVV', 1, 'i6')");
            // Texto is entity-decoded, so accented names match as written.
            string html = Navegador.Admin().Texto;
            Assert.Contains("Ruta  Segovia - Ávila", html);
            Assert.Contains("Lucía Vista", html);
            Assert.Contains("9999VVV", html);
        }

        [Fact]
        public void WrongPasswordStaysWithoutSession()
        {
            Navegador n = new Navegador().Login("admin@gestbus.local", "mala");
            Assert.EndsWith("/Login.aspx", n.Url);
            // A later request for a protected page still redirects to login, showing no session
            // was granted.
            Assert.EndsWith("/Login.aspx", n.Get(Navegador.Web + "Index.aspx").Url);
        }

        [Fact]
        public void NonAdminSeesNoAdminAndGetsNoSession()
        {
            Navegador.Sql("INSERT INTO Usuario (Nombre, Email, Password, Admin) VALUES ('Chófer', 'chofer@gestbus.local', 'clave', 0)");
            Navegador n = new Navegador().Login("chofer@gestbus.local", "clave");
            // A valid non-admin user is told so and still gets no session.
            Assert.Contains("NO ADMIN", n.Html);
            Assert.EndsWith("/Login.aspx", n.Get(Navegador.Web + "Index.aspx").Url);
        }

        [Fact]
        public void FramePagesNeedALogin()
        {
            // A fresh browser carries no cookie, so a framed page sends it to login.
            Assert.EndsWith("/Login.aspx", new Navegador().Get(Navegador.Web + "Index.aspx").Url);
        }

        [Fact]
        public void LockAndRememberPasswordOpen()
        {
            // The lock and password reminder pages open without a session.
            Assert.Contains("Pantalla bloqueada", new Navegador().Get(Navegador.Web + "Lock.aspx").Html);
            Assert.Contains("Recordar contraseña", new Navegador().Get(Navegador.Web + "RecordarContrase_a.aspx").Html);
        }
    }
}
