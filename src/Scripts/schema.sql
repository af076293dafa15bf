create table area (idArea int primary key, descripcion varchar(100), idEmpleado int, aplicaRequisicion int, estatus int);
create table empleado (idEmpleado int primary key, idPersona int);
create table persona (idPersona int primary key, nombre varchar(50), apellidoPaterno varchar(50), apellidoMaterno varchar(50));
create table empleado_area (idEmpleadoArea int primary key, idEmpleado int, idArea int);
create table requisicion (idRequisicion int primary key, consecutivo int, idSucursal int, idAreaOrigen int, idAreaDestino int, estatus int, comentarios varchar(200), comentariosEstatus varchar(200), chofer int, idCamion int, fechaCreacion datetime);
