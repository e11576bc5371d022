-- The projects and the three tables their client, requesting area and responsible names come from.
-- Dates are yyyy-MM-dd text.
CREATE TABLE Cliente (ClieId INTEGER PRIMARY KEY, ClieNom TEXT);
CREATE TABLE Area (AreId INTEGER PRIMARY KEY, AreNom TEXT);
CREATE TABLE OrgCUsuario (OrgCUsuId TEXT PRIMARY KEY, OrgCUsuNomC TEXT);
CREATE TABLE Proyecto (
  ProyId TEXT PRIMARY KEY,
  ProyNom TEXT,
  ProyDes TEXT,
  ProyClieId INTEGER REFERENCES Cliente (ClieId),
  ProyAreSolId INTEGER REFERENCES Area (AreId),
  ProyResponsable TEXT REFERENCES OrgCUsuario (OrgCUsuId),
  ProyEstReg TEXT,
  ProyFchSol TEXT,
  ProySolPor TEXT,
  ProyFchIni TEXT,
  ProyFchFin TEXT,
  ProyFchRep TEXT,
  ProyEstado TEXT,
  ProyAvance INTEGER, -- progress times 100
  ProyHorTot NUMERIC, -- hours
  ProyPerTot INTEGER, -- staff count
  ProyTipoAreaGraf TEXT,
  ProyEdit TEXT
);
