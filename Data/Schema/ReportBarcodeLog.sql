CREATE TABLE ReportBarcodeLog (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint,
  Content varchar
);
