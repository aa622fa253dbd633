CREATE TABLE ReportImgeResultLog (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ImgeContent varchar,
  ReportBarcodeId bigint,
  Name varchar,
  FlagDisplay smallint
);
