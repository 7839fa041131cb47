-- Esquema de la base de datos connecting (PostgreSQL)
create table seg_usuario (
    idusuario text primary key,
    tipousuario int not null,
    clave text,
    esclavetemporal text not null default 'N',
    fechavencimiento timestamp not null default now() + interval '90 days',
    idioma int not null default 1,
    correoelectronico text,
    nombreusuario text,
    fechamodifica timestamp,
    ultimoacceso timestamp,
    esadministrador boolean not null default false,
    idperfil int not null default 0
);

create table mmt_pais (idpais int primary key, nombrepais text not null);
create table mmt_certificacion (idcertificacion int primary key, nombrecertificacion text not null);
create table perfilproducto (idperfilproducto int primary key, nombreperfilproducto text not null);

create table mmt_actividadcomercial (
    idactividadcomercial serial primary key,
    actividadcomercial text not null,
    usuarioingresa text,
    fechaingresa timestamp not null default now(),
    usuariomodifica text,
    fechamodifica timestamp,
    usuarioborra text
);

create table mmt_categoriaproducto (
    idcategoriaproducto serial primary key,
    nombrecategoriaproducto text not null,
    idperfilproducto int not null references perfilproducto,
    usuarioingresa text,
    fechaingresa timestamp not null default now(),
    usuariomodifica text,
    fechamodifica timestamp,
    usuarioborra text
);

-- compradores y socios comparten los ids de perfil
create sequence perfil_seq;

create table mmt_comprador (
    idcomprador int primary key default nextval('perfil_seq'),
    nombrecomercial text not null,
    direccion text,
    idpais int references mmt_pais,
    paginaweb text,
    numerotelefono text,
    otraactividadcomercial text,
    numerocentrosdistribucion int not null default 0,
    formaimportacion text,
    otraformapago text,
    aniofundacion int not null default 0
);

create table mmt_socio (
    idsocio int primary key default nextval('perfil_seq'),
    nombrecomercial text not null,
    direccion text,
    usuariosype text,
    paginaweb text,
    numerotelefono text,
    numeroempleados int not null default 0,
    aniofundacion int not null default 0,
    otroscompradorbusca text,
    detalletipocompradorbusca text,
    clientecontactoinmediato text
);

create table mmt_contacto (idperfil int not null, nombrecontacto text, puesto text, correoelectronico text, numerotelefono text, archivo text);

create table mmt_compradorcertificacion (idcomprador int references mmt_comprador, idcertificacion int references mmt_certificacion);
create table mmt_compradorimportacion (idcomprador int references mmt_comprador, tipo text not null, nombreproducto text, volumen text);
create table mmt_compradoractividad (idcomprador int references mmt_comprador, idactividadcomercial int references mmt_actividadcomercial);
create table mmt_compradordistribucion (idcomprador int references mmt_comprador, ubicacion text);
create table mmt_compradordistribuidor (idcomprador int references mmt_comprador, nombredistribuidor text);
create table mmt_compradorformapago (idcomprador int references mmt_comprador, formapago text);
create table mmt_compradorplazocredito (idcomprador int references mmt_comprador, plazocredito text);
create table mmt_compradorferia (idcomprador int references mmt_comprador, nombreferia text);

create table mmt_sociocertificacion (idsocio int references mmt_socio, idcertificacion int references mmt_certificacion, archivo text);
create table mmt_sociopaisexporta (idsocio int references mmt_socio, idpais int references mmt_pais);
create table mmt_sociomercado (idsocio int references mmt_socio, idpais int references mmt_pais);
create table mmt_sociocrecimiento (idsocio int references mmt_socio, anio int, porcentaje numeric(5,2));
create table mmt_sociomercadocontactar (idsocio int references mmt_socio, idpais int references mmt_pais);
create table mmt_socioperfilcomprador (idsocio int references mmt_socio, idactividadcomercial int references mmt_actividadcomercial);
create table mmt_sociodocadjunto (idsocio int references mmt_socio, nombrearchivo text, ubicacion text);
