namespace GEST_BUS.GestorFlotas {
    using System.Data;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GestorFlotasSoapClient : System.ServiceModel.ClientBase<GEST_BUS.GestorFlotas.GestorFlotasSoap>, GEST_BUS.GestorFlotas.GestorFlotasSoap {
        
      public GestorFlotasSoapClient() {
      }
      
      public GestorFlotasSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
      }
      
      public GestorFlotasSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
      }
      
      public GestorFlotasSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
      }
      
      public GestorFlotasSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
      }
      
      public bool insertarPasajero(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email) {
          return base.Channel.insertarPasajero(fechaAlta, fechaNacimiento, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email);
      }
      
      public System.Threading.Tasks.Task<bool> insertarPasajeroAsync(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email) {
          return base.Channel.insertarPasajeroAsync(fechaAlta, fechaNacimiento, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email);
      }
      
      public bool modificarPasajero(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, int idPasajero) {
          return base.Channel.modificarPasajero(fechaAlta, fechaNacimiento, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, idPasajero);
      }
      
      public System.Threading.Tasks.Task<bool> modificarPasajeroAsync(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, int idPasajero) {
          return base.Channel.modificarPasajeroAsync(fechaAlta, fechaNacimiento, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, idPasajero);
      }
      
      public bool eliminarPasajero(int idPasajero) {
          return base.Channel.eliminarPasajero(idPasajero);
      }
      
      public System.Threading.Tasks.Task<bool> eliminarPasajeroAsync(int idPasajero) {
          return base.Channel.eliminarPasajeroAsync(idPasajero);
      }
      
      public int insertarRuta(string nombre) {
          return base.Channel.insertarRuta(nombre);
      }
      
      public System.Threading.Tasks.Task<int> insertarRutaAsync(string nombre) {
          return base.Channel.insertarRutaAsync(nombre);
      }
      
      public bool insertarPuntoPaso(int idRuta, string latitud, string longitud) {
          return base.Channel.insertarPuntoPaso(idRuta, latitud, longitud);
      }
      
      public System.Threading.Tasks.Task<bool> insertarPuntoPasoAsync(int idRuta, string latitud, string longitud) {
          return base.Channel.insertarPuntoPasoAsync(idRuta, latitud, longitud);
      }
      
      public bool eliminarRuta(int idRuta) {
          return base.Channel.eliminarRuta(idRuta);
      }
      
      public System.Threading.Tasks.Task<bool> eliminarRutaAsync(int idRuta) {
          return base.Channel.eliminarRutaAsync(idRuta);
      }
      
      public bool modificarRuta(string nombre, string latInicio, string lonInicio, string latFinal, string lonFinal, int idRuta) {
          return base.Channel.modificarRuta(nombre, latInicio, lonInicio, latFinal, lonFinal, idRuta);
      }
      
      public System.Threading.Tasks.Task<bool> modificarRutaAsync(string nombre, string latInicio, string lonInicio, string latFinal, string lonFinal, int idRuta) {
          return base.Channel.modificarRutaAsync(nombre, latInicio, lonInicio, latFinal, lonFinal, idRuta);
      }
      
      public bool insertarAutocar(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora) {
          return base.Channel.insertarAutocar(fechaAlta, matricula, marca, modelo, numPolizaSegura, aseguradora);
      }
      
      public System.Threading.Tasks.Task<bool> insertarAutocarAsync(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora) {
          return base.Channel.insertarAutocarAsync(fechaAlta, matricula, marca, modelo, numPolizaSegura, aseguradora);
      }
      
      public bool eliminarAutocar(int idAutocar) {
          return base.Channel.eliminarAutocar(idAutocar);
      }
      
      public System.Threading.Tasks.Task<bool> eliminarAutocarAsync(int idAutocar) {
          return base.Channel.eliminarAutocarAsync(idAutocar);
      }
      
      public bool modificarAutocar(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora, int idAutocar) {
          return base.Channel.modificarAutocar(fechaAlta, matricula, marca, modelo, numPolizaSegura, aseguradora, idAutocar);
      }
      
      public System.Threading.Tasks.Task<bool> modificarAutocarAsync(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora, int idAutocar) {
          return base.Channel.modificarAutocarAsync(fechaAlta, matricula, marca, modelo, numPolizaSegura, aseguradora, idAutocar);
      }
      
      public bool insertarAutocarRuta(string fecha, int idAutocar, int idRuta, int idUsuario) {
          return base.Channel.insertarAutocarRuta(fecha, idAutocar, idRuta, idUsuario);
      }
      
      public System.Threading.Tasks.Task<bool> insertarAutocarRutaAsync(string fecha, int idAutocar, int idRuta, int idUsuario) {
          return base.Channel.insertarAutocarRutaAsync(fecha, idAutocar, idRuta, idUsuario);
      }
      
      public string getRuta(int idRuta) {
          return base.Channel.getRuta(idRuta);
      }
      
      public System.Threading.Tasks.Task<string> getRutaAsync(int idRuta) {
          return base.Channel.getRutaAsync(idRuta);
      }
      
      public int getIDAutocarRuta(int idRuta, string fecha) {
          return base.Channel.getIDAutocarRuta(idRuta, fecha);
      }
      
      public System.Threading.Tasks.Task<int> getIDAutocarRutaAsync(int idRuta, string fecha) {
          return base.Channel.getIDAutocarRutaAsync(idRuta, fecha);
      }
      
      public bool insertarPasajero_RutaAutocar(int idPasajero, int idAutocarRuta) {
          return base.Channel.insertarPasajero_RutaAutocar(idPasajero, idAutocarRuta);
      }
      
      public System.Threading.Tasks.Task<bool> insertarPasajero_RutaAutocarAsync(int idPasajero, int idAutocarRuta) {
          return base.Channel.insertarPasajero_RutaAutocarAsync(idPasajero, idAutocarRuta);
      }
      
      public bool eliminarPasajero_RutaAutocar(int idAutocarRutaPasajero) {
          return base.Channel.eliminarPasajero_RutaAutocar(idAutocarRutaPasajero);
      }
      
      public System.Threading.Tasks.Task<bool> eliminarPasajero_RutaAutocarAsync(int idAutocarRutaPasajero) {
          return base.Channel.eliminarPasajero_RutaAutocarAsync(idAutocarRutaPasajero);
      }
      
      public bool eliminarAutocarRuta(int idAutocarRuta) {
          return base.Channel.eliminarAutocarRuta(idAutocarRuta);
      }
      
      public System.Threading.Tasks.Task<bool> eliminarAutocarRutaAsync(int idAutocarRuta) {
          return base.Channel.eliminarAutocarRutaAsync(idAutocarRuta);
      }
      
      public bool modificarAutocarRuta(string fecha, int idAutocar, int idRuta, int idUsuario, int idAutocarRuta) {
          return base.Channel.modificarAutocarRuta(fecha, idAutocar, idRuta, idUsuario, idAutocarRuta);
      }
      
      public System.Threading.Tasks.Task<bool> modificarAutocarRutaAsync(string fecha, int idAutocar, int idRuta, int idUsuario, int idAutocarRuta) {
          return base.Channel.modificarAutocarRutaAsync(fecha, idAutocar, idRuta, idUsuario, idAutocarRuta);
      }
      
      public bool modificarPasajero_RutaAutocar(int idAutocarRutaPasajero, int idRutaAutocar) {
          return base.Channel.modificarPasajero_RutaAutocar(idAutocarRutaPasajero, idRutaAutocar);
      }
      
      public System.Threading.Tasks.Task<bool> modificarPasajero_RutaAutocarAsync(int idAutocarRutaPasajero, int idRutaAutocar) {
          return base.Channel.modificarPasajero_RutaAutocarAsync(idAutocarRutaPasajero, idRutaAutocar);
      }
      
      public int LoginUsuarios(string email, string password) {
          return base.Channel.LoginUsuarios(email, password);
      }
      
      public System.Threading.Tasks.Task<int> LoginUsuariosAsync(string email, string password) {
          return base.Channel.LoginUsuariosAsync(email, password);
      }
      
      public bool insertarUsuario(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook) {
          return base.Channel.insertarUsuario(fechaAlta, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, password, twitter, facebook);
      }
      
      public System.Threading.Tasks.Task<bool> insertarUsuarioAsync(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook) {
          return base.Channel.insertarUsuarioAsync(fechaAlta, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, password, twitter, facebook);
      }
      
      public bool modificarUsuario(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook, int idUsuario) {
          return base.Channel.modificarUsuario(fechaAlta, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, password, twitter, facebook, idUsuario);
      }
      
      public System.Threading.Tasks.Task<bool> modificarUsuarioAsync(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook, int idUsuario) {
          return base.Channel.modificarUsuarioAsync(fechaAlta, nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, password, twitter, facebook, idUsuario);
      }
      
      public bool eliminarUsuario(int idUsuario) {
          return base.Channel.eliminarUsuario(idUsuario);
      }
      
      public System.Threading.Tasks.Task<bool> eliminarUsuarioAsync(int idUsuario) {
          return base.Channel.eliminarUsuarioAsync(idUsuario);
      }
      
      public int getCountPuntosPaso(int idRuta) {
          return base.Channel.getCountPuntosPaso(idRuta);
      }
      
      public System.Threading.Tasks.Task<int> getCountPuntosPasoAsync(int idRuta) {
          return base.Channel.getCountPuntosPasoAsync(idRuta);
      }
      
      public string getPuntosPaso(int idRuta) {
          return base.Channel.getPuntosPaso(idRuta);
      }
      
      public System.Threading.Tasks.Task<string> getPuntosPasoAsync(int idRuta) {
          return base.Channel.getPuntosPasoAsync(idRuta);
      }
      
      public string getRutasPasajero(int idPasajero) {
          return base.Channel.getRutasPasajero(idPasajero);
      }
      
      public System.Threading.Tasks.Task<string> getRutasPasajeroAsync(int idPasajero) {
          return base.Channel.getRutasPasajeroAsync(idPasajero);
      }
      
      public string getPasajerosRuta(int idRuta) {
          return base.Channel.getPasajerosRuta(idRuta);
      }
      
      public System.Threading.Tasks.Task<string> getPasajerosRutaAsync(int idRuta) {
          return base.Channel.getPasajerosRutaAsync(idRuta);
      }
      
      public string getRutasHoy(int idUsuario) {
          return base.Channel.getRutasHoy(idUsuario);
      }
      
      public System.Threading.Tasks.Task<string> getRutasHoyAsync(int idUsuario) {
          return base.Channel.getRutasHoyAsync(idUsuario);
      }
      
      public int getCountRutasHoy(int idUsuario) {
          return base.Channel.getCountRutasHoy(idUsuario);
      }
      
      public System.Threading.Tasks.Task<int> getCountRutasHoyAsync(int idUsuario) {
          return base.Channel.getCountRutasHoyAsync(idUsuario);
      }
      
      public object[] Get_Pasajero(int idPasajero) {
          return base.Channel.Get_Pasajero(idPasajero);
      }
      
      public System.Threading.Tasks.Task<object[]> Get_PasajeroAsync(int idPasajero) {
          return base.Channel.Get_PasajeroAsync(idPasajero);
      }
      
      public System.Data.DataTable LstPasajeros() {
          return base.Channel.LstPasajeros();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstPasajerosAsync() {
          return base.Channel.LstPasajerosAsync();
      }
      
      public System.Data.DataTable SearchPasajeros(string cSearch) {
          return base.Channel.SearchPasajeros(cSearch);
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> SearchPasajerosAsync(string cSearch) {
          return base.Channel.SearchPasajerosAsync(cSearch);
      }
      
      public System.Data.DataTable LstAutocarRuta() {
          return base.Channel.LstAutocarRuta();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstAutocarRutaAsync() {
          return base.Channel.LstAutocarRutaAsync();
      }
      
      public System.Data.DataTable LstRuta() {
          return base.Channel.LstRuta();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstRutaAsync() {
          return base.Channel.LstRutaAsync();
      }
      
      public System.Data.DataTable LstAutocar() {
          return base.Channel.LstAutocar();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstAutocarAsync() {
          return base.Channel.LstAutocarAsync();
      }
      
      public System.Data.DataTable LstAutocarExtend() {
          return base.Channel.LstAutocarExtend();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstAutocarExtendAsync() {
          return base.Channel.LstAutocarExtendAsync();
      }
      
      public System.Data.DataTable SearchAutocar(string pSearch) {
          return base.Channel.SearchAutocar(pSearch);
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> SearchAutocarAsync(string pSearch) {
          return base.Channel.SearchAutocarAsync(pSearch);
      }
      
      public object[] Get_Usuario(int IdUsuario) {
          return base.Channel.Get_Usuario(IdUsuario);
      }
      
      public System.Threading.Tasks.Task<object[]> Get_UsuarioAsync(int IdUsuario) {
          return base.Channel.Get_UsuarioAsync(IdUsuario);
      }
      
      public System.Data.DataTable LstUsuarios() {
          return base.Channel.LstUsuarios();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstUsuariosAsync() {
          return base.Channel.LstUsuariosAsync();
      }
      
      public System.Data.DataTable SearchUsuarios(string cSearch) {
          return base.Channel.SearchUsuarios(cSearch);
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> SearchUsuariosAsync(string cSearch) {
          return base.Channel.SearchUsuariosAsync(cSearch);
      }
      
      public string Get_PosAutocar() {
          return base.Channel.Get_PosAutocar();
      }
      
      public System.Threading.Tasks.Task<string> Get_PosAutocarAsync() {
          return base.Channel.Get_PosAutocarAsync();
      }
      
      public System.Data.DataTable LstMarcas() {
          return base.Channel.LstMarcas();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstMarcasAsync() {
          return base.Channel.LstMarcasAsync();
      }
      
      public object[] Get_Autocar(int id) {
          return base.Channel.Get_Autocar(id);
      }
      
      public System.Threading.Tasks.Task<object[]> Get_AutocarAsync(int id) {
          return base.Channel.Get_AutocarAsync(id);
      }
      
      public System.Data.DataTable LstAgenda() {
          return base.Channel.LstAgenda();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> LstAgendaAsync() {
          return base.Channel.LstAgendaAsync();
      }
      
      public object[] Get_AutocarRuta(int id) {
          return base.Channel.Get_AutocarRuta(id);
      }
      
      public System.Threading.Tasks.Task<object[]> Get_AutocarRutaAsync(int id) {
          return base.Channel.Get_AutocarRutaAsync(id);
      }
      
      public System.Data.DataTable getEventosAutocarRuta() {
          return base.Channel.getEventosAutocarRuta();
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> getEventosAutocarRutaAsync() {
          return base.Channel.getEventosAutocarRutaAsync();
      }
      
      public bool insertarUbicacion(int idAutocarRuta, string fecha, string latitud, string longitud, string calle) {
          return base.Channel.insertarUbicacion(idAutocarRuta, fecha, latitud, longitud, calle);
      }
      
      public System.Threading.Tasks.Task<bool> insertarUbicacionAsync(int idAutocarRuta, string fecha, string latitud, string longitud, string calle) {
          return base.Channel.insertarUbicacionAsync(idAutocarRuta, fecha, latitud, longitud, calle);
      }
      
      public string getDetalleAutocarRuta(int idAutocarRuta) {
          return base.Channel.getDetalleAutocarRuta(idAutocarRuta);
      }
      
      public System.Threading.Tasks.Task<string> getDetalleAutocarRutaAsync(int idAutocarRuta) {
          return base.Channel.getDetalleAutocarRutaAsync(idAutocarRuta);
      }
      
      public bool insertarEventoAutocarRuta(int idAutocarRuta, int idEstado) {
          return base.Channel.insertarEventoAutocarRuta(idAutocarRuta, idEstado);
      }
      
      public System.Threading.Tasks.Task<bool> insertarEventoAutocarRutaAsync(int idAutocarRuta, int idEstado) {
          return base.Channel.insertarEventoAutocarRutaAsync(idAutocarRuta, idEstado);
      }
      
      public bool insertarEventoAgenda(int idUsuario, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color) {
          return base.Channel.insertarEventoAgenda(idUsuario, titulo, descripcion, inicio, fin, color);
      }
      
      public System.Threading.Tasks.Task<bool> insertarEventoAgendaAsync(int idUsuario, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color) {
          return base.Channel.insertarEventoAgendaAsync(idUsuario, titulo, descripcion, inicio, fin, color);
      }
      
      public System.Data.DataTable leerEventosAgenda(int idUsuario) {
          return base.Channel.leerEventosAgenda(idUsuario);
      }
      
      public System.Threading.Tasks.Task<System.Data.DataTable> leerEventosAgendaAsync(int idUsuario) {
          return base.Channel.leerEventosAgendaAsync(idUsuario);
      }
      
      public string[] leerColorEventosAgenda(int idAgenda) {
          return base.Channel.leerColorEventosAgenda(idAgenda);
      }
      
      public System.Threading.Tasks.Task<string[]> leerColorEventosAgendaAsync(int idAgenda) {
          return base.Channel.leerColorEventosAgendaAsync(idAgenda);
      }
      
      public bool eliminarEventoAgenda(int idAgenda) {
          return base.Channel.eliminarEventoAgenda(idAgenda);
      }
      
      public System.Threading.Tasks.Task<bool> eliminarEventoAgendaAsync(int idAgenda) {
          return base.Channel.eliminarEventoAgendaAsync(idAgenda);
      }
      
      public bool modificarEventoAgenda(int idAgenda, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color) {
          return base.Channel.modificarEventoAgenda(idAgenda, titulo, descripcion, inicio, fin, color);
      }
      
      public System.Threading.Tasks.Task<bool> modificarEventoAgendaAsync(int idAgenda, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color) {
          return base.Channel.modificarEventoAgendaAsync(idAgenda, titulo, descripcion, inicio, fin, color);
      }
  }
}
