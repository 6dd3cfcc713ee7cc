-- TeltaLin: esquema de la base de datos (SQL Server) y datos iniciales.
-- Se ejecuta sobre una base vacía, por ejemplo: sqlcmd -S 127.0.0.1 -d TeltaLin -i db/TeltaLin.sql

CREATE TABLE Paciente (
    IdPaciente INT IDENTITY(1,1) PRIMARY KEY,
    Nombre NVARCHAR(100) NOT NULL,
    ApellidoPaterno NVARCHAR(100) NOT NULL,
    ApellidoMaterno NVARCHAR(100) NULL,
    FechaNacimiento DATE NOT NULL,
    Sexo NVARCHAR(20) NULL,
    Telefono NVARCHAR(20) NULL,
    -- Paciente_Nuevo registra pacientes sin CURP; en SQL Server la restricción admite un solo CURP nulo.
    CURP NVARCHAR(18) NULL CONSTRAINT UQ_Paciente_CURP UNIQUE,
    Correo NVARCHAR(100) NULL,
    FechaRegistro DATE NOT NULL DEFAULT (GETDATE()),
    EspecialidadDeseada NVARCHAR(100) NULL
);
GO

CREATE TABLE Medico (
    IdMedico INT IDENTITY(1,1) PRIMARY KEY,
    Nombre NVARCHAR(100) NOT NULL,
    ApellidoPaterno NVARCHAR(100) NULL,
    ApellidoMaterno NVARCHAR(100) NULL,
    Especialidad NVARCHAR(100) NULL,
    Telefono NVARCHAR(20) NULL,
    Correo NVARCHAR(100) NULL,
    Id_Resultados INT NULL
);
GO

CREATE TABLE Consultorio (
    IdConsultorio INT IDENTITY(1,1) PRIMARY KEY,
    Nombre NVARCHAR(100) NOT NULL,
    Ubicacion NVARCHAR(150) NULL,
    Descripcion NVARCHAR(250) NULL,
    Activo INT NOT NULL
);
GO

CREATE TABLE Cita (
    IdCita INT IDENTITY(1,1) PRIMARY KEY,
    Fecha DATE NOT NULL,
    Hora TIME(0) NOT NULL,
    Motivo NVARCHAR(250) NULL,
    IdPaciente INT NOT NULL,
    IdMedico INT NOT NULL,
    IdConsultorio INT NULL
);
GO

CREATE TABLE Expediente (
    Id_Expediente INT IDENTITY(1,1) PRIMARY KEY,
    Historial_Clinico NVARCHAR(500) NOT NULL,
    Id_Paciente INT NOT NULL,
    Id_Medico INT NOT NULL
);
GO

CREATE TABLE Diagnostico (
    Id_Diagnostico INT IDENTITY(1,1) PRIMARY KEY,
    Descripcion NVARCHAR(500) NOT NULL,
    Fecha DATE NOT NULL,
    Id_Expediente INT NOT NULL
);
GO

CREATE TABLE Antecedentes (
    Id_Antecedente INT IDENTITY(1,1) PRIMARY KEY,
    Id_Expediente INT NOT NULL,
    Tipo NVARCHAR(100) NOT NULL,
    Descripcion NVARCHAR(500) NULL,
    Gravedad NVARCHAR(50) NULL,
    Fecha_Registro DATE NOT NULL
);
GO

CREATE TABLE Tratamiento (
    IdTratamiento INT IDENTITY(1,1) PRIMARY KEY,
    Nombre NVARCHAR(100) NOT NULL,
    Descripcion NVARCHAR(500) NULL,
    FechaInicio DATE NOT NULL,
    FechaFin DATE NOT NULL,
    IdPaciente INT NOT NULL,
    IdMedico INT NOT NULL
);
GO

CREATE TABLE Detalles_Tratamiento (
    Id_Detalle_Tratamiento INT IDENTITY(1,1) PRIMARY KEY,
    Id_Tratamiento INT NOT NULL,
    Frecuencia NVARCHAR(100) NULL,
    Duracion_Dias INT NULL,
    Instrucciones_Especificas NVARCHAR(500) NULL
);
GO

CREATE TABLE Prescripciones (
    Id_Prescripcion INT IDENTITY(1,1) PRIMARY KEY,
    Id_Expediente INT NOT NULL,
    Id_Medico INT NOT NULL,
    Id_Tratamiento INT NOT NULL,
    Fecha_Prescripcion DATE NOT NULL,
    Fecha_Inicio DATE NOT NULL,
    Fecha_Fin DATE NOT NULL,
    Observaciones NVARCHAR(500) NULL,
    Estado NVARCHAR(50) NULL
);
GO

CREATE TABLE Procedimiento (
    Id_Procedimiento INT IDENTITY(1,1) PRIMARY KEY,
    Id_Tratamiento INT NOT NULL,
    Nombre NVARCHAR(100) NOT NULL,
    Descripcion NVARCHAR(500) NULL,
    Fecha DATE NOT NULL
);
GO

CREATE TABLE Sesion_Terapeutica (
    Id_Sesion INT IDENTITY(1,1) PRIMARY KEY,
    Id_Paciente INT NOT NULL,
    Id_Psicologo INT NOT NULL,
    Fecha DATE NOT NULL,
    Observaciones NVARCHAR(500) NULL
);
GO

CREATE TABLE Laboratorista (
    IdLaboratorista INT IDENTITY(1,1) PRIMARY KEY,
    Nombre NVARCHAR(100) NOT NULL,
    Correo NVARCHAR(100) NULL,
    Telefono NVARCHAR(20) NULL
);
GO

CREATE TABLE ResultadoLaboratorio (
    IdResultado INT IDENTITY(1,1) PRIMARY KEY,
    TipoEstudio NVARCHAR(100) NOT NULL,
    Resultado NVARCHAR(500) NULL,
    Fecha DATE NOT NULL,
    IdPaciente INT NOT NULL,
    IdLaboratorista INT NOT NULL
);
GO

CREATE TABLE HistorialMedico (
    IdHistorial INT IDENTITY(1,1) PRIMARY KEY,
    IdPaciente INT NOT NULL,
    FechaConsulta DATE NOT NULL,
    Sintomas NVARCHAR(500) NULL,
    Diagnostico NVARCHAR(500) NULL,
    TratamientoSugerido NVARCHAR(500) NULL,
    Observaciones NVARCHAR(500) NULL,
    IdMedico INT NOT NULL,
    Psicologo NVARCHAR(100) NULL
);
GO

CREATE TABLE Pago (
    IdPago INT IDENTITY(1,1) PRIMARY KEY,
    Monto DECIMAL(10,2) NOT NULL,
    Fecha DATE NOT NULL,
    MetodoPago NVARCHAR(50) NULL,
    IdTratamiento INT NULL
);
GO

CREATE TABLE Usuario (
    IdUsuario INT IDENTITY(1,1) PRIMARY KEY,
    NombreUsuario NVARCHAR(100) NOT NULL,
    Correo NVARCHAR(100) NULL,
    ContrasenaHash NVARCHAR(256) NOT NULL
);
GO

CREATE TABLE Recepcion (
    Id_Recepcion INT IDENTITY(1,1) PRIMARY KEY,
    Nombre_Usuario NVARCHAR(100) NOT NULL,
    Contrasena_Hash NVARCHAR(256) NOT NULL,
    Fecha_Registro DATE NOT NULL,
    Ultimo_Acceso TIME(0) NULL,
    Activo INT NOT NULL,
    Id_Paciente INT NULL,
    Id_Cita INT NULL,
    Id_Paciente_Existe INT NULL,
    Id_Expediente INT NULL
);
GO

CREATE TABLE Rol (
    Id_Rol INT IDENTITY(1,1) PRIMARY KEY,
    Nombre NVARCHAR(100) NOT NULL,
    Descripcion NVARCHAR(250) NULL
);
GO

CREATE TABLE Permiso (
    Id_Permiso INT IDENTITY(1,1) PRIMARY KEY,
    Nombre NVARCHAR(100) NOT NULL,
    Descripcion NVARCHAR(250) NULL,
    Codigo INT NOT NULL
);
GO

CREATE TABLE Rol_Permiso (
    Id_Rol INT NOT NULL,
    Id_Permiso INT NOT NULL,
    PRIMARY KEY (Id_Rol, Id_Permiso)
);
GO

CREATE TABLE Usuario_Rol (
    Id_Usuario_Rol INT IDENTITY(1,1) PRIMARY KEY,
    Id_Recepcion INT NOT NULL,
    Id_Rol INT NOT NULL,
    Fecha_Asignacion DATE NOT NULL,
    CONSTRAINT UQ_Usuario_Rol UNIQUE (Id_Recepcion, Id_Rol)
);
GO

-- Horarios de cada médico: cada día desde hoy (400 días) y cada hora de 09:00 a 17:00;
-- 'Ocupado' cuando una cita tiene ese médico, fecha y hora.
CREATE VIEW Vista_Medicos_Todos AS
WITH Numeros AS (
    SELECT 0 AS n
    UNION ALL
    SELECT n + 1 FROM Numeros WHERE n < 19
),
Dias AS (
    SELECT DATEADD(DAY, a.n * 20 + b.n, CAST(GETDATE() AS DATE)) AS Fecha
    FROM Numeros a CROSS JOIN Numeros b
),
Horas AS (
    SELECT CAST('09:00' AS TIME(0)) AS Hora
    UNION ALL
    SELECT DATEADD(HOUR, 1, Hora) FROM Horas WHERE Hora < '17:00'
)
SELECT m.IdMedico, d.Fecha, h.Hora,
       CASE WHEN EXISTS (SELECT 1 FROM Cita c
                         WHERE c.IdMedico = m.IdMedico AND c.Fecha = d.Fecha AND c.Hora = h.Hora)
            THEN 'Ocupado' ELSE 'Disponible' END AS Estado
FROM Medico m
CROSS JOIN Dias d
CROSS JOIN Horas h;
GO

-- Datos iniciales
INSERT INTO Medico (Nombre, ApellidoPaterno, ApellidoMaterno, Especialidad, Telefono, Correo, Id_Resultados)
VALUES ('Ana', 'López', 'García', 'Ginecología', '5512345601', 'ana.lopez@teltalin.mx', 0),
       ('Carlos', 'Ruiz', 'Méndez', 'Urología', '5512345602', 'carlos.ruiz@teltalin.mx', 0),
       ('Laura', 'Torres', 'Vega', 'Biología de la reproducción', '5512345603', 'laura.torres@teltalin.mx', 0),
       ('Miguel', 'Hernández', 'Soto', 'Psicología', '5512345604', 'miguel.hernandez@teltalin.mx', 0);
GO

INSERT INTO Consultorio (Nombre, Ubicacion, Descripcion, Activo)
VALUES ('Consultorio 1', 'Planta baja', 'Consulta general', 1);
GO

INSERT INTO Usuario (NombreUsuario, Correo, ContrasenaHash)
VALUES ('admin', 'admin@teltalin.mx', 'admin123');
GO
