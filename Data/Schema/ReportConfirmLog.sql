CREATE TABLE ReportConfirmLog (
  Id bigint PRIMARY KEY,
  OperName varchar,
  OperId bigint,
  CreateTime timestamp,
  Content varchar,
  ConfirmType smallint,
  ReportBarcodeId bigint,
  DepId integer,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint
);
