CREATE TABLE ReportItemResult (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  Status smallint,
  ResultLogId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint
);
