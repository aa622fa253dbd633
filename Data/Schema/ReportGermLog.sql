CREATE TABLE ReportGermLog (
  Id bigint PRIMARY KEY,
  ReportBarcodeId bigint,
  GermId integer,
  GermMediSum varchar,
  DangerFlag smallint,
  MediResult smallint,
  GermAmount varchar,
  GermName varchar,
  GermEngName varchar,
  MediResult1 smallint
);
