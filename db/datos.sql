-- Filas de inicio: catálogos, un comprador, un socio y sus usuarios
insert into mmt_pais values (1, 'Guatemala'), (2, 'El Salvador'), (3, 'Honduras'), (4, 'Estados Unidos'), (5, 'Alemania');
insert into mmt_certificacion values (1, 'Comercio Justo'), (2, 'Orgánico'), (3, 'Rainforest Alliance');
insert into perfilproducto values (1, 'Alimentos'), (2, 'Textiles'), (3, 'Artesanías');
insert into mmt_actividadcomercial (actividadcomercial, usuarioingresa) values ('Importador', 'admin'), ('Distribuidor', 'admin'), ('Minorista', 'admin');
insert into mmt_categoriaproducto (nombrecategoriaproducto, idperfilproducto, usuarioingresa) values ('Café', 1, 'admin'), ('Cacao', 1, 'admin'), ('Tejidos', 2, 'admin');

insert into mmt_comprador (nombrecomercial, direccion, idpais, paginaweb, numerotelefono, otraactividadcomercial, numerocentrosdistribucion, formaimportacion, otraformapago, aniofundacion)
values ('Importadora del Norte', '5th Avenue 100, New York', 4, 'www.importadoranorte.com', '+1 212 555 0100', 'Tostador', 4, 'D', 'Carta de crédito', 1998);
insert into mmt_socio (nombrecomercial, direccion, usuariosype, paginaweb, numerotelefono, numeroempleados, aniofundacion, otroscompradorbusca, detalletipocompradorbusca, clientecontactoinmediato)
values ('Café de Altura', '6a avenida 10-20, Antigua Guatemala', 'cafe.altura', 'www.cafealtura.com.gt', '+502 7832 0000', 35, 2005, 'Tiendas de especialidad', 'Tostadores de café de especialidad', 'Importadora del Norte');

-- el comprador es 1, el socio 2
insert into seg_usuario (idusuario, tipousuario, clave, esclavetemporal, nombreusuario, esadministrador) values ('admin', 2, encode(sha256('Temporal1'), 'hex'), 'S', 'Administrador', true);
insert into seg_usuario (idusuario, tipousuario, clave, idioma, nombreusuario, idperfil) values ('comprador', 2, encode(sha256('Comprador1'), 'hex'), 2, 'Usuario comprador', 1);
insert into seg_usuario (idusuario, tipousuario, clave, nombreusuario, idperfil) values ('socio', 2, encode(sha256('Socio1'), 'hex'), 'Usuario socio', 2);

insert into mmt_contacto values (1, 'Mary Smith', 'Compras', 'mary@importadoranorte.com', '+1 212 555 0101', 'mary.txt'), (2, 'Luis Pérez', 'Ventas', 'luis@cafealtura.com.gt', '+502 5555 0000', 'luis.txt');
insert into mmt_compradorcertificacion values (1, 1), (1, 2), (1, 3);
insert into mmt_compradorimportacion values (1, 'C', 'Café verde', '200 t'), (1, 'G', 'Cardamomo', '50 t');
insert into mmt_compradoractividad values (1, 1), (1, 2);
insert into mmt_compradordistribucion values (1, 'Nueva York');
insert into mmt_compradordistribuidor values (1, 'Distribuidora Atlántico');
insert into mmt_compradorformapago values (1, 'Transferencia');
insert into mmt_compradorplazocredito values (1, '30 días');
insert into mmt_compradorferia values (1, 'Specialty Coffee Expo');

insert into mmt_sociocertificacion values (2, 1, 'cert-comercio-justo.txt'), (2, 3, 'cert-rainforest.txt');
insert into mmt_sociopaisexporta values (2, 4);
insert into mmt_sociomercado values (2, 5);
insert into mmt_sociocrecimiento values (2, 2025, 12.50);
insert into mmt_sociomercadocontactar values (2, 4), (2, 5);
insert into mmt_socioperfilcomprador values (2, 1);
insert into mmt_sociodocadjunto values (2, 'Catálogo', 'Documentos/catalogo.txt');
