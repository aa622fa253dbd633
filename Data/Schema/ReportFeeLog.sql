CREATE TABLE ReportFeeLog (
  Id bigint PRIMARY KEY,
  InspPrice numeric,
  FeeName varchar,
  InspFeeId bigint,
  Type smallint,
  ReportBarcodeId bigint,
  ConfirmLogId bigint,
  Status smallint,
  Number smallint,
  CreateTime timestamp,
  ExternalId varchar
);
