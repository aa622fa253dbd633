CREATE TABLE ReportMark (
  Id bigint PRIMARY KEY,
  Status smallint,
  Type smallint,
  Content varchar,
  ReportBarcodeId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Key varchar
);
