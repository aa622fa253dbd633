CREATE TABLE ReportMultistageLog (
  Id bigint PRIMARY KEY,
  MultistageId bigint,
  Status smallint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint
);
