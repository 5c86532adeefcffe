namespace GEST_BUS.GestorFlotas {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://203.0.113.10:5551", ConfigurationName="GestorFlotas.GestorFlotasSoap")]
    public interface GestorFlotasSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarPasajero", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarPasajero(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarPasajero", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarPasajeroAsync(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarPasajero", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool modificarPasajero(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarPasajero", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> modificarPasajeroAsync(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarPasajero", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool eliminarPasajero(int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarPasajero", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> eliminarPasajeroAsync(int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int insertarRuta(string nombre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<int> insertarRutaAsync(string nombre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarPuntoPaso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarPuntoPaso(int idRuta, string latitud, string longitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarPuntoPaso", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarPuntoPasoAsync(int idRuta, string latitud, string longitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool eliminarRuta(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> eliminarRutaAsync(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool modificarRuta(string nombre, string latInicio, string lonInicio, string latFinal, string lonFinal, int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> modificarRutaAsync(string nombre, string latInicio, string lonInicio, string latFinal, string lonFinal, int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarAutocar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarAutocar(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarAutocarAsync(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarAutocar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool eliminarAutocar(int idAutocar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> eliminarAutocarAsync(int idAutocar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarAutocar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool modificarAutocar(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora, int idAutocar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> modificarAutocarAsync(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora, int idAutocar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarAutocarRuta(string fecha, int idAutocar, int idRuta, int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarAutocarRutaAsync(string fecha, int idAutocar, int idRuta, int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getRuta(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getRutaAsync(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getIDAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int getIDAutocarRuta(int idRuta, string fecha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getIDAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<int> getIDAutocarRutaAsync(int idRuta, string fecha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarPasajero_RutaAutocar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarPasajero_RutaAutocar(int idPasajero, int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarPasajero_RutaAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarPasajero_RutaAutocarAsync(int idPasajero, int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarPasajero_RutaAutocar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool eliminarPasajero_RutaAutocar(int idAutocarRutaPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarPasajero_RutaAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> eliminarPasajero_RutaAutocarAsync(int idAutocarRutaPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool eliminarAutocarRuta(int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> eliminarAutocarRutaAsync(int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool modificarAutocarRuta(string fecha, int idAutocar, int idRuta, int idUsuario, int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> modificarAutocarRutaAsync(string fecha, int idAutocar, int idRuta, int idUsuario, int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarPasajero_RutaAutocar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool modificarPasajero_RutaAutocar(int idAutocarRutaPasajero, int idRutaAutocar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarPasajero_RutaAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> modificarPasajero_RutaAutocarAsync(int idAutocarRutaPasajero, int idRutaAutocar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LoginUsuarios", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int LoginUsuarios(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LoginUsuarios", ReplyAction="*")]
        System.Threading.Tasks.Task<int> LoginUsuariosAsync(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarUsuario(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarUsuarioAsync(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool modificarUsuario(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook, int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> modificarUsuarioAsync(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook, int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool eliminarUsuario(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> eliminarUsuarioAsync(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getCountPuntosPaso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int getCountPuntosPaso(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getCountPuntosPaso", ReplyAction="*")]
        System.Threading.Tasks.Task<int> getCountPuntosPasoAsync(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getPuntosPaso", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getPuntosPaso(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getPuntosPaso", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getPuntosPasoAsync(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getRutasPasajero", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getRutasPasajero(int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getRutasPasajero", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getRutasPasajeroAsync(int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getPasajerosRuta", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getPasajerosRuta(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getPasajerosRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getPasajerosRutaAsync(int idRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getRutasHoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getRutasHoy(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getRutasHoy", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getRutasHoyAsync(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getCountRutasHoy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int getCountRutasHoy(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getCountRutasHoy", ReplyAction="*")]
        System.Threading.Tasks.Task<int> getCountRutasHoyAsync(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_Pasajero", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] Get_Pasajero(int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_Pasajero", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> Get_PasajeroAsync(int idPasajero);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstPasajeros", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstPasajeros();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstPasajeros", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstPasajerosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/SearchPasajeros", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable SearchPasajeros(string cSearch);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/SearchPasajeros", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> SearchPasajerosAsync(string cSearch);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstAutocarRuta();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstAutocarRutaAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstRuta", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstRuta();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstRutaAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAutocar", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstAutocar();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstAutocarAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAutocarExtend", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstAutocarExtend();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAutocarExtend", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstAutocarExtendAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/SearchAutocar", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable SearchAutocar(string pSearch);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/SearchAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> SearchAutocarAsync(string pSearch);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_Usuario", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] Get_Usuario(int IdUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_Usuario", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> Get_UsuarioAsync(int IdUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstUsuarios", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstUsuarios();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstUsuarios", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstUsuariosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/SearchUsuarios", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable SearchUsuarios(string cSearch);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/SearchUsuarios", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> SearchUsuariosAsync(string cSearch);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_PosAutocar", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Get_PosAutocar();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_PosAutocar", ReplyAction="*")]
        System.Threading.Tasks.Task<string> Get_PosAutocarAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstMarcas", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstMarcas();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstMarcas", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstMarcasAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_Autocar", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] Get_Autocar(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_Autocar", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> Get_AutocarAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAgenda", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable LstAgenda();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/LstAgenda", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> LstAgendaAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_AutocarRuta", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] Get_AutocarRuta(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/Get_AutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> Get_AutocarRutaAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getEventosAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable getEventosAutocarRuta();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getEventosAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getEventosAutocarRutaAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarUbicacion", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarUbicacion(int idAutocarRuta, string fecha, string latitud, string longitud, string calle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarUbicacion", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarUbicacionAsync(int idAutocarRuta, string fecha, string latitud, string longitud, string calle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getDetalleAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getDetalleAutocarRuta(int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/getDetalleAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getDetalleAutocarRutaAsync(int idAutocarRuta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarEventoAutocarRuta", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarEventoAutocarRuta(int idAutocarRuta, int idEstado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarEventoAutocarRuta", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarEventoAutocarRutaAsync(int idAutocarRuta, int idEstado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarEventoAgenda", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool insertarEventoAgenda(int idUsuario, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/insertarEventoAgenda", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> insertarEventoAgendaAsync(int idUsuario, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/leerEventosAgenda", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable leerEventosAgenda(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/leerEventosAgenda", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> leerEventosAgendaAsync(int idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/leerColorEventosAgenda", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] leerColorEventosAgenda(int idAgenda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/leerColorEventosAgenda", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> leerColorEventosAgendaAsync(int idAgenda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarEventoAgenda", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool eliminarEventoAgenda(int idAgenda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/eliminarEventoAgenda", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> eliminarEventoAgendaAsync(int idAgenda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarEventoAgenda", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool modificarEventoAgenda(int idAgenda, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://203.0.113.10:5551/modificarEventoAgenda", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> modificarEventoAgendaAsync(int idAgenda, string titulo, string descripcion, System.DateTime inicio, System.DateTime fin, string color);
    }
}
