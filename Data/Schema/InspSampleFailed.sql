CREATE TABLE InspSampleFailed (
  Id bigint PRIMARY KEY,
  OperName varchar,
  OperId bigint,
  DepId integer,
  CreateTime timestamp,
  RefuseType bigint,
  BarcodeId bigint,
  ReportBarcodeId bigint,
  InspType smallint
);
