-- Schema of Punto_venta for MariaDB / MySQL, with the first account, branch and user.

CREATE TABLE cuenta_o (
  cue_id_cuenta INT AUTO_INCREMENT PRIMARY KEY,
  cue_correo VARCHAR(100) NOT NULL DEFAULT '',
  cue_vencimiento DATETIME NOT NULL
);

CREATE TABLE sucursal_o (
  suc_id_sucursal INT AUTO_INCREMENT PRIMARY KEY,
  suc_sucursal VARCHAR(100) NOT NULL,
  suc_encabezado VARCHAR(255) NOT NULL DEFAULT '',
  suc_tamano VARCHAR(20) NOT NULL DEFAULT '',
  suc_nombreimpresora VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE usuario_o (
  usu_id_usuario INT AUTO_INCREMENT PRIMARY KEY,
  usu_usuario VARCHAR(50) NOT NULL UNIQUE,
  usu_nombre VARCHAR(100) NOT NULL,
  usu_contrasena VARCHAR(100) COLLATE utf8mb4_bin NOT NULL, -- compared letter case and all
  usu_rol VARCHAR(20) NOT NULL DEFAULT '',
  usu_estatus VARCHAR(20) NOT NULL DEFAULT '',
  usu_id_sucursal INT NOT NULL,
  usu_id_cuenta INT NOT NULL
);

CREATE TABLE clientes_o (
  cli_id_cliente INT AUTO_INCREMENT PRIMARY KEY,
  cli_nombre VARCHAR(100) NOT NULL,
  cli_telefono VARCHAR(20) NOT NULL DEFAULT '',
  cli_correo VARCHAR(100) NOT NULL DEFAULT '',
  cli_deuda DECIMAL(12,2) NOT NULL DEFAULT 0,
  cli_id_cuenta INT NOT NULL
);

CREATE TABLE marca_o (
  mar_id_marca INT AUTO_INCREMENT PRIMARY KEY,
  mar_descripcion VARCHAR(100) NOT NULL
);

CREATE TABLE modelo_o (
  mod_id_modelo INT AUTO_INCREMENT PRIMARY KEY,
  mod_descripcion VARCHAR(100) NOT NULL,
  mod_id_marca INT NOT NULL
);

CREATE TABLE articulo_o (
  art_id_articulo INT AUTO_INCREMENT PRIMARY KEY,
  art_codigo VARCHAR(50) NOT NULL,
  art_descripcion VARCHAR(255) NOT NULL,
  art_cantidad INT NOT NULL DEFAULT 0,
  art_precio DECIMAL(12,2) NOT NULL DEFAULT 0,
  art_preciodollar DECIMAL(12,2) NOT NULL DEFAULT 0,
  art_preciounitario DECIMAL(12,2) NOT NULL DEFAULT 0,
  art_tipoarticulo VARCHAR(50) NOT NULL DEFAULT '',
  art_id_marca INT NOT NULL,
  art_id_modelo INT NOT NULL,
  art_id_sucursal INT NOT NULL,
  art_id_cuenta INT NOT NULL
);

CREATE TABLE historial_articulo_o (
  ha_id_historialarticulo INT AUTO_INCREMENT PRIMARY KEY,
  ha_codigo VARCHAR(50) NOT NULL,
  ha_cantidad INT NOT NULL,
  ha_preciounitario DECIMAL(12,2) NOT NULL DEFAULT 0,
  ha_usuario VARCHAR(100) NOT NULL DEFAULT '',
  ha_fecha DATETIME NOT NULL,
  ha_id_sucursal INT NOT NULL,
  ha_id_cuenta INT NOT NULL
);

CREATE TABLE tipo_cambio_o (
  tc_id_cuenta INT PRIMARY KEY,
  tc_tipocambio DECIMAL(12,2) NOT NULL
);

-- ven_id_cliente, ven_saldofecha and ven_observaciones are text: a return writes '' into them.
CREATE TABLE venta_o (
  ven_id_venta INT AUTO_INCREMENT PRIMARY KEY,
  ven_fecha DATETIME NOT NULL,
  ven_pesos DECIMAL(12,2) NOT NULL DEFAULT 0,
  ven_dolar DECIMAL(12,2) NOT NULL DEFAULT 0,
  ven_tarjeta DECIMAL(12,2) NOT NULL DEFAULT 0,
  ven_totalpesos DECIMAL(12,2) NOT NULL DEFAULT 0,
  ven_cambio DECIMAL(12,2) NOT NULL DEFAULT 0,
  ven_credito DECIMAL(12,2) NOT NULL DEFAULT 0,
  ven_abono DECIMAL(12,2) NOT NULL DEFAULT 0,
  ven_id_cliente VARCHAR(20) NOT NULL DEFAULT '',
  ven_saldofecha VARCHAR(20) NOT NULL DEFAULT '',
  ven_observaciones VARCHAR(255) NOT NULL DEFAULT '',
  ven_tipotransaccion VARCHAR(20) NOT NULL,
  ven_id_usuario INT NOT NULL,
  ven_id_sucursal INT NOT NULL,
  ven_id_cuenta INT NOT NULL
);

-- dv_id_articulo is text: generic-product lines carry 'ag'.
CREATE TABLE detalle_venta_o (
  dv_id_detalleventa INT AUTO_INCREMENT PRIMARY KEY,
  dv_id_venta INT NOT NULL,
  dv_id_articulo VARCHAR(20) NOT NULL,
  dv_precio DECIMAL(12,2) NOT NULL DEFAULT 0,
  dv_descuento DECIMAL(12,2) NOT NULL DEFAULT 0,
  dv_estatus VARCHAR(20) NOT NULL DEFAULT ''
);

CREATE TABLE producto_generico_o (
  pg_id_detalleventa INT PRIMARY KEY,
  pg_descripcion VARCHAR(255) NOT NULL,
  pg_precio DECIMAL(12,2) NOT NULL DEFAULT 0
);

INSERT INTO cuenta_o (cue_id_cuenta, cue_correo, cue_vencimiento) VALUES (1, 'tienda@example.com', '2027-12-31 00:00:00');
INSERT INTO sucursal_o (suc_id_sucursal, suc_sucursal, suc_encabezado, suc_tamano, suc_nombreimpresora) VALUES (1, 'Matriz', 'Tienda Demo', '80', 'ticket');
INSERT INTO usuario_o (usu_usuario, usu_nombre, usu_contrasena, usu_rol, usu_estatus, usu_id_sucursal, usu_id_cuenta) VALUES ('admin', 'Administrador', 'admin', 'administrador', 'activo', 1, 1);
