-- Fleet database of the GestorFlotas and SQL Server stand-ins (SQLite). Dates are stored as
-- 'yyyy-MM-dd HH:mm:ss' text.
CREATE TABLE Usuario (IdUsuario INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT, NIF TEXT, Pais TEXT, Provincia TEXT,
  Localidad TEXT, CP TEXT, Direccion TEXT, TelefonoFijo TEXT, TelefonoMovil TEXT, Email TEXT, Password TEXT,
  Twitter TEXT, Facebook TEXT, Admin INTEGER NOT NULL DEFAULT 0, FechaAlta DATETIME);
CREATE TABLE Pasajero (IdPasajero INTEGER PRIMARY KEY AUTOINCREMENT, FechaNacimiento DATETIME, Nombre TEXT, NIF TEXT,
  Pais TEXT, Provincia TEXT, Localidad TEXT, CP TEXT, Direccion TEXT, TelefonoFijo TEXT, TelefonoMovil TEXT,
  Email TEXT, FechaAlta DATETIME);
CREATE TABLE Marca (IdMarca INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT NOT NULL UNIQUE);
CREATE TABLE Autocar (IdAutocar INTEGER PRIMARY KEY AUTOINCREMENT, Matricula TEXT, IdMarca INTEGER REFERENCES Marca,
  Modelo TEXT, NumPolizaSeguro TEXT, Aseguradora TEXT, FechaAlta DATETIME);
CREATE TABLE Ruta (IdRuta INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT);
CREATE TABLE PuntoPaso (IdPuntoPaso INTEGER PRIMARY KEY AUTOINCREMENT, IdRuta INTEGER REFERENCES Ruta, Latitud TEXT, Longitud TEXT);
CREATE TABLE AutocarRuta (IdAutocarRuta INTEGER PRIMARY KEY AUTOINCREMENT, Fecha DATETIME, IdAutocar INTEGER REFERENCES Autocar,
  IdRuta INTEGER REFERENCES Ruta, IdUsuario INTEGER REFERENCES Usuario);
CREATE TABLE PasajeroAutocarRuta (IdAutocarRutaPasajero INTEGER PRIMARY KEY AUTOINCREMENT, IdPasajero INTEGER REFERENCES Pasajero,
  IdAutocarRuta INTEGER REFERENCES AutocarRuta);
CREATE TABLE Agenda (IdAgenda INTEGER PRIMARY KEY AUTOINCREMENT, IdUsuario INTEGER REFERENCES Usuario, Asunto TEXT,
  Comentarios TEXT, Comienza DATETIME, Acaba DATETIME, Color TEXT);
-- Written by the coaches, not by this application.
CREATE TABLE EventoAutocarRuta (IdEventoAutocarRuta INTEGER PRIMARY KEY AUTOINCREMENT, IdAutocarRuta INTEGER REFERENCES AutocarRuta,
  Estado TEXT, Fecha DATETIME);
CREATE TABLE AutocarRutaPosicion (IdAutocarRutaPosicion INTEGER PRIMARY KEY AUTOINCREMENT, IdAutocarRuta INTEGER NOT NULL,
  Latitud TEXT NOT NULL, Longitud TEXT NOT NULL, Fecha TEXT NOT NULL);
-- Written by the routing office: the line's points as "lng;lat lng;lat ...".
CREATE TABLE RutaLinea (IdRutaLinea INTEGER PRIMARY KEY AUTOINCREMENT, IdRuta INTEGER NOT NULL, Linea TEXT NOT NULL);
CREATE TABLE PuntoLinea (IdPuntoLinea INTEGER PRIMARY KEY AUTOINCREMENT, IdRuta INTEGER NOT NULL, Latitud TEXT, Longitud TEXT, Distancia TEXT);

-- Stored procedures of the SQL Server database, run by the SQL Server stand-in with their parameters.
CREATE TABLE Procedimiento (Nombre TEXT PRIMARY KEY, Sentencia TEXT NOT NULL);
INSERT INTO Procedimiento VALUES ('proximaRutaWorker',
  'SELECT IdRuta FROM RutaLinea WHERE IdRuta NOT IN (SELECT IdRuta FROM PuntoLinea) ORDER BY IdRutaLinea LIMIT 1');
INSERT INTO Procedimiento VALUES ('ADD_PUNTO_LINEA',
  'INSERT INTO PuntoLinea (IdRuta, Latitud, Longitud, Distancia) VALUES (@RutaId, @latitud, @longitud, @distancia)');

INSERT INTO Usuario (Nombre, NIF, Pais, Provincia, Localidad, CP, Direccion, TelefonoFijo, TelefonoMovil, Email, Password, Twitter, Facebook, Admin, FechaAlta)
  VALUES ('Administrador', '00000000T', 'España', 'Madrid', 'Madrid', '28001', 'Calle Mayor 1', '910000000', '600000000',
          'admin@gestbus.local', 'admin', '', '', 1, '2026-01-01 00:00:00');
INSERT INTO Marca (Nombre) VALUES ('Irizar'), ('MAN'), ('Mercedes-Benz'), ('Scania'), ('Setra'), ('Volvo');
