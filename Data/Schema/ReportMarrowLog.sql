CREATE TABLE ReportMarrowLog (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  GroupId integer,
  GroupName varchar,
  MarrowDec varchar,
  BloodDec varchar
);
