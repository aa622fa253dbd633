CREATE TABLE ReportPathologyLog (
  Id bigint PRIMARY KEY,
  LogId bigint,
  Status smallint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint,
  Content varchar
);
