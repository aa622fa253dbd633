CREATE TABLE ReportDanger (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Status smallint,
  Type smallint,
  Note varchar,
  DealTime timestamp,
  DealName varchar,
  DealId bigint,
  DealDepId integer,
  Content varchar
);
