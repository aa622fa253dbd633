CREATE TABLE ReportMedi (
  Id bigint PRIMARY KEY,
  Status smallint,
  ReportMediLogId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint,
  ReportBarcodeId bigint
);
