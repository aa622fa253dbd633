CREATE TABLE ReportGerm (
  Id bigint PRIMARY KEY,
  Status smallint,
  MachineGermLogId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Type smallint,
  ReportBarcodeId bigint
);
