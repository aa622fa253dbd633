CREATE TABLE DomFileLog (
  Id bigint PRIMARY KEY,
  FileId bigint,
  Status smallint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint
);
