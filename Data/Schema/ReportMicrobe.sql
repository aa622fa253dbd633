CREATE TABLE ReportMicrobe (
  Id bigint PRIMARY KEY,
  Status smallint,
  ReportMicrobeLogId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint,
  ReportBarcodeId bigint
);
