CREATE TABLE ReportMarItemLog (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  BloodResult varchar,
  MarrowResult varchar,
  ItemId integer,
  ItemName varchar,
  Expression varchar,
  Unit varchar,
  Mean varchar,
  StandardDev varchar,
  MarrowMachineData varchar,
  BloodMachineData varchar,
  PatientId varchar
);
