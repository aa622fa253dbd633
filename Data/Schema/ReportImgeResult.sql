CREATE TABLE ReportImgeResult (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  ImgeLogId bigint,
  Status smallint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint
);
