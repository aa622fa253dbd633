CREATE TABLE InspBatchBarcode (
  Id bigint PRIMARY KEY,
  BatchId bigint,
  BarcodeId bigint,
  Status smallint,
  Description varchar
);
