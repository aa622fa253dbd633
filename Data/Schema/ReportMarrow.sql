CREATE TABLE ReportMarrow (
  Id bigint PRIMARY KEY,
  Status smallint,
  ReportMarrowLogId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint,
  ReportBarcodeId bigint
);
