CREATE TABLE ReportMultistage (
  Id bigint PRIMARY KEY,
  SendTime timestamp,
  SendId bigint,
  SendName varchar,
  Type smallint,
  ReportBarcodeId bigint,
  FlagSend smallint,
  BloodNumber varchar,
  Remarks varchar,
  CreateTime timestamp
);
