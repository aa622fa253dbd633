CREATE TABLE CenterBarcodeFee (
  Id bigint PRIMARY KEY,
  CenterBarcodeId bigint,
  Status smallint,
  FeeId bigint,
  InspPrice numeric,
  DisPrice numeric,
  FeeName varchar
);
