CREATE TABLE ReportMarItem (
  Id bigint PRIMARY KEY,
  Status smallint,
  ReportMarItemLogId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint,
  ReportBarcodeId bigint
);
