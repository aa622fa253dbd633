CREATE TABLE QcAnalysisPointLog (
  Id bigint PRIMARY KEY,
  PointId bigint,
  Status smallint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint
);
