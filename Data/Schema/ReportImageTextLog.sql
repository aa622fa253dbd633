CREATE TABLE ReportImageTextLog (
  Id bigint PRIMARY KEY,
  MachineId integer,
  Content varchar,
  ReportBarcodeId bigint
);
