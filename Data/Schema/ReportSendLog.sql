CREATE TABLE ReportSendLog (
  Id bigint PRIMARY KEY,
  OperName varchar,
  OperId bigint,
  CreateTime timestamp,
  Content varchar,
  Type smallint,
  ReportBarcodeId bigint,
  DepId integer,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint
);
