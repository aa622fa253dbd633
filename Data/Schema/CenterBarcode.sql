CREATE TABLE CenterBarcode (
  Id bigint PRIMARY KEY,
  BarcodeGroupId bigint,
  CenterBatchId bigint,
  Status smallint,
  Barcode varchar,
  SampleId integer
);
