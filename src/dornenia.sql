-- The program's database: its tables and the reference rows the jobs need. Safe to run again.

CREATE TABLE IF NOT EXISTS tipooperacion (
    tipo varchar(1) PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS pais (
    codigo varchar(3) PRIMARY KEY,
    descripcion varchar(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS clientes (
    cuit varchar(13) PRIMARY KEY,
    nombre varchar(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS dorneniamoneda (
    moneda varchar(3) PRIMARY KEY,
    nombre varchar(50)
);

CREATE TABLE IF NOT EXISTS dorneniaconceptosgastos (
    item varchar(10) PRIMARY KEY,
    nombre varchar(500),
    impuestocheque int NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dorneniacaratula (
    id serial PRIMARY KEY,
    interno varchar(20) NOT NULL,
    guiamadre varchar(50),
    fechacreacion timestamp NOT NULL,
    fechatransferencia timestamp,
    cuitimpoexpo varchar(13),
    nombreimpoexpo varchar(200),
    eta varchar(50),
    paisorigen varchar(3),
    paisdestino varchar(3),
    mediotransporte varchar(50),
    guiahija varchar(50),
    tipooperacion varchar(1),
    transferido int NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dorneniadetallegastos (
    id serial PRIMARY KEY,
    interno varchar(20) NOT NULL,
    itemgasto varchar(10),
    moneda varchar(3),
    valor numeric(18, 2) NOT NULL DEFAULT 0,
    fechacreacion timestamp NOT NULL DEFAULT now(),
    transferido int NOT NULL DEFAULT 0,
    fechatransferencia timestamp,
    aplicaimpuestocheque int NOT NULL DEFAULT 0,
    porcimpuestocheque numeric(9, 4) NOT NULL DEFAULT 0
);

INSERT INTO tipooperacion (tipo) VALUES ('I'), ('E') ON CONFLICT DO NOTHING;

INSERT INTO dorneniamoneda (moneda, nombre) VALUES ('PES', 'Pesos') ON CONFLICT DO NOTHING;

INSERT INTO pais (codigo, descripcion) VALUES
    ('ARG', 'Argentina'), ('BRA', 'Brasil'), ('CHL', 'Chile'), ('CHN', 'China'), ('USA', 'Estados Unidos')
    ON CONFLICT DO NOTHING;

INSERT INTO clientes (cuit, nombre) VALUES
    ('30111111118', 'Importadora del Sur S.A.'), ('30222222229', 'Exportaciones Andinas S.R.L.'), ('20333333334', 'Juan Perez')
    ON CONFLICT DO NOTHING;
