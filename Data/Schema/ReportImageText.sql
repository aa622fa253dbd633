CREATE TABLE ReportImageText (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  LogId bigint,
  Status smallint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint
);
