CREATE TABLE ReportMicrobeLog (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  Property smallint,
  GermResult varchar,
  GroupId integer,
  MachineGroupName varchar,
  SampleId integer,
  MicrobePurpose varchar,
  MachineBarcode varchar
);
